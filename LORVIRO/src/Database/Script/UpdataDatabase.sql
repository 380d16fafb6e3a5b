-- SQL Server mode: the schema of the program's database and the stored procedures SqlAttProvider
-- calls. DatabaseUpdateProcess (Providers/SqlAttProvider.RulesAndDepts.cs) runs this script at every start
-- through SQLUtils.ExecuteFileSql, which creates the database when it is missing, switches to it
-- and runs the script batch by batch (batches end at lines holding only GO).
-- Every step may run again: tables are created only where missing, procedures are dropped and
-- created anew. Needs SQL Server 2012 or later (the paging procedure uses OFFSET ... FETCH).
-- Types follow what the provider's readers call: Long -> int, YesNo -> bit, Text -> nvarchar,
-- DN -> smallint (read with GetInt16), result columns -> money (AddAttResultRecordColumn).

-- ==== Tables (37) ==========================================================================

IF OBJECT_ID(N'dbo.lorviro_SysSettings', N'U') IS NULL
CREATE TABLE dbo.lorviro_SysSettings (
    Item nvarchar(128) NOT NULL PRIMARY KEY,
    ItemValue nvarchar(max) NULL,
    LastUpdatedDate datetime NULL,
    LastUpdatedUID int NULL
);

IF OBJECT_ID(N'dbo.lorviro_UserSettings', N'U') IS NULL
CREATE TABLE dbo.lorviro_UserSettings (
    UID int NOT NULL,
    Item nvarchar(128) NOT NULL,
    ItemValue nvarchar(max) NULL,
    LastUpdateDate datetime NULL,
    CONSTRAINT lorviro_UserSettings_pk PRIMARY KEY (UID, Item)
);

IF OBJECT_ID(N'dbo.lorviro_Dept', N'U') IS NULL
CREATE TABLE dbo.lorviro_Dept (
    DeptId nvarchar(64) NOT NULL PRIMARY KEY,
    ParentId nvarchar(64) NULL,
    DeptName nvarchar(100) NULL,
    Remark nvarchar(255) NULL
);

IF OBJECT_ID(N'dbo.lorviro_Users', N'U') IS NULL
CREATE TABLE dbo.lorviro_Users (
    UID int NOT NULL PRIMARY KEY,
    DIN decimal(20, 0) NULL,
    PIN nvarchar(50) NULL,
    UserName nvarchar(100) NULL,
    Sex nvarchar(10) NULL,
    Password nvarchar(100) NULL,
    PasswordQuestion nvarchar(255) NULL,
    PasswordAnswer nvarchar(255) NULL,
    IsApproved bit NOT NULL DEFAULT 0,
    IsLockedOut bit NOT NULL DEFAULT 0,
    CreateDate datetime NULL,
    LastLoginDate datetime NULL,
    Comment nvarchar(255) NULL,
    DeptId nvarchar(64) NULL,
    AttId nvarchar(50) NULL,
    RuleId nvarchar(50) NULL,
    WeekendId nvarchar(50) NULL,
    LastUpdatedUID int NULL,
    LastUpdatedDate datetime NULL
);

IF OBJECT_ID(N'dbo.lorviro_UserEx', N'U') IS NULL
CREATE TABLE dbo.lorviro_UserEx (
    UID int NOT NULL PRIMARY KEY,
    Email nvarchar(100) NULL,
    Birthday datetime NULL,
    Title nvarchar(100) NULL,
    RegisterDate datetime NULL,
    IDNumber nvarchar(50) NULL,
    HomeAddress nvarchar(255) NULL,
    PhoneNumber nvarchar(50) NULL,
    AttType int NOT NULL DEFAULT 0,
    AccessControl int NOT NULL DEFAULT 0,
    ValidityPeriod bit NOT NULL DEFAULT 0,
    UseUserGroupACTZ bit NOT NULL DEFAULT 0,
    UseUserGroupVM bit NOT NULL DEFAULT 0,
    Department int NOT NULL DEFAULT 0,
    AccessTimeZone int NOT NULL DEFAULT 0,
    ValidDate datetime NULL DEFAULT '20100101',
    InvalidDate datetime NULL DEFAULT '20991231',
    UserGroup int NOT NULL DEFAULT 0
);

IF OBJECT_ID(N'dbo.lorviro_Enroll', N'U') IS NULL
CREATE TABLE dbo.lorviro_Enroll (
    DIN decimal(20, 0) NOT NULL,
    BackupNumber int NOT NULL,
    Privilege int NULL,
    Password nvarchar(50) NULL,
    Fingerprint nvarchar(max) NULL,
    Enable bit NOT NULL DEFAULT 0,
    AccessTimeZone int NULL DEFAULT 0,
    ValidDate datetime NULL,
    InvalidDate datetime NULL,
    UnlockGroup int NULL DEFAULT 0,
    CONSTRAINT lorviro_Enroll_pk PRIMARY KEY (DIN, BackupNumber)
);

IF OBJECT_ID(N'dbo.lorviro_EnrollDevice', N'U') IS NULL
CREATE TABLE dbo.lorviro_EnrollDevice (
    DIN decimal(20, 0) NOT NULL,
    BackupNumber int NOT NULL,
    DN int NOT NULL,
    CONSTRAINT lorviro_EnrollDevice_pk PRIMARY KEY (DIN, BackupNumber, DN)
);

IF OBJECT_ID(N'dbo.lorviro_Device', N'U') IS NULL
CREATE TABLE dbo.lorviro_Device (
    DN smallint NOT NULL PRIMARY KEY,
    Communication int NULL,
    Baudrate int NULL,
    ComPort int NULL,
    Password int NULL,
    IpPort int NULL,
    IpAddress nvarchar(50) NULL,
    SN nvarchar(50) NULL,
    [Use] int NULL,
    Model nvarchar(50) NULL,
    CreateDate datetime NULL,
    LastUpdatedDate datetime NULL,
    LastUpdatedUID int NULL,
    PlaceId nvarchar(4) NULL,
    Label nvarchar(4) NULL
);

IF OBJECT_ID(N'dbo.lorviro_AccessControlSettings', N'U') IS NULL
CREATE TABLE dbo.lorviro_AccessControlSettings (
    ID int IDENTITY(1, 1) NOT NULL,
    CreateDate datetime NOT NULL PRIMARY KEY,
    Wiegand int NOT NULL DEFAULT 0,
    HijackOpen int NOT NULL DEFAULT 0,
    HijackAlarm int NOT NULL DEFAULT 0,
    AntiPassback int NOT NULL DEFAULT 0,
    FireAlarm int NOT NULL DEFAULT 0,
    HijackFpNo int NOT NULL DEFAULT 0,
    EnableAntiHijack int NOT NULL DEFAULT 0,
    Lock2Control int NOT NULL DEFAULT 0,
    HijackPassword nvarchar(8) NULL,
    Lock1OpenDelay int NOT NULL DEFAULT 0,
    CheckDoor1Status int NOT NULL DEFAULT 0,
    Lock1OpenOvertimeAlarm int NOT NULL DEFAULT 0,
    Lock1IllegalOpenAlarm int NOT NULL DEFAULT 0,
    Lock2OpenDelay int NOT NULL DEFAULT 0,
    CheckDoor2Status int NOT NULL DEFAULT 0,
    Lock2OpenOvertimeAlarm int NOT NULL DEFAULT 0,
    Lock2IllegalOpenAlarm int NOT NULL DEFAULT 0,
    MultOpen int NOT NULL DEFAULT 0,
    LinkageOpen int NOT NULL DEFAULT 0,
    LinkageAlarm int NOT NULL DEFAULT 0,
    Unlock1PassGroup int NOT NULL DEFAULT 0,
    Unlock2PassGroup int NOT NULL DEFAULT 0,
    EnableRelayAlarm int NOT NULL DEFAULT 0,
    VerifyMode int NOT NULL DEFAULT 0,
    Res1 int NOT NULL DEFAULT 0,
    Res2 int NOT NULL DEFAULT 0
);

IF OBJECT_ID(N'dbo.lorviro_AttRecord', N'U') IS NULL
BEGIN
    CREATE TABLE dbo.lorviro_AttRecord (
        ID int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
        DN smallint NULL,
        DIN decimal(20, 0) NULL,
        Clock datetime NULL,
        VerifyMode int NULL,
        [Action] int NULL DEFAULT 0,
        AttTypeId nvarchar(50) NULL,
        CollectDate datetime NULL,
        JobCode int NOT NULL DEFAULT 0,
        AntiPassback bit NOT NULL DEFAULT 0,
        LastUpdatedUID int NULL,
        LastUpdatedDate datetime NULL,
        Remark nvarchar(255) NULL
    );
    CREATE INDEX lorviro_AttRecord_DIN ON dbo.lorviro_AttRecord (DIN, Clock);
    CREATE INDEX lorviro_AttRecord_Clock ON dbo.lorviro_AttRecord (Clock);
END

