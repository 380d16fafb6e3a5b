-- SQL Server mode: the initial rows whose texts are shown to the user, in Chinese.
-- DatabaseUpdateProcess (Providers/SqlAttProvider.RulesAndDepts.cs) runs this script after
-- UpdataDatabase.sql when the program runs in Chinese (Att.Utils.IsCH); the other language's script
-- holds the same rows. A row is added only where its key is missing, so texts the user
-- changed stay as they are. Seed rows carry the stamp 2009-05-26 14:25:40 and updater
-- -65535 that the program's own seeds use.

-- Attendance types: A to G are result kinds (one result column per item), H the punch kinds.
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttType WHERE TypeId = N'A')
    INSERT INTO dbo.lorviro_AttType (TypeId, TypeName, Remark) VALUES (N'A', N'出勤', NULL);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttType WHERE TypeId = N'B')
    INSERT INTO dbo.lorviro_AttType (TypeId, TypeName, Remark) VALUES (N'B', N'加班', NULL);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttType WHERE TypeId = N'C')
    INSERT INTO dbo.lorviro_AttType (TypeId, TypeName, Remark) VALUES (N'C', N'不计', NULL);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttType WHERE TypeId = N'D')
    INSERT INTO dbo.lorviro_AttType (TypeId, TypeName, Remark) VALUES (N'D', N'请假', NULL);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttType WHERE TypeId = N'E')
    INSERT INTO dbo.lorviro_AttType (TypeId, TypeName, Remark) VALUES (N'E', N'出差', NULL);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttType WHERE TypeId = N'F')
    INSERT INTO dbo.lorviro_AttType (TypeId, TypeName, Remark) VALUES (N'F', N'外出', NULL);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttType WHERE TypeId = N'G')
    INSERT INTO dbo.lorviro_AttType (TypeId, TypeName, Remark) VALUES (N'G', N'异常', NULL);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttType WHERE TypeId = N'H')
    INSERT INTO dbo.lorviro_AttType (TypeId, TypeName, Remark) VALUES (N'H', N'打卡', NULL);

-- Base type items. Unit: 0 hour, 1 minute, 2 day, 3 times; RoundType: 0 down, 1 normal, 2 up.
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'A01')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'A', N'A01', N'正常出勤', 0, 0, 0.5, 1, N'V', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'B01')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'B', N'B01', N'平时加班', 0, 0, 0.5, 1, N'+', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'B02')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'B', N'B02', N'周末加班', 0, 0, 0.5, 1, N'W', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'B03')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'B', N'B03', N'节假日加班', 0, 0, 0.5, 1, N'H', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'C01')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'C', N'C01', N'不计', 0, 0, 0.5, 1, N'N', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'D01')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'D', N'D01', N'事假', 2, 0, 0.5, 1, N'P', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'D02')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'D', N'D02', N'病假', 2, 0, 0.5, 1, N'S', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'D03')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'D', N'D03', N'年假', 2, 0, 0.5, 1, N'Y', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'D04')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'D', N'D04', N'婚假', 2, 0, 0.5, 1, N'M', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'E01')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'E', N'E01', N'出差', 2, 0, 0.5, 1, N'T', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'F01')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'F', N'F01', N'外出', 0, 0, 0.5, 1, N'O', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'G01')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'G', N'G01', N'迟到', 1, 0, 1, 1, N'L', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'G02')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'G', N'G02', N'早退', 1, 0, 1, 1, N'E', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'G03')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'G', N'G03', N'旷工', 2, 0, 0.5, 1, N'X', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'H01')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'H', N'H01', N'打卡', 0, 0, 0, 1, NULL, NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'H02')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'H', N'H02', N'签到', 0, 0, 0, 1, NULL, NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'H03')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'H', N'H03', N'签退', 0, 0, 0, 1, NULL, NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'H04')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'H', N'H04', N'补卡', 0, 0, 0, 1, NULL, NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'H05')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'H', N'H05', N'上班', 0, 0, 0, 1, NULL, NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'H06')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'H', N'H06', N'下班', 0, 0, 0, 1, NULL, NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'H07')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'H', N'H07', N'加班签到', 0, 0, 0, 1, NULL, NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'H08')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'H', N'H08', N'加班签退', 0, 0, 0, 1, NULL, NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'H09')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'H', N'H09', N'外出', 0, 0, 0, 1, NULL, NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'H10')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'H', N'H10', N'返回', 0, 0, 0, 1, NULL, NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);

-- The root department (roots have two-character ids and no parent).
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_Dept WHERE DeptId = N'01')
    INSERT INTO dbo.lorviro_Dept (DeptId, ParentId, DeptName, Remark) VALUES (N'01', NULL, N'公司', NULL);

-- The default rule list; its items are in UpdataDatabaseInit_CH_EN.sql.
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_RuleList WHERE RuleId = N'R001')
    INSERT INTO dbo.lorviro_RuleList (RuleId, RuleName, IsVoid, IsDefault, Remark) VALUES (N'R001', N'默认规则', 0, 1, NULL);
