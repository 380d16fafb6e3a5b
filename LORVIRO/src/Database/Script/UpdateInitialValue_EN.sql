-- SQL Server mode: the initial rows whose texts are shown to the user, in English.
-- DatabaseUpdateProcess (Providers/SqlAttProvider.RulesAndDepts.cs) runs this script after
-- UpdataDatabase.sql when the program runs in any language other than Chinese; the other language's script
-- holds the same rows. A row is added only where its key is missing, so texts the user
-- changed stay as they are. Seed rows carry the stamp 2009-05-26 14:25:40 and updater
-- -65535 that the program's own seeds use.

-- Attendance types: A to G are result kinds (one result column per item), H the punch kinds.
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttType WHERE TypeId = N'A')
    INSERT INTO dbo.lorviro_AttType (TypeId, TypeName, Remark) VALUES (N'A', N'Attendance', NULL);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttType WHERE TypeId = N'B')
    INSERT INTO dbo.lorviro_AttType (TypeId, TypeName, Remark) VALUES (N'B', N'Overtime', NULL);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttType WHERE TypeId = N'C')
    INSERT INTO dbo.lorviro_AttType (TypeId, TypeName, Remark) VALUES (N'C', N'Not counted', NULL);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttType WHERE TypeId = N'D')
    INSERT INTO dbo.lorviro_AttType (TypeId, TypeName, Remark) VALUES (N'D', N'Leave', NULL);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttType WHERE TypeId = N'E')
    INSERT INTO dbo.lorviro_AttType (TypeId, TypeName, Remark) VALUES (N'E', N'Business trip', NULL);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttType WHERE TypeId = N'F')
    INSERT INTO dbo.lorviro_AttType (TypeId, TypeName, Remark) VALUES (N'F', N'Out on business', NULL);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttType WHERE TypeId = N'G')
    INSERT INTO dbo.lorviro_AttType (TypeId, TypeName, Remark) VALUES (N'G', N'Exception', NULL);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttType WHERE TypeId = N'H')
    INSERT INTO dbo.lorviro_AttType (TypeId, TypeName, Remark) VALUES (N'H', N'Punch', NULL);

-- Base type items. Unit: 0 hour, 1 minute, 2 day, 3 times; RoundType: 0 down, 1 normal, 2 up.
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'A01')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'A', N'A01', N'Normal attendance', 0, 0, 0.5, 1, N'V', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'B01')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'B', N'B01', N'Normal overtime', 0, 0, 0.5, 1, N'+', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'B02')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'B', N'B02', N'Weekend overtime', 0, 0, 0.5, 1, N'W', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'B03')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'B', N'B03', N'Holiday overtime', 0, 0, 0.5, 1, N'H', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'C01')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'C', N'C01', N'Not counted', 0, 0, 0.5, 1, N'N', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'D01')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'D', N'D01', N'Personal leave', 2, 0, 0.5, 1, N'P', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'D02')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'D', N'D02', N'Sick leave', 2, 0, 0.5, 1, N'S', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'D03')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'D', N'D03', N'Annual leave', 2, 0, 0.5, 1, N'Y', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'D04')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'D', N'D04', N'Marriage leave', 2, 0, 0.5, 1, N'M', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'E01')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'E', N'E01', N'Business trip', 2, 0, 0.5, 1, N'T', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'F01')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'F', N'F01', N'Out on business', 0, 0, 0.5, 1, N'O', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'G01')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'G', N'G01', N'Late', 1, 0, 1, 1, N'L', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'G02')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'G', N'G02', N'Leave early', 1, 0, 1, 1, N'E', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'G03')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'G', N'G03', N'Absence', 2, 0, 0.5, 1, N'X', NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'H01')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'H', N'H01', N'Punch', 0, 0, 0, 1, NULL, NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'H02')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'H', N'H02', N'Check in', 0, 0, 0, 1, NULL, NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'H03')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'H', N'H03', N'Check out', 0, 0, 0, 1, NULL, NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'H04')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'H', N'H04', N'Supplementary punch', 0, 0, 0, 1, NULL, NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'H05')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'H', N'H05', N'Duty in', 0, 0, 0, 1, NULL, NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'H06')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'H', N'H06', N'Duty out', 0, 0, 0, 1, NULL, NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'H07')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'H', N'H07', N'Overtime in', 0, 0, 0, 1, NULL, NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'H08')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'H', N'H08', N'Overtime out', 0, 0, 0, 1, NULL, NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'H09')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'H', N'H09', N'Going out', 0, 0, 0, 1, NULL, NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_AttTypeItem WHERE ItemId = N'H10')
    INSERT INTO dbo.lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, ShowTimes, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'H', N'H10', N'Coming back', 0, 0, 0, 1, NULL, NULL, '20090526 14:25:40', '20090526 14:25:40', -65535);

-- The root department (roots have two-character ids and no parent).
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_Dept WHERE DeptId = N'01')
    INSERT INTO dbo.lorviro_Dept (DeptId, ParentId, DeptName, Remark) VALUES (N'01', NULL, N'Company', NULL);

-- The default rule list; its items are in UpdataDatabaseInit_CH_EN.sql.
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_RuleList WHERE RuleId = N'R001')
    INSERT INTO dbo.lorviro_RuleList (RuleId, RuleName, IsVoid, IsDefault, Remark) VALUES (N'R001', N'Default rule', 0, 1, NULL);