-- ResultTime is read with GetDecimal by the paging and span queries.
IF OBJECT_ID(N'dbo.lorviro_AttLeaveRecord', N'U') IS NULL
BEGIN
    CREATE TABLE dbo.lorviro_AttLeaveRecord (
        ID int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
        UID int NULL,
        FromDate datetime NULL,
        ToDate datetime NULL,
        AttTypeId nvarchar(50) NULL,
        ResultTime decimal(18, 0) NULL,
        LastUpdatedUID int NULL,
        LastUpdatedDate datetime NULL,
        Remark nvarchar(255) NULL
    );
    CREATE INDEX lorviro_AttLeaveRecord_UID ON dbo.lorviro_AttLeaveRecord (UID, FromDate);
END

-- One money column per result type item (types A to G); items added later get theirs from
-- AddAttResultRecordColumn, and lorviro_AttResultRecordInsert takes one parameter per column.
IF OBJECT_ID(N'dbo.lorviro_AttResultRecord', N'U') IS NULL
BEGIN
    CREATE TABLE dbo.lorviro_AttResultRecord (
        ID int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
        UID int NULL,
        AttDate datetime NULL,
        AttId nvarchar(50) NULL,
        TimeString nvarchar(255) NULL,
        Remark nvarchar(255) NULL,
        A01 money NULL, B01 money NULL, B02 money NULL, B03 money NULL, C01 money NULL,
        D01 money NULL, D02 money NULL, D03 money NULL, D04 money NULL, D05 money NULL,
        D06 money NULL, D07 money NULL, D08 money NULL, D09 money NULL, D10 money NULL,
        E01 money NULL, F01 money NULL, G01 money NULL, G02 money NULL, G03 money NULL
    );
    CREATE INDEX lorviro_AttResultRecord_UID ON dbo.lorviro_AttResultRecord (UID, AttDate);
END

IF OBJECT_ID(N'dbo.lorviro_AttType', N'U') IS NULL
CREATE TABLE dbo.lorviro_AttType (
    TypeId nvarchar(8) NOT NULL PRIMARY KEY,
    TypeName nvarchar(100) NULL,
    Remark nvarchar(255) NULL
);

IF OBJECT_ID(N'dbo.lorviro_AttTypeItem', N'U') IS NULL
CREATE TABLE dbo.lorviro_AttTypeItem (
    TypeId nvarchar(8) NULL,
    ItemId nvarchar(8) NOT NULL PRIMARY KEY,
    ItemName nvarchar(100) NULL,
    Unit int NULL,
    ShowTimes bit NULL DEFAULT 0,
    MiniCalcValue real NULL,
    RoundType int NULL,
    Symbol nvarchar(10) NULL,
    Remark nvarchar(255) NULL,
    CreateDate datetime NULL,
    LastUpdatedDate datetime NULL,
    LastUpdatedUID int NULL
);

IF OBJECT_ID(N'dbo.lorviro_Holiday', N'U') IS NULL
CREATE TABLE dbo.lorviro_Holiday (
    HolidayId nvarchar(50) NOT NULL PRIMARY KEY,
    HolidyName nvarchar(100) NULL,
    BeginDate datetime NULL,
    EndDate datetime NULL,
    Remark nvarchar(255) NULL,
    CreateDate datetime NULL,
    LastUpdatedDate datetime NULL,
    LastUpdatedUID int NULL
);

IF OBJECT_ID(N'dbo.lorviro_Log', N'U') IS NULL
BEGIN
    CREATE TABLE dbo.lorviro_Log (
        ID int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
        LogTypeId nvarchar(16) NULL,
        LogDate datetime NULL,
        OperateUID int NULL,
        LogContent nvarchar(max) NULL,
        OperateResult bit NOT NULL DEFAULT 0
    );
    CREATE INDEX lorviro_Log_LogDate ON dbo.lorviro_Log (LogDate);
END

IF OBJECT_ID(N'dbo.lorviro_LogType', N'U') IS NULL
CREATE TABLE dbo.lorviro_LogType (
    ID int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    TypeId nvarchar(16) NULL,
    TypeName nvarchar(100) NULL
);

IF OBJECT_ID(N'dbo.lorviro_RuleList', N'U') IS NULL
CREATE TABLE dbo.lorviro_RuleList (
    RuleId nvarchar(50) NOT NULL PRIMARY KEY,
    RuleName nvarchar(100) NULL,
    IsVoid bit NOT NULL DEFAULT 0,
    IsDefault bit NOT NULL DEFAULT 0,
    Remark nvarchar(255) NULL
);

IF OBJECT_ID(N'dbo.lorviro_Rule', N'U') IS NULL
CREATE TABLE dbo.lorviro_Rule (
    RuleId nvarchar(50) NOT NULL,
    Item nvarchar(128) NOT NULL,
    ItemValue nvarchar(255) NULL,
    IsValid bit NOT NULL DEFAULT 0,
    LastUpdatedDate datetime NULL,
    LastUpdatedUID int NULL,
    CONSTRAINT lorviro_Rule_pk PRIMARY KEY (RuleId, Item)
);

IF OBJECT_ID(N'dbo.lorviro_ShiftSegment', N'U') IS NULL
CREATE TABLE dbo.lorviro_ShiftSegment (
    SegmentId nvarchar(50) NOT NULL PRIMARY KEY,
    SegmentName nvarchar(100) NULL,
    TypeId nvarchar(8) NULL,
    BeginAttTime nvarchar(5) NULL,
    EndAttTime nvarchar(5) NULL,
    StartWorkTime nvarchar(5) NULL,
    OffWorkTime nvarchar(5) NULL,
    ToPunchIn bit NOT NULL DEFAULT 0,
    ToPunchOut bit NOT NULL DEFAULT 0,
    CalcBeLate bit NOT NULL DEFAULT 0,
    CalcLeaveEarly bit NOT NULL DEFAULT 0,
    CalcAbsence bit NOT NULL DEFAULT 0,
    CalcStayAway bit NOT NULL DEFAULT 0,
    ResultHours decimal(18, 2) NULL,
    ResultDays decimal(18, 2) NULL,
    DeductMinutes decimal(18, 2) NULL DEFAULT 0,
    CrossDays bit NOT NULL DEFAULT 0,
    Color nvarchar(50) NULL,
    Remark nvarchar(255) NULL
);

IF OBJECT_ID(N'dbo.lorviro_Shift', N'U') IS NULL
CREATE TABLE dbo.lorviro_Shift (
    ShiftId nvarchar(50) NOT NULL PRIMARY KEY,
    ShiftName nvarchar(100) NULL,
    Remark nvarchar(255) NULL
);

IF OBJECT_ID(N'dbo.lorviro_SegmentList', N'U') IS NULL
CREATE TABLE dbo.lorviro_SegmentList (
    SegmentId nvarchar(50) NOT NULL,
    ShiftId nvarchar(50) NOT NULL,
    CONSTRAINT lorviro_SegmentList_pk PRIMARY KEY (SegmentId, ShiftId)
);

IF OBJECT_ID(N'dbo.lorviro_ShiftGroup', N'U') IS NULL
CREATE TABLE dbo.lorviro_ShiftGroup (
    GroupId nvarchar(50) NOT NULL PRIMARY KEY,
    GroupName nvarchar(100) NULL,
    Remark nvarchar(255) NULL
);

IF OBJECT_ID(N'dbo.lorviro_ShiftList', N'U') IS NULL
CREATE TABLE dbo.lorviro_ShiftList (
    ShiftId nvarchar(50) NOT NULL,
    GroupId nvarchar(50) NOT NULL,
    CONSTRAINT lorviro_ShiftList_pk PRIMARY KEY (ShiftId, GroupId)
);

IF OBJECT_ID(N'dbo.lorviro_ShiftRecord', N'U') IS NULL
BEGIN
    CREATE TABLE dbo.lorviro_ShiftRecord (
        ID int NOT NULL PRIMARY KEY,
        UID int NULL,
        DutyDay datetime NULL,
        ShiftId nvarchar(50) NULL,
        CreateUID int NULL,
        CreateDate datetime NULL,
        LastUpdatedDate datetime NULL,
        LastUpdatedUID int NULL
    );
    CREATE INDEX lorviro_ShiftRecord_UID ON dbo.lorviro_ShiftRecord (UID, DutyDay);
END

IF OBJECT_ID(N'dbo.lorviro_Weekend', N'U') IS NULL
CREATE TABLE dbo.lorviro_Weekend (
    WeekendId nvarchar(50) NOT NULL PRIMARY KEY,
    WeekendName nvarchar(100) NULL,
    MonAm bit NOT NULL DEFAULT 0, MonPm bit NOT NULL DEFAULT 0,
    TueAm bit NOT NULL DEFAULT 0, TuePm bit NOT NULL DEFAULT 0,
    WedAm bit NOT NULL DEFAULT 0, WedPm bit NOT NULL DEFAULT 0,
    ThurAm bit NOT NULL DEFAULT 0, ThurPm bit NOT NULL DEFAULT 0,
    FriAm bit NOT NULL DEFAULT 0, FriPm bit NOT NULL DEFAULT 0,
    SatAm bit NOT NULL DEFAULT 0, SatPm bit NOT NULL DEFAULT 0,
    SunAm bit NOT NULL DEFAULT 0, SunPm bit NOT NULL DEFAULT 0,
    Remark nvarchar(255) NULL,
    CreateDate datetime NULL,
    LastUpdatedDate datetime NULL,
    LastUpdatedUID int NULL
);

IF OBJECT_ID(N'dbo.lorviro_PassTime', N'U') IS NULL
BEGIN
    CREATE TABLE dbo.lorviro_PassTime (
        ID int NOT NULL,
        DN int NOT NULL,
        ItemName nvarchar(50) NULL,
        StartTime datetime NULL,
        EndTime datetime NULL,
        Remark nvarchar(255) NULL,
        CONSTRAINT lorviro_PassTime_pk PRIMARY KEY (ID, DN)
    );
    CREATE INDEX lorviro_PassTime_DN ON dbo.lorviro_PassTime (DN);
END

IF OBJECT_ID(N'dbo.lorviro_GroupTime', N'U') IS NULL
CREATE TABLE dbo.lorviro_GroupTime (
    ID int NOT NULL,
    DN int NOT NULL,
    ItemName nvarchar(50) NULL,
    PassTime0 int NULL, PassTime1 int NULL, PassTime2 int NULL, PassTime3 int NULL, PassTime4 int NULL,
    PassTime5 int NULL, PassTime6 int NULL, PassTime7 int NULL, PassTime8 int NULL, PassTime9 int NULL,
    Remark nvarchar(255) NULL,
    CONSTRAINT lorviro_GroupTime_pk PRIMARY KEY (ID, DN)
);

IF OBJECT_ID(N'dbo.lorviro_AreaTime', N'U') IS NULL
CREATE TABLE dbo.lorviro_AreaTime (
    ID int NOT NULL,
    DN int NOT NULL,
    ItemName nvarchar(50) NULL,
    Sunday int NULL, Monday int NULL, Tuesday int NULL, Wednesday int NULL,
    Thursday int NULL, Friday int NULL, Saturday int NULL,
    Remark nvarchar(255) NULL,
    CONSTRAINT lorviro_AreaTime_pk PRIMARY KEY (ID, DN)
);

IF OBJECT_ID(N'dbo.lorviro_ImageBin', N'U') IS NULL
CREATE TABLE dbo.lorviro_ImageBin (
    ID nvarchar(50) NOT NULL PRIMARY KEY,
    ImageData varbinary(max) NULL,
    ImageName nvarchar(50) NULL,
    ImageType nvarchar(50) NULL,
    ImageLength int NULL,
    CreateDate datetime NULL,
    LastUpdatedDate datetime NULL,
    LastUpdatedUID int NULL,
    Remark nvarchar(255) NULL
);

IF OBJECT_ID(N'dbo.lorviro_UserDepts', N'U') IS NULL
CREATE TABLE dbo.lorviro_UserDepts (
    UserDeptId int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    UID int NULL,
    DeptId nvarchar(64) NULL
);

IF OBJECT_ID(N'dbo.lorviro_UserRoles', N'U') IS NULL
CREATE TABLE dbo.lorviro_UserRoles (
    UserRoleId int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    UID int NULL,
    RoleId int NULL
);

IF OBJECT_ID(N'dbo.lorviro_Roles', N'U') IS NULL
CREATE TABLE dbo.lorviro_Roles (
    RoleId int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    RoleName nvarchar(64) NULL,
    Remark nvarchar(64) NULL
);

IF OBJECT_ID(N'dbo.lorviro_Resources', N'U') IS NULL
CREATE TABLE dbo.lorviro_Resources (
    ResourceId int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    TypeId nvarchar(8) NULL,
    ResourceName nvarchar(64) NULL,
    Remark nvarchar(64) NULL
);

IF OBJECT_ID(N'dbo.lorviro_RoleResources', N'U') IS NULL
CREATE TABLE dbo.lorviro_RoleResources (
    RoleResourceId int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    RoleId int NULL,
    ResourceId int NULL,
    OperLevel int NULL
);

IF OBJECT_ID(N'dbo.lorviro_UserColumns', N'U') IS NULL
CREATE TABLE dbo.lorviro_UserColumns (
    UserColumnId int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    UID int NULL,
    ReportId nvarchar(8) NULL,
    ColumnName nvarchar(32) NULL,
    Visible bit NOT NULL DEFAULT 1,
    Width int NULL
);

IF OBJECT_ID(N'dbo.lorviro_Place', N'U') IS NULL
CREATE TABLE dbo.lorviro_Place (
    ID int IDENTITY(1, 1) NOT NULL,
    PlaceId nvarchar(4) NOT NULL PRIMARY KEY,
    PlaceName nvarchar(64) NULL,
    DeptId nvarchar(64) NULL,
    Remark nvarchar(64) NULL,
    LastUpdatedDate datetime NULL,
    LastUpdatedUID int NULL
);
GO

-- ==== Stored procedures ====================================================================
-- Save procedures write the row whether or not it exists (the provider's IsNew only tells
-- whether the caller made it new) and return 0; the provider shows a message for any other
-- return value. lorviro_AttResultRecordInsert returns 1, which is what its caller expects.

-- Paging: one page (1-based @PageNumber) of SELECT @Fields FROM @Tables WHERE @Filter
-- ORDER BY @Sort, or with @IsGetRecordCount = 1 the number of rows. @Tables, @Fields, @Filter,
-- @Sort and @Group are SQL text built by the provider. @PK and @PKType are accepted and not
-- needed; @CollectDate is handed to the filter text as a parameter.
IF OBJECT_ID(N'dbo.lorviro_GetPagingRecord', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_GetPagingRecord;
GO
CREATE PROCEDURE dbo.lorviro_GetPagingRecord
    @Tables nvarchar(max),
    @PK nvarchar(128) = NULL,
    @PKType nvarchar(50) = NULL,
    @Sort nvarchar(max) = NULL,
    @PageNumber int = 1,
    @PageSize int = 20,
    @Fields nvarchar(max) = N'*',
    @Filter nvarchar(max) = NULL,
    @Group nvarchar(max) = NULL,
    @IsGetRecordCount bit = 0,
    @CollectDate nvarchar(30) = NULL
AS
BEGIN
    SET NOCOUNT ON;
    DECLARE @where nvarchar(max) = CASE WHEN LTRIM(RTRIM(ISNULL(@Filter, N''))) = N'' THEN N'' ELSE N' WHERE ' + @Filter END;
    DECLARE @groupBy nvarchar(max) = CASE WHEN LTRIM(RTRIM(ISNULL(@Group, N''))) = N'' THEN N'' ELSE N' GROUP BY ' + @Group END;
    DECLARE @sql nvarchar(max);
    DECLARE @skip int, @take int;
    IF @IsGetRecordCount = 1
    BEGIN
        IF @groupBy = N''
            SET @sql = N'SELECT COUNT(*) AS recordCount FROM ' + @Tables + @where;
        ELSE
            SET @sql = N'SELECT COUNT(*) AS recordCount FROM (SELECT 1 AS lorviro_One FROM ' + @Tables + @where + @groupBy + N') AS lorviro_Groups';
        EXEC sp_executesql @sql, N'@CollectDate nvarchar(30)', @CollectDate = @CollectDate;
        RETURN 0;
    END
    IF @PageNumber IS NULL OR @PageNumber < 1 SET @PageNumber = 1;
    IF @PageSize IS NULL OR @PageSize < 1 SET @PageSize = 1;
    SET @skip = (@PageNumber - 1) * @PageSize;
    SET @take = @PageSize;
    SET @sql = N'SELECT ' + ISNULL(NULLIF(LTRIM(RTRIM(@Fields)), N''), N'*') + N' FROM ' + @Tables + @where + @groupBy
        + N' ORDER BY ' + ISNULL(NULLIF(LTRIM(RTRIM(@Sort)), N''), N'(SELECT NULL)')
        + N' OFFSET @skip ROWS FETCH NEXT @take ROWS ONLY';
    EXEC sp_executesql @sql, N'@CollectDate nvarchar(30), @skip int, @take int',
        @CollectDate = @CollectDate, @skip = @skip, @take = @take;
    RETURN 0;
END
GO

-- Area times (access control) ---------------------------------------------------------------
IF OBJECT_ID(N'dbo.lorviro_AreaTimeSelectAll', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_AreaTimeSelectAll;
GO
CREATE PROCEDURE dbo.lorviro_AreaTimeSelectAll
AS
BEGIN
    SET NOCOUNT ON;
    SELECT ID, DN, ItemName, Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday, Remark
    FROM dbo.lorviro_AreaTime ORDER BY DN, ID;
END
GO

IF OBJECT_ID(N'dbo.lorviro_AreaTimeInsert', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_AreaTimeInsert;
GO
CREATE PROCEDURE dbo.lorviro_AreaTimeInsert
    @ID int,
    @DN int,
    @ItemName nvarchar(50) = NULL,
    @Sunday int = 0,
    @Monday int = 0,
    @Tuesday int = 0,
    @Wednesday int = 0,
    @Thursday int = 0,
    @Friday int = 0,
    @Saturday int = 0,
    @Remark nvarchar(255) = NULL,
    @IsNew bit = 0
AS
BEGIN
    SET NOCOUNT ON;
    IF EXISTS (SELECT 1 FROM dbo.lorviro_AreaTime WHERE ID = @ID AND DN = @DN)
        UPDATE dbo.lorviro_AreaTime SET ItemName = @ItemName, Sunday = @Sunday, Monday = @Monday,
            Tuesday = @Tuesday, Wednesday = @Wednesday, Thursday = @Thursday, Friday = @Friday,
            Saturday = @Saturday, Remark = @Remark
        WHERE ID = @ID AND DN = @DN;
    ELSE
        INSERT INTO dbo.lorviro_AreaTime (ID, DN, ItemName, Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday, Remark)
        VALUES (@ID, @DN, @ItemName, @Sunday, @Monday, @Tuesday, @Wednesday, @Thursday, @Friday, @Saturday, @Remark);
    RETURN 0;
END
GO

IF OBJECT_ID(N'dbo.lorviro_AreaTimeDelete', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_AreaTimeDelete;
GO
CREATE PROCEDURE dbo.lorviro_AreaTimeDelete
    @ID int,
    @DN int
AS
BEGIN
    SET NOCOUNT ON;
    DELETE FROM dbo.lorviro_AreaTime WHERE ID = @ID AND DN = @DN;
    RETURN 0;
END
GO

-- Leave records -----------------------------------------------------------------------------
-- The SelectAll reader reads ResultTime with GetInt32, the span query with GetDecimal.
IF OBJECT_ID(N'dbo.lorviro_AttLeaveRecordSelectAll', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_AttLeaveRecordSelectAll;
GO
CREATE PROCEDURE dbo.lorviro_AttLeaveRecordSelectAll
AS
BEGIN
    SET NOCOUNT ON;
    SELECT UID, FromDate, ToDate, ISNULL(AttTypeId, N'') AS AttTypeId,
        CAST(ISNULL(ResultTime, 0) AS int) AS ResultTime, ISNULL(LastUpdatedUID, 0) AS LastUpdatedUID,
        LastUpdatedDate, Remark
    FROM dbo.lorviro_AttLeaveRecord ORDER BY UID, FromDate;
END
GO

IF OBJECT_ID(N'dbo.lorviro_AttLeaveRecordInsert', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_AttLeaveRecordInsert;
GO
CREATE PROCEDURE dbo.lorviro_AttLeaveRecordInsert
    @UID int,
    @FromDate datetime,
    @ToDate datetime,
    @AttTypeId nvarchar(50) = NULL,
    @ResultTime decimal(18, 0) = 0,
    @LastUpdatedUID int = 0,
    @LastUpdatedDate datetime = NULL,
    @Remark nvarchar(255) = NULL,
    @IsNew bit = 0
AS
BEGIN
    SET NOCOUNT ON;
    IF EXISTS (SELECT 1 FROM dbo.lorviro_AttLeaveRecord WHERE UID = @UID AND FromDate = @FromDate)
        UPDATE dbo.lorviro_AttLeaveRecord SET ToDate = @ToDate, AttTypeId = @AttTypeId, ResultTime = @ResultTime,
            LastUpdatedUID = @LastUpdatedUID, LastUpdatedDate = @LastUpdatedDate, Remark = @Remark
        WHERE UID = @UID AND FromDate = @FromDate;
    ELSE
        INSERT INTO dbo.lorviro_AttLeaveRecord (UID, FromDate, ToDate, AttTypeId, ResultTime, LastUpdatedUID, LastUpdatedDate, Remark)
        VALUES (@UID, @FromDate, @ToDate, @AttTypeId, @ResultTime, @LastUpdatedUID, @LastUpdatedDate, @Remark);
    RETURN 0;
END
GO

IF OBJECT_ID(N'dbo.lorviro_AttLeaveRecordDelete', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_AttLeaveRecordDelete;
GO
CREATE PROCEDURE dbo.lorviro_AttLeaveRecordDelete
    @UID int,
    @FromDate datetime
AS
BEGIN
    SET NOCOUNT ON;
    DELETE FROM dbo.lorviro_AttLeaveRecord WHERE UID = @UID AND FromDate = @FromDate;
    RETURN 0;
END
GO

-- Deletes the leave records that end strictly inside the span (as the Access provider does).
IF OBJECT_ID(N'dbo.lorviro_AttLeaveRecordDeleteSpanTime', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_AttLeaveRecordDeleteSpanTime;
GO
CREATE PROCEDURE dbo.lorviro_AttLeaveRecordDeleteSpanTime
    @FromDate datetime,
    @ToDate datetime
AS
BEGIN
    SET NOCOUNT ON;
    DELETE FROM dbo.lorviro_AttLeaveRecord WHERE ToDate > @FromDate AND ToDate < @ToDate;
    RETURN 0;
END
GO

-- The leave records of the listed users (@UidList: UIDs separated by commas) that overlap the span.
IF OBJECT_ID(N'dbo.lorviro_AttLeaveRecordSelectUsersInSpanTime', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_AttLeaveRecordSelectUsersInSpanTime;
GO
CREATE PROCEDURE dbo.lorviro_AttLeaveRecordSelectUsersInSpanTime
    @UidList nvarchar(max),
    @FromDate datetime,
    @ToDate datetime
AS
BEGIN
    SET NOCOUNT ON;
    DECLARE @list nvarchar(max) = N',' + REPLACE(ISNULL(@UidList, N''), N' ', N'') + N',';
    SELECT UID, FromDate, ToDate, ISNULL(AttTypeId, N'') AS AttTypeId, ISNULL(ResultTime, 0) AS ResultTime,
        ISNULL(LastUpdatedUID, 0) AS LastUpdatedUID, LastUpdatedDate, Remark
    FROM dbo.lorviro_AttLeaveRecord
    WHERE CHARINDEX(N',' + CAST(UID AS nvarchar(20)) + N',', @list) > 0
        AND FromDate <= @ToDate AND ToDate >= @FromDate
    ORDER BY UID, FromDate;
END
GO

-- Punch records -----------------------------------------------------------------------------
IF OBJECT_ID(N'dbo.lorviro_AttRecordInsert', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_AttRecordInsert;
GO
CREATE PROCEDURE dbo.lorviro_AttRecordInsert
    @DIN decimal(20, 0),
    @Clock datetime,
    @DN int = 0,
    @VerifyMode int = 0,
    @Action int = 0,
    @AttTypeId nvarchar(50) = NULL,
    @CollectDate datetime = NULL,
    @JobCode int = 0,
    @AntiPassback bit = 0,
    @LastUpdatedUID int = 0,
    @LastUpdatedDate datetime = NULL,
    @Remark nvarchar(255) = NULL,
    @IsNew bit = 0
AS
BEGIN
    SET NOCOUNT ON;
    IF EXISTS (SELECT 1 FROM dbo.lorviro_AttRecord WHERE DIN = @DIN AND Clock = @Clock)
        UPDATE dbo.lorviro_AttRecord SET DN = @DN, VerifyMode = @VerifyMode, [Action] = @Action,
            AttTypeId = @AttTypeId, CollectDate = @CollectDate, JobCode = ISNULL(@JobCode, 0),
            AntiPassback = ISNULL(@AntiPassback, 0), LastUpdatedUID = @LastUpdatedUID,
            LastUpdatedDate = @LastUpdatedDate, Remark = @Remark
        WHERE DIN = @DIN AND Clock = @Clock;
    ELSE
        INSERT INTO dbo.lorviro_AttRecord (DN, DIN, Clock, VerifyMode, [Action], AttTypeId, CollectDate, JobCode,
            AntiPassback, LastUpdatedUID, LastUpdatedDate, Remark)
        VALUES (@DN, @DIN, @Clock, @VerifyMode, @Action, @AttTypeId, @CollectDate, ISNULL(@JobCode, 0),
            ISNULL(@AntiPassback, 0), @LastUpdatedUID, @LastUpdatedDate, @Remark);
    RETURN 0;
END
GO

IF OBJECT_ID(N'dbo.lorviro_AttRecordDelete', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_AttRecordDelete;
GO
CREATE PROCEDURE dbo.lorviro_AttRecordDelete
    @DIN decimal(20, 0),
    @Clock datetime
AS
BEGIN
    SET NOCOUNT ON;
    DELETE FROM dbo.lorviro_AttRecord WHERE DIN = @DIN AND Clock = @Clock;
    RETURN 0;
END
GO

-- Deletes the punches strictly inside the span (as the Access provider does).
IF OBJECT_ID(N'dbo.lorviro_AttRecordDeleteSpanTime', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_AttRecordDeleteSpanTime;
GO
CREATE PROCEDURE dbo.lorviro_AttRecordDeleteSpanTime
    @FromDate datetime,
    @ToDate datetime
AS
BEGIN
    SET NOCOUNT ON;
    DELETE FROM dbo.lorviro_AttRecord WHERE Clock > @FromDate AND Clock < @ToDate;
    RETURN 0;
END
GO

-- All punches of all users in the span (DN is read with GetInt16, AntiPassback with GetBoolean).
IF OBJECT_ID(N'dbo.lorviro_AttRecordSelectAccessSpanTime', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_AttRecordSelectAccessSpanTime;
GO
CREATE PROCEDURE dbo.lorviro_AttRecordSelectAccessSpanTime
    @FromDate datetime,
    @ToDate datetime
AS
BEGIN
    SET NOCOUNT ON;
    SELECT DN, DIN, Clock, VerifyMode, [Action], ISNULL(AttTypeId, N'') AS AttTypeId, CollectDate,
        ISNULL(JobCode, 0) AS JobCode, ISNULL(AntiPassback, 0) AS AntiPassback,
        ISNULL(LastUpdatedUID, 0) AS LastUpdatedUID, LastUpdatedDate, Remark
    FROM dbo.lorviro_AttRecord
    WHERE Clock >= @FromDate AND Clock <= @ToDate
    ORDER BY Clock;
END
GO

-- Attendance results ------------------------------------------------------------------------
-- The provider binds one parameter per result item (@A01, @B01, ...: the keys of
-- AttResultRecord.Values), so the procedure is written from the table's current columns each
-- time this script runs; a column added by AddAttResultRecordColumn joins at the next start.
IF OBJECT_ID(N'dbo.lorviro_AttResultRecordInsert', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_AttResultRecordInsert;
GO
DECLARE @params nvarchar(max) = N'', @cols nvarchar(max) = N'', @vals nvarchar(max) = N'', @sets nvarchar(max) = N'';
SELECT @params = @params + N', @' + c.name + N' money = NULL',
       @cols = @cols + N', ' + QUOTENAME(c.name),
       @vals = @vals + N', ISNULL(@' + c.name + N', 0)',
       @sets = @sets + N', ' + QUOTENAME(c.name) + N' = ISNULL(@' + c.name + N', 0)'
FROM sys.columns c
WHERE c.object_id = OBJECT_ID(N'dbo.lorviro_AttResultRecord')
    AND c.name NOT IN (N'ID', N'UID', N'AttDate', N'AttId', N'TimeString', N'Remark')
    AND c.name NOT LIKE N'%[^A-Za-z0-9_]%';
DECLARE @sql nvarchar(max) = N'CREATE PROCEDURE dbo.lorviro_AttResultRecordInsert
    @UID int,
    @AttDate datetime,
    @AttId nvarchar(50) = NULL,
    @TimeString nvarchar(255) = NULL,
    @Remark nvarchar(255) = NULL,
    @IsNew bit = 0' + @params + N'
AS
BEGIN
    SET NOCOUNT ON;
    IF EXISTS (SELECT 1 FROM dbo.lorviro_AttResultRecord WHERE UID = @UID AND AttDate = @AttDate)
        UPDATE dbo.lorviro_AttResultRecord SET AttId = @AttId, TimeString = @TimeString, Remark = @Remark' + @sets + N'
        WHERE UID = @UID AND AttDate = @AttDate;
    ELSE
        INSERT INTO dbo.lorviro_AttResultRecord (UID, AttDate, AttId, TimeString, Remark' + @cols + N')
        VALUES (@UID, @AttDate, @AttId, @TimeString, @Remark' + @vals + N');
    RETURN 1;
END';
EXEC (@sql);
GO

-- Rules -------------------------------------------------------------------------------------
IF OBJECT_ID(N'dbo.lorviro_RuleListSelectAll', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_RuleListSelectAll;
GO
CREATE PROCEDURE dbo.lorviro_RuleListSelectAll
AS
BEGIN
    SET NOCOUNT ON;
    SELECT RuleId, ISNULL(RuleName, N'') AS RuleName, IsVoid, IsDefault, Remark
    FROM dbo.lorviro_RuleList ORDER BY RuleId;
END
GO

IF OBJECT_ID(N'dbo.lorviro_RuleListInsert', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_RuleListInsert;
GO
CREATE PROCEDURE dbo.lorviro_RuleListInsert
    @RuleId nvarchar(50),
    @RuleName nvarchar(100) = NULL,
    @IsVoid bit = 0,
    @IsDefault bit = 0,
    @Remark nvarchar(255) = NULL,
    @IsNew bit = 0
AS
BEGIN
    SET NOCOUNT ON;
    IF EXISTS (SELECT 1 FROM dbo.lorviro_RuleList WHERE RuleId = @RuleId)
        UPDATE dbo.lorviro_RuleList SET RuleName = @RuleName, IsVoid = ISNULL(@IsVoid, 0),
            IsDefault = ISNULL(@IsDefault, 0), Remark = @Remark
        WHERE RuleId = @RuleId;
    ELSE
        INSERT INTO dbo.lorviro_RuleList (RuleId, RuleName, IsVoid, IsDefault, Remark)
        VALUES (@RuleId, @RuleName, ISNULL(@IsVoid, 0), ISNULL(@IsDefault, 0), @Remark);
    RETURN 0;
END
GO

IF OBJECT_ID(N'dbo.lorviro_RuleListDelete', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_RuleListDelete;
GO
CREATE PROCEDURE dbo.lorviro_RuleListDelete
    @RuleId nvarchar(50)
AS
BEGIN
    SET NOCOUNT ON;
    DELETE FROM dbo.lorviro_Rule WHERE RuleId = @RuleId;
    DELETE FROM dbo.lorviro_RuleList WHERE RuleId = @RuleId;
    RETURN 0;
END
GO

-- The items of one rule list; the reader takes IsValid with GetBoolean, LastUpdatedDate with
-- GetDateTime and LastUpdatedUID with GetInt32 without null checks.
IF OBJECT_ID(N'dbo.lorviro_RuleSelectAll', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_RuleSelectAll;
GO
CREATE PROCEDURE dbo.lorviro_RuleSelectAll
    @RuleId nvarchar(50)
AS
BEGIN
    SET NOCOUNT ON;
    SELECT RuleId, Item, ItemValue, ISNULL(IsValid, 0) AS IsValid,
        ISNULL(LastUpdatedDate, CAST('20090526 14:25:40' AS datetime)) AS LastUpdatedDate,
        ISNULL(LastUpdatedUID, 0) AS LastUpdatedUID
    FROM dbo.lorviro_Rule WHERE RuleId = @RuleId ORDER BY Item;
END
GO

IF OBJECT_ID(N'dbo.lorviro_RuleInsert', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_RuleInsert;
GO
CREATE PROCEDURE dbo.lorviro_RuleInsert
    @RuleId nvarchar(50),
    @Item nvarchar(128),
    @ItemValue nvarchar(255) = NULL,
    @IsValid bit = 0,
    @LastUpdatedDate datetime = NULL,
    @LastUpdatedUID int = 0,
    @IsNew bit = 0
AS
BEGIN
    SET NOCOUNT ON;
    IF EXISTS (SELECT 1 FROM dbo.lorviro_Rule WHERE RuleId = @RuleId AND Item = @Item)
        UPDATE dbo.lorviro_Rule SET ItemValue = @ItemValue, IsValid = ISNULL(@IsValid, 0),
            LastUpdatedDate = @LastUpdatedDate, LastUpdatedUID = @LastUpdatedUID
        WHERE RuleId = @RuleId AND Item = @Item;
    ELSE
        INSERT INTO dbo.lorviro_Rule (RuleId, Item, ItemValue, IsValid, LastUpdatedDate, LastUpdatedUID)
        VALUES (@RuleId, @Item, @ItemValue, ISNULL(@IsValid, 0), @LastUpdatedDate, @LastUpdatedUID);
    RETURN 0;
END
GO

-- Attendance type items ---------------------------------------------------------------------
IF OBJECT_ID(N'dbo.lorviro_AttTypeItemInsert', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_AttTypeItemInsert;
GO
CREATE PROCEDURE dbo.lorviro_AttTypeItemInsert
    @ItemId nvarchar(8),
    @TypeId nvarchar(8) = NULL,
    @ItemName nvarchar(100) = NULL,
    @Unit int = 0,
    @ShowTimes bit = 0,
    @MiniCalcValue real = 0,
    @RoundType int = 0,
    @Symbol nvarchar(10) = NULL,
    @Remark nvarchar(255) = NULL,
    @CreateDate datetime = NULL,
    @LastUpdatedDate datetime = NULL,
    @LastUpdatedUID int = 0,
    @IsNew bit = 0
AS
BEGIN
    SET NOCOUNT ON;
    IF EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = @ItemId)
        UPDATE dbo.lorviro_AttTypeItem SET TypeId = @TypeId, ItemName = @ItemName, Unit = @Unit,
            ShowTimes = @ShowTimes, MiniCalcValue = @MiniCalcValue, RoundType = @RoundType, Symbol = @Symbol,
            Remark = @Remark, LastUpdatedDate = @LastUpdatedDate, LastUpdatedUID = @LastUpdatedUID
        WHERE ItemId = @ItemId;
    ELSE
        INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType,
            Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
        VALUES (@TypeId, @ItemId, @ItemName, @Unit, @ShowTimes, @MiniCalcValue, @RoundType,
            @Symbol, @Remark, @CreateDate, @LastUpdatedDate, @LastUpdatedUID);
    RETURN 0;
END
GO

-- Departments -------------------------------------------------------------------------------
IF OBJECT_ID(N'dbo.lorviro_DeptSelectAll', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_DeptSelectAll;
GO
CREATE PROCEDURE dbo.lorviro_DeptSelectAll
AS
BEGIN
    SET NOCOUNT ON;
    SELECT DeptId, ParentId, ISNULL(DeptName, N'') AS DeptName, Remark
    FROM dbo.lorviro_Dept ORDER BY DeptId;
END
GO

-- A saved department that is not new replaces the row of its old id, and the users of the
-- old id move to the new one (as the Access provider does).
IF OBJECT_ID(N'dbo.lorviro_DeptInsert', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_DeptInsert;
GO
CREATE PROCEDURE dbo.lorviro_DeptInsert
    @DeptId nvarchar(64),
    @ParentId nvarchar(64) = NULL,
    @DeptName nvarchar(100) = NULL,
    @Remark nvarchar(255) = NULL,
    @OldDeptId nvarchar(64) = NULL,
    @IsNew bit = 0
AS
BEGIN
    SET NOCOUNT ON;
    IF ISNULL(@IsNew, 0) = 0 AND @OldDeptId IS NOT NULL AND @OldDeptId <> @DeptId
        DELETE FROM dbo.lorviro_Dept WHERE DeptId = @OldDeptId;
    IF EXISTS (SELECT 1 FROM dbo.lorviro_Dept WHERE DeptId = @DeptId)
        UPDATE dbo.lorviro_Dept SET ParentId = @ParentId, DeptName = @DeptName, Remark = @Remark
        WHERE DeptId = @DeptId;
    ELSE
        INSERT INTO dbo.lorviro_Dept (DeptId, ParentId, DeptName, Remark)
        VALUES (@DeptId, @ParentId, @DeptName, @Remark);
    IF @OldDeptId IS NOT NULL AND @OldDeptId <> @DeptId
        UPDATE dbo.lorviro_Users SET DeptId = @DeptId WHERE DeptId = @OldDeptId;
    RETURN 0;
END
GO

-- Enrollments -------------------------------------------------------------------------------
-- DIN is read with GetInt64 and Enable with GetBoolean.
IF OBJECT_ID(N'dbo.lorviro_EnrollSelectAll', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_EnrollSelectAll;
GO
CREATE PROCEDURE dbo.lorviro_EnrollSelectAll
AS
BEGIN
    SET NOCOUNT ON;
    SELECT CAST(DIN AS bigint) AS DIN, BackupNumber, ISNULL(Privilege, 0) AS Privilege, Password, Fingerprint,
        ISNULL(Enable, 0) AS Enable, AccessTimeZone, ValidDate, InvalidDate, UnlockGroup
    FROM dbo.lorviro_Enroll ORDER BY DIN, BackupNumber;
END
GO

IF OBJECT_ID(N'dbo.lorviro_EnrollDelete', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_EnrollDelete;
GO
CREATE PROCEDURE dbo.lorviro_EnrollDelete
    @DIN decimal(20, 0),
    @BackupNumber int
AS
BEGIN
    SET NOCOUNT ON;
    DELETE FROM dbo.lorviro_Enroll WHERE DIN = @DIN AND BackupNumber = @BackupNumber;
    DELETE FROM dbo.lorviro_EnrollDevice WHERE DIN = @DIN AND BackupNumber = @BackupNumber;
    RETURN 0;
END
GO

-- Holidays ----------------------------------------------------------------------------------
IF OBJECT_ID(N'dbo.lorviro_HolidaySelectAll', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_HolidaySelectAll;
GO
CREATE PROCEDURE dbo.lorviro_HolidaySelectAll
AS
BEGIN
    SET NOCOUNT ON;
    SELECT HolidayId, ISNULL(HolidyName, N'') AS HolidyName, BeginDate, EndDate, Remark,
        CreateDate, LastUpdatedDate, LastUpdatedUID
    FROM dbo.lorviro_Holiday ORDER BY BeginDate, HolidayId;
END
GO

IF OBJECT_ID(N'dbo.lorviro_HolidayInsert', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_HolidayInsert;
GO
CREATE PROCEDURE dbo.lorviro_HolidayInsert
    @HolidayId nvarchar(50),
    @HolidyName nvarchar(100) = NULL,
    @BeginDate datetime,
    @EndDate datetime,
    @Remark nvarchar(255) = NULL,
    @CreateDate datetime = NULL,
    @LastUpdatedDate datetime = NULL,
    @LastUpdatedUID int = 0,
    @IsNew bit = 0
AS
BEGIN
    SET NOCOUNT ON;
    IF EXISTS (SELECT 1 FROM dbo.lorviro_Holiday WHERE HolidayId = @HolidayId)
        UPDATE dbo.lorviro_Holiday SET HolidyName = @HolidyName, BeginDate = @BeginDate, EndDate = @EndDate,
            Remark = @Remark, LastUpdatedDate = @LastUpdatedDate, LastUpdatedUID = @LastUpdatedUID
        WHERE HolidayId = @HolidayId;
    ELSE
        INSERT INTO dbo.lorviro_Holiday (HolidayId, HolidyName, BeginDate, EndDate, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
        VALUES (@HolidayId, @HolidyName, @BeginDate, @EndDate, @Remark, @CreateDate, @LastUpdatedDate, @LastUpdatedUID);
    RETURN 0;
END
GO

IF OBJECT_ID(N'dbo.lorviro_HolidayDelete', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_HolidayDelete;
GO
CREATE PROCEDURE dbo.lorviro_HolidayDelete
    @HolidayId nvarchar(50)
AS
BEGIN
    SET NOCOUNT ON;
    DELETE FROM dbo.lorviro_Holiday WHERE HolidayId = @HolidayId;
    RETURN 0;
END
GO

-- Shift segments, shifts and shift groups ---------------------------------------------------
-- Every column but the last (Remark) and the three numbers is read without a null check.
IF OBJECT_ID(N'dbo.lorviro_ShiftSegmentSelectAll', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_ShiftSegmentSelectAll;
GO
CREATE PROCEDURE dbo.lorviro_ShiftSegmentSelectAll
AS
BEGIN
    SET NOCOUNT ON;
    SELECT SegmentId, ISNULL(SegmentName, N'') AS SegmentName, ISNULL(TypeId, N'') AS TypeId,
        ISNULL(BeginAttTime, N'00:00') AS BeginAttTime, ISNULL(EndAttTime, N'00:00') AS EndAttTime,
        ISNULL(StartWorkTime, N'00:00') AS StartWorkTime, ISNULL(OffWorkTime, N'00:00') AS OffWorkTime,
        ToPunchIn, ToPunchOut, CalcBeLate, CalcLeaveEarly, CalcAbsence, CalcStayAway, CrossDays,
        ResultHours, ResultDays, DeductMinutes, ISNULL(Color, N'') AS Color, Remark
    FROM dbo.lorviro_ShiftSegment ORDER BY SegmentId;
END
GO

IF OBJECT_ID(N'dbo.lorviro_ShiftSegmentInsert', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_ShiftSegmentInsert;
GO
CREATE PROCEDURE dbo.lorviro_ShiftSegmentInsert
    @SegmentId nvarchar(50),
    @SegmentName nvarchar(100) = NULL,
    @TypeId nvarchar(8) = NULL,
    @BeginAttTime nvarchar(5) = NULL,
    @EndAttTime nvarchar(5) = NULL,
    @StartWorkTime nvarchar(5) = NULL,
    @OffWorkTime nvarchar(5) = NULL,
    @ToPunchIn bit = 0,
    @ToPunchOut bit = 0,
    @CalcBeLate bit = 0,
    @CalcLeaveEarly bit = 0,
    @CalcAbsence bit = 0,
    @CalcStayAway bit = 0,
    @ResultHours decimal(18, 2) = 0,
    @ResultDays decimal(18, 2) = 0,
    @DeductMinutes decimal(18, 2) = 0,
    @Color nvarchar(50) = NULL,
    @Remark nvarchar(255) = NULL,
    @CrossDays bit = 0,
    @IsNew bit = 0
AS
BEGIN
    SET NOCOUNT ON;
    IF EXISTS (SELECT 1 FROM dbo.lorviro_ShiftSegment WHERE SegmentId = @SegmentId)
        UPDATE dbo.lorviro_ShiftSegment SET SegmentName = @SegmentName, TypeId = @TypeId,
            BeginAttTime = @BeginAttTime, EndAttTime = @EndAttTime, StartWorkTime = @StartWorkTime,
            OffWorkTime = @OffWorkTime, ToPunchIn = @ToPunchIn, ToPunchOut = @ToPunchOut,
            CalcBeLate = @CalcBeLate, CalcLeaveEarly = @CalcLeaveEarly, CalcAbsence = @CalcAbsence,
            CalcStayAway = @CalcStayAway, ResultHours = @ResultHours, ResultDays = @ResultDays,
            DeductMinutes = @DeductMinutes, CrossDays = ISNULL(@CrossDays, 0), Color = @Color, Remark = @Remark
        WHERE SegmentId = @SegmentId;
    ELSE
        INSERT INTO dbo.lorviro_ShiftSegment (SegmentId, SegmentName, TypeId, BeginAttTime, EndAttTime, StartWorkTime,
            OffWorkTime, ToPunchIn, ToPunchOut, CalcBeLate, CalcLeaveEarly, CalcAbsence, CalcStayAway,
            ResultHours, ResultDays, DeductMinutes, CrossDays, Color, Remark)
        VALUES (@SegmentId, @SegmentName, @TypeId, @BeginAttTime, @EndAttTime, @StartWorkTime,
            @OffWorkTime, @ToPunchIn, @ToPunchOut, @CalcBeLate, @CalcLeaveEarly, @CalcAbsence, @CalcStayAway,
            @ResultHours, @ResultDays, @DeductMinutes, ISNULL(@CrossDays, 0), @Color, @Remark);
    RETURN 0;
END
GO

IF OBJECT_ID(N'dbo.lorviro_ShiftSegmentDelete', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_ShiftSegmentDelete;
GO
CREATE PROCEDURE dbo.lorviro_ShiftSegmentDelete
    @SegmentId nvarchar(50)
AS
BEGIN
    SET NOCOUNT ON;
    DELETE FROM dbo.lorviro_ShiftSegment WHERE SegmentId = @SegmentId;
    RETURN 0;
END
GO

IF OBJECT_ID(N'dbo.lorviro_ShiftSelectAll', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_ShiftSelectAll;
GO
CREATE PROCEDURE dbo.lorviro_ShiftSelectAll
AS
BEGIN
    SET NOCOUNT ON;
    SELECT ShiftId, ISNULL(ShiftName, N'') AS ShiftName, Remark FROM dbo.lorviro_Shift ORDER BY ShiftId;
END
GO

-- The segments of one shift.
IF OBJECT_ID(N'dbo.lorviro_SegmentListSelect', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_SegmentListSelect;
GO
CREATE PROCEDURE dbo.lorviro_SegmentListSelect
    @ShiftId nvarchar(50)
AS
BEGIN
    SET NOCOUNT ON;
    SELECT SegmentId FROM dbo.lorviro_SegmentList WHERE ShiftId = @ShiftId ORDER BY SegmentId;
END
GO

IF OBJECT_ID(N'dbo.lorviro_ShiftInsert', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_ShiftInsert;
GO
CREATE PROCEDURE dbo.lorviro_ShiftInsert
    @ShiftId nvarchar(50),
    @ShiftName nvarchar(100) = NULL,
    @Remark nvarchar(255) = NULL,
    @IsNew bit = 0
AS
BEGIN
    SET NOCOUNT ON;
    IF EXISTS (SELECT 1 FROM dbo.lorviro_Shift WHERE ShiftId = @ShiftId)
        UPDATE dbo.lorviro_Shift SET ShiftName = @ShiftName, Remark = @Remark WHERE ShiftId = @ShiftId;
    ELSE
        INSERT INTO dbo.lorviro_Shift (ShiftId, ShiftName, Remark) VALUES (@ShiftId, @ShiftName, @Remark);
    RETURN 0;
END
GO

IF OBJECT_ID(N'dbo.lorviro_ShiftDelete', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_ShiftDelete;
GO
CREATE PROCEDURE dbo.lorviro_ShiftDelete
    @ShiftId nvarchar(50)
AS
BEGIN
    SET NOCOUNT ON;
    DELETE FROM dbo.lorviro_Shift WHERE ShiftId = @ShiftId;
    DELETE FROM dbo.lorviro_SegmentList WHERE ShiftId = @ShiftId;
    RETURN 0;
END
GO

IF OBJECT_ID(N'dbo.lorviro_ShiftGroupSelectAll', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_ShiftGroupSelectAll;
GO
CREATE PROCEDURE dbo.lorviro_ShiftGroupSelectAll
AS
BEGIN
    SET NOCOUNT ON;
    SELECT GroupId, ISNULL(GroupName, N'') AS GroupName, Remark FROM dbo.lorviro_ShiftGroup ORDER BY GroupId;
END
GO

-- The shifts of one shift group.
IF OBJECT_ID(N'dbo.lorviro_ShiftListSelect', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_ShiftListSelect;
GO
CREATE PROCEDURE dbo.lorviro_ShiftListSelect
    @GroupId nvarchar(50)
AS
BEGIN
    SET NOCOUNT ON;
    SELECT ShiftId FROM dbo.lorviro_ShiftList WHERE GroupId = @GroupId ORDER BY ShiftId;
END
GO

IF OBJECT_ID(N'dbo.lorviro_ShiftGroupInsert', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_ShiftGroupInsert;
GO
CREATE PROCEDURE dbo.lorviro_ShiftGroupInsert
    @GroupId nvarchar(50),
    @GroupName nvarchar(100) = NULL,
    @Remark nvarchar(255) = NULL,
    @IsNew bit = 0
AS
BEGIN
    SET NOCOUNT ON;
    IF EXISTS (SELECT 1 FROM dbo.lorviro_ShiftGroup WHERE GroupId = @GroupId)
        UPDATE dbo.lorviro_ShiftGroup SET GroupName = @GroupName, Remark = @Remark WHERE GroupId = @GroupId;
    ELSE
        INSERT INTO dbo.lorviro_ShiftGroup (GroupId, GroupName, Remark) VALUES (@GroupId, @GroupName, @Remark);
    RETURN 0;
END
GO

IF OBJECT_ID(N'dbo.lorviro_ShiftGroupDelete', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_ShiftGroupDelete;
GO
CREATE PROCEDURE dbo.lorviro_ShiftGroupDelete
    @GroupId nvarchar(50)
AS
BEGIN
    SET NOCOUNT ON;
    DELETE FROM dbo.lorviro_ShiftGroup WHERE GroupId = @GroupId;
    DELETE FROM dbo.lorviro_ShiftList WHERE GroupId = @GroupId;
    RETURN 0;
END
GO

-- Shift records -----------------------------------------------------------------------------
-- The shift records of the listed users (@UidList: UIDs separated by commas) whose duty day
-- lies in the span.
IF OBJECT_ID(N'dbo.lorviro_ShiftRecordSelectInSpanTime', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_ShiftRecordSelectInSpanTime;
GO
CREATE PROCEDURE dbo.lorviro_ShiftRecordSelectInSpanTime
    @UidList nvarchar(max),
    @FromDate datetime,
    @ToDate datetime
AS
BEGIN
    SET NOCOUNT ON;
    DECLARE @list nvarchar(max) = N',' + REPLACE(ISNULL(@UidList, N''), N' ', N'') + N',';
    SELECT ID, UID, DutyDay, ISNULL(ShiftId, N'') AS ShiftId, ISNULL(CreateUID, 0) AS CreateUID,
        ISNULL(CreateDate, DutyDay) AS CreateDate, ISNULL(LastUpdatedDate, DutyDay) AS LastUpdatedDate,
        ISNULL(LastUpdatedUID, 0) AS LastUpdatedUID
    FROM dbo.lorviro_ShiftRecord
    WHERE CHARINDEX(N',' + CAST(UID AS nvarchar(20)) + N',', @list) > 0
        AND DutyDay >= @FromDate AND DutyDay <= @ToDate
    ORDER BY UID, DutyDay;
END
GO

IF OBJECT_ID(N'dbo.lorviro_ShiftRecordInsert', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_ShiftRecordInsert;
GO
CREATE PROCEDURE dbo.lorviro_ShiftRecordInsert
    @ID int,
    @UID int,
    @DutyDay datetime,
    @ShiftId nvarchar(50) = NULL,
    @CreateUID int = 0,
    @CreateDate datetime = NULL,
    @LastUpdatedDate datetime = NULL,
    @LastUpdatedUID int = 0,
    @IsNew bit = 0
AS
BEGIN
    SET NOCOUNT ON;
    IF EXISTS (SELECT 1 FROM dbo.lorviro_ShiftRecord WHERE ID = @ID)
        UPDATE dbo.lorviro_ShiftRecord SET UID = @UID, DutyDay = @DutyDay, ShiftId = @ShiftId,
            LastUpdatedDate = @LastUpdatedDate, LastUpdatedUID = @LastUpdatedUID
        WHERE ID = @ID;
    ELSE
        INSERT INTO dbo.lorviro_ShiftRecord (ID, UID, DutyDay, ShiftId, CreateUID, CreateDate, LastUpdatedDate, LastUpdatedUID)
        VALUES (@ID, @UID, @DutyDay, @ShiftId, @CreateUID, @CreateDate, @LastUpdatedDate, @LastUpdatedUID);
    RETURN 0;
END
GO

-- Users -------------------------------------------------------------------------------------
IF OBJECT_ID(N'dbo.lorviro_UserInsert', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_UserInsert;
GO
CREATE PROCEDURE dbo.lorviro_UserInsert
    @UID int,
    @DIN decimal(20, 0),
    @PIN nvarchar(50) = NULL,
    @UserName nvarchar(100) = NULL,
    @Sex nvarchar(10) = NULL,
    @Password nvarchar(100) = NULL,
    @PasswordQuestion nvarchar(255) = NULL,
    @PasswordAnswer nvarchar(255) = NULL,
    @IsApproved bit = 0,
    @IsLockedOut bit = 0,
    @CreateDate datetime = NULL,
    @LastLoginDate datetime = NULL,
    @DeptId nvarchar(64) = NULL,
    @AttId nvarchar(50) = NULL,
    @RuleId nvarchar(50) = NULL,
    @WeekendId nvarchar(50) = NULL,
    @LastUpdatedUID int = 0,
    @LastUpdatedDate datetime = NULL,
    @Comment nvarchar(255) = NULL,
    @IsNew bit = 0
AS
BEGIN
    SET NOCOUNT ON;
    IF EXISTS (SELECT 1 FROM dbo.lorviro_Users WHERE UID = @UID)
        UPDATE dbo.lorviro_Users SET DIN = @DIN, PIN = @PIN, UserName = @UserName, Sex = @Sex,
            Password = @Password, PasswordQuestion = @PasswordQuestion, PasswordAnswer = @PasswordAnswer,
            IsApproved = ISNULL(@IsApproved, 0), IsLockedOut = ISNULL(@IsLockedOut, 0),
            LastLoginDate = @LastLoginDate, DeptId = @DeptId, AttId = @AttId, RuleId = @RuleId,
            WeekendId = @WeekendId, LastUpdatedUID = @LastUpdatedUID, LastUpdatedDate = @LastUpdatedDate,
            Comment = @Comment
        WHERE UID = @UID;
    ELSE
        INSERT INTO dbo.lorviro_Users (UID, DIN, PIN, UserName, Sex, Password, PasswordQuestion, PasswordAnswer,
            IsApproved, IsLockedOut, CreateDate, LastLoginDate, Comment, DeptId, AttId, RuleId, WeekendId,
            LastUpdatedUID, LastUpdatedDate)
        VALUES (@UID, @DIN, @PIN, @UserName, @Sex, @Password, @PasswordQuestion, @PasswordAnswer,
            ISNULL(@IsApproved, 0), ISNULL(@IsLockedOut, 0), @CreateDate, @LastLoginDate, @Comment, @DeptId, @AttId,
            @RuleId, @WeekendId, @LastUpdatedUID, @LastUpdatedDate);
    RETURN 0;
END
GO

IF OBJECT_ID(N'dbo.lorviro_UserExInsert', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_UserExInsert;
GO
CREATE PROCEDURE dbo.lorviro_UserExInsert
    @UID int,
    @Email nvarchar(100) = NULL,
    @Birthday datetime = NULL,
    @Title nvarchar(100) = NULL,
    @RegisterDate datetime = NULL,
    @IDNumber nvarchar(50) = NULL,
    @HomeAddress nvarchar(255) = NULL,
    @PhoneNumber nvarchar(50) = NULL,
    @IsNew bit = 0,
    @AttType int = 0,
    @AccessControl int = 0,
    @ValidityPeriod bit = 0,
    @UseUserGroupACTZ bit = 0,
    @UseUserGroupVM bit = 0,
    @Department int = 0,
    @AccessTimeZone int = 0,
    @ValidDate datetime = NULL,
    @InvalidDate datetime = NULL,
    @UserGroup int = 0
AS
BEGIN
    SET NOCOUNT ON;
    IF EXISTS (SELECT 1 FROM dbo.lorviro_UserEx WHERE UID = @UID)
        UPDATE dbo.lorviro_UserEx SET Email = @Email, Birthday = @Birthday, Title = @Title,
            RegisterDate = @RegisterDate, IDNumber = @IDNumber, HomeAddress = @HomeAddress,
            PhoneNumber = @PhoneNumber, AttType = ISNULL(@AttType, 0), AccessControl = ISNULL(@AccessControl, 0),
            ValidityPeriod = ISNULL(@ValidityPeriod, 0), UseUserGroupACTZ = ISNULL(@UseUserGroupACTZ, 0),
            UseUserGroupVM = ISNULL(@UseUserGroupVM, 0), Department = ISNULL(@Department, 0),
            AccessTimeZone = ISNULL(@AccessTimeZone, 0), ValidDate = @ValidDate, InvalidDate = @InvalidDate,
            UserGroup = ISNULL(@UserGroup, 0)
        WHERE UID = @UID;
    ELSE
        INSERT INTO dbo.lorviro_UserEx (UID, Email, Birthday, Title, RegisterDate, IDNumber, HomeAddress, PhoneNumber,
            AttType, AccessControl, ValidityPeriod, UseUserGroupACTZ, UseUserGroupVM, Department, AccessTimeZone,
            ValidDate, InvalidDate, UserGroup)
        VALUES (@UID, @Email, @Birthday, @Title, @RegisterDate, @IDNumber, @HomeAddress, @PhoneNumber,
            ISNULL(@AttType, 0), ISNULL(@AccessControl, 0), ISNULL(@ValidityPeriod, 0), ISNULL(@UseUserGroupACTZ, 0),
            ISNULL(@UseUserGroupVM, 0), ISNULL(@Department, 0), ISNULL(@AccessTimeZone, 0),
            @ValidDate, @InvalidDate, ISNULL(@UserGroup, 0));
    RETURN 0;
END
GO

-- The provider deletes the user's punches and enrollments itself before calling this; the rest
-- of the user's rows go here (as the Access provider's DelUser does).
IF OBJECT_ID(N'dbo.lorviro_UserDelete', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_UserDelete;
GO
CREATE PROCEDURE dbo.lorviro_UserDelete
    @UID int
AS
BEGIN
    SET NOCOUNT ON;
    DELETE FROM dbo.lorviro_AttLeaveRecord WHERE UID = @UID;
    DELETE FROM dbo.lorviro_AttResultRecord WHERE UID = @UID;
    DELETE FROM dbo.lorviro_ShiftRecord WHERE UID = @UID;
    DELETE FROM dbo.lorviro_UserDepts WHERE UID = @UID;
    DELETE FROM dbo.lorviro_UserRoles WHERE UID = @UID;
    DELETE FROM dbo.lorviro_UserColumns WHERE UID = @UID;
    DELETE FROM dbo.lorviro_UserSettings WHERE UID = @UID;
    DELETE FROM dbo.lorviro_Log WHERE OperateUID = @UID;
    DELETE FROM dbo.lorviro_UserEx WHERE UID = @UID;
    DELETE FROM dbo.lorviro_Users WHERE UID = @UID;
    RETURN 0;
END
GO

-- Weekends ----------------------------------------------------------------------------------
-- Column order as the reader takes it: the 14 half-days, CreateDate, LastUpdatedDate,
-- LastUpdatedUID, then Remark.
IF OBJECT_ID(N'dbo.lorviro_WeekendSelectAll', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_WeekendSelectAll;
GO
CREATE PROCEDURE dbo.lorviro_WeekendSelectAll
AS
BEGIN
    SET NOCOUNT ON;
    SELECT WeekendId, ISNULL(WeekendName, N'') AS WeekendName, MonAm, MonPm, TueAm, TuePm, WedAm, WedPm,
        ThurAm, ThurPm, FriAm, FriPm, SatAm, SatPm, SunAm, SunPm, CreateDate, LastUpdatedDate,
        LastUpdatedUID, Remark
    FROM dbo.lorviro_Weekend ORDER BY WeekendId;
END
GO

IF OBJECT_ID(N'dbo.lorviro_WeekendInsert', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_WeekendInsert;
GO
CREATE PROCEDURE dbo.lorviro_WeekendInsert
    @WeekendId nvarchar(50),
    @WeekendName nvarchar(100) = NULL,
    @MonAm bit = 0, @MonPm bit = 0,
    @TueAm bit = 0, @TuePm bit = 0,
    @WedAm bit = 0, @WedPm bit = 0,
    @ThurAm bit = 0, @ThurPm bit = 0,
    @FriAm bit = 0, @FriPm bit = 0,
    @SatAm bit = 0, @SatPm bit = 0,
    @SunAm bit = 0, @SunPm bit = 0,
    @Remark nvarchar(255) = NULL,
    @CreateDate datetime = NULL,
    @LastUpdatedDate datetime = NULL,
    @LastUpdatedUID int = 0,
    @IsNew bit = 0
AS
BEGIN
    SET NOCOUNT ON;
    IF EXISTS (SELECT 1 FROM dbo.lorviro_Weekend WHERE WeekendId = @WeekendId)
        UPDATE dbo.lorviro_Weekend SET WeekendName = @WeekendName, MonAm = @MonAm, MonPm = @MonPm,
            TueAm = @TueAm, TuePm = @TuePm, WedAm = @WedAm, WedPm = @WedPm, ThurAm = @ThurAm, ThurPm = @ThurPm,
            FriAm = @FriAm, FriPm = @FriPm, SatAm = @SatAm, SatPm = @SatPm, SunAm = @SunAm, SunPm = @SunPm,
            Remark = @Remark, LastUpdatedDate = @LastUpdatedDate, LastUpdatedUID = @LastUpdatedUID
        WHERE WeekendId = @WeekendId;
    ELSE
        INSERT INTO dbo.lorviro_Weekend (WeekendId, WeekendName, MonAm, MonPm, TueAm, TuePm, WedAm, WedPm,
            ThurAm, ThurPm, FriAm, FriPm, SatAm, SatPm, SunAm, SunPm, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
        VALUES (@WeekendId, @WeekendName, @MonAm, @MonPm, @TueAm, @TuePm, @WedAm, @WedPm,
            @ThurAm, @ThurPm, @FriAm, @FriPm, @SatAm, @SatPm, @SunAm, @SunPm, @Remark, @CreateDate, @LastUpdatedDate, @LastUpdatedUID);
    RETURN 0;
END
GO

IF OBJECT_ID(N'dbo.lorviro_WeekendDelete', N'P') IS NOT NULL DROP PROCEDURE dbo.lorviro_WeekendDelete;
GO
CREATE PROCEDURE dbo.lorviro_WeekendDelete
    @WeekendId nvarchar(50)
AS
BEGIN
    SET NOCOUNT ON;
    DELETE FROM dbo.lorviro_Weekend WHERE WeekendId = @WeekendId;
    RETURN 0;
END
GO
