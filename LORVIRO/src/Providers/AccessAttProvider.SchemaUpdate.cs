/*
 * Brings an existing Access attendance database up to the current layout and fills in default
 * rows. The cached weekend list is checked first, then one OLE DB connection is opened and one
 * command object carries every statement after it. Each step reads the schema, probes for a row or
 * tries a throwaway select, and then runs ALTER, CREATE, UPDATE or INSERT only for what is absent.
 * Several adapters, the `dt` table, the `needCreateTable` flag and the command's parameter list
 * are shared across steps. The order of steps matters: a table is created before its columns are
 * checked, and resources are seeded before the role grants that refer to their ids.
 */
#region

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Windows.Forms;
using Riss.Devices;
using LORVIRO.Entity;
using LORVIRO.Att;

#endregion
namespace LORVIRO.Providers
{
    /// <summary>
    /// Provider-AccessAtt数据库提供程序。
    /// </summary>
    public partial class AccessAttProvider : AttProvider
    {
        /// <summary>
        /// Brings an older Access database up to the current schema and seeds default rows. Every
        /// step checks first whether its column, table or row already exists, so the method can be
        /// run at each start-up. The steps run in sequence on one connection and one command
        /// object. Nothing runs in a transaction, so a failure partway leaves the earlier steps
        /// applied.
        /// </summary>
        public override void DatabaseUpdateProcess()
        {
            // The default weekend must exist before anything else. It is looked up in the
            // in-memory list rather than the database, so that list has to be loaded before this
            // runs.
            bool WeekendRight = false;
            // A linear search of the cached weekends. C# string `==` is an ordinal, case-sensitive
            // comparison, so only the exact id W000 counts as present. If the list itself were
            // null, the `foreach` would throw before any database work begins.
            foreach (Weekend _Tempweekend in Weekend.Weekends)
            {
                if (_Tempweekend.ID == "W000")
                {
                    WeekendRight = true;
                    // Stopping at the first match means duplicate W000 entries in the cache make
                    // no difference.
                    break;
                }
            }
            // W000 marks no half-day as a rest period. It is saved and also added to the cached
            // list, so later lookups see it without a reload.
            if (WeekendRight == false)
            {
                // Each of the fourteen half-day flags is assigned explicitly. The stored row
                // therefore does not depend on what the Weekend constructor sets.
                Weekend defaultWeekend = new Weekend();
                defaultWeekend.ID = "W000";
                defaultWeekend.Name = "defaultWeekend";
                defaultWeekend.MonAm = false;
                defaultWeekend.MonPm = false;
                defaultWeekend.TueAm = false;
                defaultWeekend.TuePm = false;
                defaultWeekend.WedAm = false;
                defaultWeekend.WedPm = false;
                defaultWeekend.ThurAm = false;
                defaultWeekend.ThurPm = false;
                defaultWeekend.FriAm = false;
                defaultWeekend.FriPm = false;
                defaultWeekend.SatAm = false;
                defaultWeekend.SatPm = false;
                defaultWeekend.SunAm = false;
                defaultWeekend.SunPm = false;
                defaultWeekend.IsNew = true;
                // The save runs before the connection below is opened and is not inside any try
                // block. An exception here leaves the method before any schema step runs.
                AttService.SaveWeekend(defaultWeekend);
                // The cache is updated only after the save returns. If the save throws, the cached
                // list stays without W000 and the next run tries again.
                Weekend.Weekends.Add(defaultWeekend);
            }

            // The adapters created further down cast this command to `OleDbCommand`. That requires
            // this factory to produce OLE DB objects; any other provider makes those casts throw
            // `InvalidCastException`. The `using` blocks close the connection and dispose the
            // command even when a step throws.
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = this.ConnectionString;

                // The same command object is reused for every statement that follows.
                // `CommandText` and `Parameters` therefore carry over from one step to the next
                // unless a step resets them. Parameters are cleared only where the code calls
                // `Clear` explicitly.
                using (DbCommand command = conn.CreateCommand())
                {
                    // Chooses Chinese or English text for the leave names written below. The
                    // choice is fixed at upgrade time and is not changed later if the UI language
                    // changes.
                    bool WriteLanguage = Utils.IsCH(); //true:chinese false:english
                    // `dcc` holds the column collection from the most recent probe. Each
                    // `Contains` check reads it right after the probe for its own table, so moving
                    // a check away from its probe would test the wrong table.
                    DataColumnCollection dcc;
                    // Only the schema is needed, so TOP 1 keeps the read small. FillSchema returns
                    // columns even when the table is empty.
                    string commandTxt = "SELECT top 1 * FROM lorviro_Enroll";
                    command.CommandText = commandTxt;
                    command.CommandType = CommandType.Text;
                    // The connection is opened once here and stays open. A `DbDataAdapter` leaves
                    // an already open connection open after `Fill` or `FillSchema`, so the later
                    // commands run on this same session.
                    conn.Open();
                    // The adapter is created once and its SelectCommand is pointed at this shared
                    // command. Later schema reads reuse it by swapping the command text.
                    DbDataAdapter sda = new System.Data.OleDb.OleDbDataAdapter();
                    sda.SelectCommand = command;
                    DataTable dt = new DataTable();
                    dt.Locale = CultureInfo.InvariantCulture;
                    // `SchemaType.Source` keeps the column names as the database reports them.
                    // Those are the names the `Contains` checks below compare against.
                    sda.FillSchema(dt, SchemaType.Source);
                    dcc = dt.Columns;

                    // The three enrollment columns are added in one ALTER. If any of them already
                    // exists, the whole ALTER is skipped, so a database holding only some of them
                    // is left as it is.
                    bool columnCanEdit = true;
                    // The else-if chain stops at the first column found. For example, a table that
                    // has `ValidDate` but not `AccessTimeZone` sets the flag to false at the
                    // second test, and the third test is never reached.
                    if (dcc.Contains("AccessTimeZone"))
                        columnCanEdit = false;
                    else if (dcc.Contains("ValidDate"))
                        columnCanEdit = false;
                    else if (dcc.Contains("InvalidDate"))
                        columnCanEdit = false;

                    //为Enroll表增加门禁时间段，使用日期，过期日期等
                    if (columnCanEdit == true)
                    {
                        commandTxt = "alter table lorviro_Enroll add AccessTimeZone Long, ValidDate Datetime, InvalidDate Datetime";
                        command.CommandText = commandTxt;
                        // Access fills a newly added column with nulls in existing rows, which is
                        // why the UPDATE below follows straight away in the same branch.
                        command.ExecuteNonQuery();

                        // The fill values span 2000-01-01 to 2099-12-31, so every existing
                        // enrollment is valid over that whole range. Access time zone 0 is written
                        // alongside them.
                        DateTime ValidDate = new DateTime();
                        DateTime InvalidDate = new DateTime();
                        // Both values are midnight on their day. The range therefore starts at the
                        // first moment of 2000-01-01 and ends at the start of 2099-12-31.
                        ValidDate = Convert.ToDateTime("2000-01-01");
                        InvalidDate = Convert.ToDateTime("2099-12-31");

                        // The dates are written as unquoted literals in the short-date format
                        // taken from resources. The UPDATE depends on that format being something
                        // Access reads as a date.
                        commandTxt = "Update lorviro_Enroll Set AccessTimeZone = 0"
                                         + ", ValidDate=" + ValidDate.ToString(LORVIRO.Res.Att.ShortDateFormat)
                                         + ", InvalidDate=" + InvalidDate.ToString(LORVIRO.Res.Att.ShortDateFormat);
                        command.CommandText = commandTxt;
                        // The UPDATE has no WHERE clause, so it touches every enrollment row
                        // present at upgrade time. Rows added later get their values elsewhere,
                        // because this branch does not run again once the columns exist.
                        command.ExecuteNonQuery();
                    }

                    //为Erollment 增加常开组，在schema 初始化时不用增加
                    if (!dcc.Contains("UnlockGroup"))
                    {
                        // `UnlockGroup` has its own check, separate from the three-column group.
                        // It can be added even when that group was skipped.
                        commandTxt = "alter table lorviro_Enroll add UnlockGroup Long";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();

                        // This sets `UnlockGroup` to 0 in every existing enrollment row, replacing
                        // the nulls the ALTER left behind.
                        commandTxt = "Update lorviro_Enroll Set UnlockGroup = 0";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }

                    //for lastversion
                    if (SysSettings.Instance.LastDatabaseUpdatedDate.Date < DateTime.Parse("2011-01-06 01:01:01"))
                    {
                        //删除ras_Users中adms传上来不在ras_UserEx中的测试数据
                        commandTxt = "DELETE FROM lorviro_Users Where  uid not in(select u.UID from(lorviro_Users u inner join lorviro_UserEx e On u.UID=e.UID)) ";
                        // The date check compares only the date part against 01:01:01 on
                        // 2011-01-06. A stored value of 2011-01-06 15:00 becomes 2011-01-06 00:00,
                        // which is earlier, so the delete still runs. A stored value of 2011-01-07
                        // skips it. The subquery keeps only user rows whose UID has a matching
                        // UserEx row through the inner join; all other user rows are deleted.
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }

                    #region 2009-09-17
                    //在AttTypeItem表中增加ShowTimes
                    //同时添加相应记录
                    bool shouldAdded = true;
                    // A fresh DataSet is used, so the column check below sees only
                    // `lorviro_AttTypeItem` and not the merged columns held in `dt`.
                    DataSet ds = new System.Data.DataSet();
                    commandTxt = "select top 1 * from lorviro_AttTypeItem";
                    command.CommandText = commandTxt;
                    // A new adapter is built because Fill, unlike FillSchema, needs a data-reading
                    // adapter bound to the current command. Reassigning sda also replaces the
                    // adapter used by the later FillSchema calls.
                    sda = new System.Data.OleDb.OleDbDataAdapter((System.Data.OleDb.OleDbCommand)command);
                    // `Fill` creates the table and its columns even when the select returns no
                    // rows. That is what lets `ds.Tables[0]` be read safely on an empty
                    // `lorviro_AttTypeItem`.
                    sda.Fill(ds);
                    dcc = ds.Tables[0].Columns;
                    if (dcc.Contains("ShowTimes")) shouldAdded = false;
                    if (shouldAdded)
                    {
                        commandTxt = "alter table lorviro_AttTypeItem add ShowTimes bit ";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();

                        // The D06 and D07 renames run only in the pass that adds ShowTimes. If
                        // those rows do not exist yet, each UPDATE matches zero rows and raises no
                        // error. The D05–D07 seeding further down then supplies them with
                        // resource-file names instead.
                        string itemName = WriteLanguage ? "护理假" : "Nursing care leave";
                        string symbol = WriteLanguage ? "护" : "N";
                        commandTxt = " UPDATE lorviro_AttTypeItem SET  [ItemName]='" + itemName
                            + "',[Symbol]='" + symbol
                            + "' WHERE  ItemId   =   'D06'";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();

                        itemName = WriteLanguage ? "哺乳假" : "Breast-feeding leave";
                        symbol = WriteLanguage ? "哺" : "B";
                        commandTxt = " UPDATE lorviro_AttTypeItem SET  [ItemName]='" + itemName
                            + "',[Symbol]='" + symbol
                            + "' WHERE  ItemId   =   'D07'";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();

                        itemName = WriteLanguage ? "探亲假" : "Home leave";
                        symbol = WriteLanguage ? "探" : "H";
                        // The fixed values set unit 2, a minimum of 0.5, round type 1 and updater
                        // -65535, with fixed create and update timestamps. They match the D-type
                        // items seeded further down through AttTypeItem.
                        string SQLString1 = @"	INSERT INTO lorviro_AttTypeItem  ([TypeId] ,[ItemId] ,[ItemName]  ,[Unit]  ,[MiniCalcValue]  ,[RoundType]   ,[Symbol] ,[Remark]  ,[CreateDate]  ,[LastUpdatedDate]  ,[LastUpdatedUID])";
                        // The D08 to D10 inserts depend only on the ShowTimes check; the item ids
                        // themselves are not probed first. They run once, in the same pass as the
                        // ALTER above.
                        string SQLString2 = "VALUES('D','D08','" + itemName + "' ,2,0.5,1,'" + symbol + "',null,'2009-05-26 14:25:40','2009-05-26 14:25:40',-65535)";
                        commandTxt = SQLString1 + SQLString2;
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                        itemName = WriteLanguage ? "工伤假" : "Injury leave";
                        symbol = WriteLanguage ? "伤" : "I";
                        // `SQLString1` is assigned the same column list again. Only `SQLString2`
                        // changes between these inserts.
                        SQLString1 = @"	INSERT INTO lorviro_AttTypeItem  ([TypeId] ,[ItemId] ,[ItemName]  ,[Unit]  ,[MiniCalcValue]  ,[RoundType]   ,[Symbol] ,[Remark]  ,[CreateDate]  ,[LastUpdatedDate]  ,[LastUpdatedUID])";
                        SQLString2 = "VALUES('D','D09','" + itemName + "' ,2,0.5,1,'" + symbol + "',null,'2009-05-26 14:25:40','2009-05-26 14:25:40',-65535)";
                        commandTxt = SQLString1 + SQLString2;
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();

                        itemName = WriteLanguage ? "丧假" : "Bereavement leave";
                        // The English symbol here is two letters, BL, while the other English
                        // symbols in this block are single letters.
                        symbol = WriteLanguage ? "丧" : "BL";
                        SQLString1 = @"	INSERT INTO lorviro_AttTypeItem  ([TypeId] ,[ItemId] ,[ItemName]  ,[Unit]  ,[MiniCalcValue]  ,[RoundType]   ,[Symbol] ,[Remark]  ,[CreateDate]  ,[LastUpdatedDate]  ,[LastUpdatedUID])";
                        SQLString2 = "VALUES('D','D10','" + itemName + "' ,2,0.5,1,'" + symbol + "',null,'2009-05-26 14:25:40','2009-05-26 14:25:40',-65535)";
                        commandTxt = SQLString1 + SQLString2;
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    // This runs on every pass, not only when the column is added. It keeps
                    // ShowTimes set for G01 and G02.
                    commandTxt = " UPDATE lorviro_AttTypeItem SET  [ShowTimes]=1 WHERE  ItemId   =   'G01' OR  ItemId   =   'G02'";
                    command.CommandText = commandTxt;
                    command.ExecuteNonQuery();
                    #endregion
                    #region ADD  定额加班


                    // H11 stands for the whole H11 to H23 group. If H11 exists, none of the group
                    // is inserted, even if some other code in the group is missing.
                    bool isNotExit = true; //Not exit

                    // `TOP 1` with a filter on `ItemId` returns at most one row. The reader loop
                    // below therefore runs at most once, and a single row is enough to mark the
                    // group as present.
                    commandTxt = "SELECT top 1 * from lorviro_attTypeItem Where [ItemId]='H11'";
                    command.CommandText = commandTxt;
                    command.CommandType = CommandType.Text;

                    // The reader must be closed before the shared command runs again on this
                    // connection. The `using` block closes it even if `Read` throws.
                    using (DbDataReader dr = command.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            isNotExit = false;

                        }
                    }

                    if (isNotExit)
                    {
                        // The three arrays are matched by position and must keep the same length
                        // and order. The remark codes are stored as given.
                        string[] ItemIdArray = new string[13] { "H11", "H12", "H13", "H14", "H15", 
                           "H16", "H17", "H18", "H19", "H20",
                            "H21","H22","H23"
                        };
                        string[] ItemNameArray = new string[13]{
                           LORVIRO.Res.Att.H11,LORVIRO.Res.Att.H12,LORVIRO.Res.Att.H13,LORVIRO.Res.Att.H14,LORVIRO.Res.Att.H15,
						   LORVIRO.Res.Att.H16, LORVIRO.Res.Att.H17,LORVIRO.Res.Att.H18,LORVIRO.Res.Att.H19,LORVIRO.Res.Att.H20,
						   LORVIRO.Res.Att.H21,LORVIRO.Res.Att.H22, LORVIRO.Res.Att.H23
                        };
                        string[] RemarkArray = new string[13]{
                           "40","10","11", "12", "13", 
                           "14","20", "21", "41", "42",
                           "43", "44", "45"
                        };

                        // The rows go through the entity's own `Save` and not through the shared
                        // command. Unit, minimum, rounding and symbol are not assigned in this
                        // loop. For example, j = 0 gives ID H11 with remark 40, and j = 12 gives
                        // H23 with remark 45.
                        for (int j = 0; j < ItemIdArray.Length; j++)
                        {
                            AttTypeItem attTypeItem = new AttTypeItem();
                            attTypeItem.IsNew = true;
                            attTypeItem.ID = ItemIdArray[j];
                            attTypeItem.TypeId = "H";
                            attTypeItem.Name = ItemNameArray[j];
                            attTypeItem.Remark = RemarkArray[j];

                            // -65535 is the updater id used for rows seeded by this upgrade, as in
                            // the SQL inserts above.
                            attTypeItem.LastUpdatedUID = -65535;
                            // H11 is saved first. If a later save in the loop fails, H11 already
                            // exists, so later runs treat the whole group as present and the
                            // remaining codes are not added by this step.
                            attTypeItem.Save();
                        }

                    }
                    #endregion
                    #region ADD  差旅外勤
                    // H24 guards the H24 to H26 group in the same way that H11 guards the group
                    // above.
                    isNotExit = true; //Not exit

                    commandTxt = "SELECT top 1 * from lorviro_attTypeItem Where [ItemId]='H24'";
                    command.CommandText = commandTxt;
                    command.CommandType = CommandType.Text;

                    using (DbDataReader dr = command.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            isNotExit = false;
                        }
                    }
                    if (isNotExit)
                    {

                        string[] ItemIdArray1 = new string[3] { "H24", "H25", "H26" };
                        string[] ItemNameArray1 = new string[3]
                        {LORVIRO.Res.Att.H24,LORVIRO.Res.Att.H25,LORVIRO.Res.Att.H26
                        };
                        string[] RemarkArray1 = new string[3]{
                           "46","47","48"
                        };

                        // Each pass pairs index j across the three arrays: j = 0 gives H24 with
                        // remark 46, and j = 2 gives H26 with remark 48. As with H11, the guard
                        // code H24 is written first, so an interrupted loop is not resumed on the
                        // next run.
                        for (int j = 0; j < ItemIdArray1.Length; j++)
                        {
                            AttTypeItem attTypeItem = new AttTypeItem();

                            attTypeItem.IsNew = true;


                            attTypeItem.ID = ItemIdArray1[j];
                            attTypeItem.TypeId = "H";
                            attTypeItem.Name = ItemNameArray1[j];
                            attTypeItem.Remark = RemarkArray1[j];

                            attTypeItem.LastUpdatedUID = -65535;
                            attTypeItem.Save();
                        }

                    }
                    #endregion
                    #region ADD  产假，工伤假，丧假

                    // D05 guards D05 to D07. These items are saved through AttTypeItem with day
                    // unit, a 0.5 minimum and normal rounding. The updater is set twice, and the
                    // second value, -65535, is the one stored.
                    isNotExit = true; //Not exit

                    commandTxt = "SELECT top 1 * from lorviro_attTypeItem Where [ItemId]='D05'";
                    command.CommandText = commandTxt;
                    command.CommandType = CommandType.Text;

                    using (DbDataReader dr = command.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            isNotExit = false;

                        }
                    }

                    if (isNotExit)
                    {

                        string[] ItemIdArray2 = new string[3] { "D05", "D06", "D07" };
                        string[] ItemNameArray2 = new string[3]
                        {LORVIRO.Res.Att.D05,LORVIRO.Res.Att.D06,LORVIRO.Res.Att.D07
                        };
                        // The symbols are the Chinese characters in every case. Unlike the names
                        // and symbols in the ShowTimes branch above, they are not switched by
                        // `WriteLanguage`.
                        string[] SymbolArray = new string[3]{
                            "产","伤","丧"
                        };


                        // j = 0 stores D05 with symbol 产, j = 1 stores D06 with 伤, and j = 2
                        // stores D07 with 丧. Each is saved with TypeId D, so the Unit update after
                        // the loop also applies to them.
                        for (int j = 0; j < ItemIdArray2.Length; j++)
                        {
                            AttTypeItem attTypeItem = new AttTypeItem();

                            attTypeItem.IsNew = true;


                            attTypeItem.ID = ItemIdArray2[j];
                            attTypeItem.Unit = AttUnit.Day;
                            attTypeItem.MiniCalcValue = 0.5m;
                            attTypeItem.LastUpdatedUID = 0;
                            attTypeItem.RoundType = RoundType.Normal;
                            attTypeItem.TypeId = "D";
                            attTypeItem.Name = ItemNameArray2[j];
                            attTypeItem.Symbol = SymbolArray[j];

                            attTypeItem.LastUpdatedUID = -65535;
                            attTypeItem.Save();
                        }

                    }

                    // This runs on every pass and forces every D-type item to unit 2. That
                    // includes rows added by users, and it matches the day unit seeded above.
                    commandTxt = "Update lorviro_attTypeItem set Unit=2 Where [TypeId]='D'";
                    command.CommandText = commandTxt;
                    command.CommandType = CommandType.Text;
                    // The UPDATE runs after the seeding, so the D items saved just above are
                    // included in it.
                    command.ExecuteNonQuery();
                    #endregion
                    commandTxt = "SELECT top 1 * FROM lorviro_Device";
                    command.CommandText = commandTxt;
                    command.CommandType = CommandType.Text;
                    // `sda` is still the adapter built for the ShowTimes probe. Pointing its
                    // `SelectCommand` at the shared command again keeps `FillSchema` reading
                    // whatever text was just set.
                    sda.SelectCommand = command;
                    // dt is reused without being cleared, so FillSchema merges this table's
                    // columns into the earlier ones. The Contains checks that follow can therefore
                    // match a column from a table read earlier.
                    dt.Locale = CultureInfo.InstalledUICulture;
                    sda.FillSchema(dt, SchemaType.Source);
                    dcc = dt.Columns;

                    bool deviceColChild = true;
                    if (dcc.Contains("Label"))
                    {
                        deviceColChild = false;
                    }
                    if (deviceColChild)
                    {
                        // The label is limited to 4 characters.
                        commandTxt = "alter table lorviro_Device add Label text(4)";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }

                    #region 创建 AccessControlSettings , PassTime , GroupTime , AreaTime ,lorviro_ImageBin表

                    // The same flag serves every table probe below. Each create branch sets it
                    // back to false before doing its work, so the next probe starts clear. A table
                    // that already exists therefore never sets it, and the following table is only
                    // created if its own probe fails.
                    bool needCreateTable = false;
                    // Selecting from the table is the existence test. The OLE DB provider throws
                    // when the table is missing, and the catch turns that into "create it". Any
                    // other failure of this query is also read as a missing table.
                    try
                    {
                        // The select's rows are discarded. Running it with `ExecuteNonQuery`
                        // matters only for whether it throws, which is what the catch below uses
                        // as the existence test.
                        commandTxt = "Select 1 from lorviro_AccessControlSettings";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    catch
                    {
                        needCreateTable = true;
                    }
                    if (needCreateTable)
                    {
                        needCreateTable = false;
                        // ID is an auto-number, but the primary key is `CreateDate`, so no two
                        // settings rows can share a creation time. This first layout has no
                        // HijackOpen column. A table created here is therefore dropped and rebuilt
                        // by the HijackOpen check near the end of the same run.
                        commandTxt = "CREATE TABLE lorviro_AccessControlSettings(ID Long IDENTITY (1, 1), CreateDate DateTime Primary Key, OpenDoorTime Long, OpenAlarmTime Long, ForceOpenTime Long, InputAlarm1 Long, InputAlarm2 Long, ForceAlarmFlag Long, ForceAlarmAct Long, VrefyMode Long, UserPeriod Long, Weigand Long, AntiPassback Long)";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }

                    try
                    {
                        commandTxt = "Select 1 from lorviro_PassTime";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    catch
                    {
                        needCreateTable = true;
                    }
                    if (needCreateTable)
                    {
                        needCreateTable = false;
                        // The time tables use a composite key of (ID, DN), so the same ID can
                        // repeat across DN values.
                        commandTxt = "CREATE TABLE lorviro_PassTime(ID Long, DN Long, ItemName text(50), StartTime DateTime , EndTime DateTime, Remark text)";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();

                        // The key is added by a separate ALTER after the CREATE. The next run's
                        // probe checks only whether the table exists, so the key is applied only
                        // in the pass that creates the table.
                        commandTxt = "ALTER TABLE lorviro_PassTime add constraint pt_pk primary key(ID, DN)";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();

                    }

                    try
                    {
                        commandTxt = "Select 1 from lorviro_GroupTime";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    catch
                    {
                        needCreateTable = true;
                    }
                    if (needCreateTable)
                    {
                        needCreateTable = false;
                        // The ten columns PassTime0 to PassTime9 each hold one long value per
                        // group row, keyed like `lorviro_PassTime` by `(ID, DN)`.
                        commandTxt = "CREATE TABLE lorviro_GroupTime(ID Long, DN Long, ItemName text(50), PassTime0 Long , PassTime1 Long, PassTime2 Long, PassTime3 Long, PassTime4 Long, PassTime5 Long, PassTime6 Long, PassTime7 Long, PassTime8 Long, PassTime9 Long, Remark text)";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();

                        commandTxt = "alter table lorviro_GroupTime add constraint gt_pk primary key(ID, DN)";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();

                    }

                    try
                    {
                        commandTxt = "Select 1 from lorviro_AreaTime";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    catch
                    {
                        needCreateTable = true;
                    }
                    if (needCreateTable)
                    {
                        needCreateTable = false;
                        // The seven day columns run from Sunday to Saturday, one long value each,
                        // under the same `(ID, DN)` key.
                        commandTxt = "CREATE TABLE lorviro_AreaTime(ID Long , DN Long , ItemName text(50), Sunday Long , Monday Long, Tuesday Long, Wednesday Long, Thursday Long, Friday Long, Saturday Long, Remark text)";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();

                        commandTxt = "alter table lorviro_AreaTime add constraint at_pk primary key(ID, DN)";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }

                    try
                    {
                        commandTxt = "select 1 from lorviro_ImageBin";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    catch
                    {
                        needCreateTable = true;
                    }
                    if (needCreateTable)
                    {
                        needCreateTable = false;
                        // Images are keyed by a text ID of up to 50 characters and stored as long
                        // binary.
                        commandTxt = "create table lorviro_ImageBin(ID text(50) Primary Key, ImageData longbinary, ImageName text(50), ImageType text(50), ImageLength long, CreateDate datetime, LastUpdatedUID long, LastUpdatedDate datetime)";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }

                    //为ras_ImageBin增加Remark字段，以支持日志说明使用。
                    shouldAdded = true;
                    ds = new System.Data.DataSet();
                    commandTxt = "select top 1 * from lorviro_ImageBin";
                    command.CommandText = commandTxt;
                    // The adapter is rebuilt around the shared command so that `Fill` reads the
                    // ImageBin select just set. From here on, `sda` refers to this adapter.
                    sda = new System.Data.OleDb.OleDbDataAdapter((System.Data.OleDb.OleDbCommand)command);
                    sda.Fill(ds);
                    dcc = ds.Tables[0].Columns;
                    // The probe reads the table just ensured above. If both the CREATE and this
                    // probe run in the same pass, the check sees the new table, which has no
                    // Remark column, so the column is added at once.
                    if (dcc.Contains("Remark")) shouldAdded = false;
                    if (shouldAdded)
                    {
                        commandTxt = "alter table lorviro_ImageBin add Remark Text(255)";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    #endregion
                    //Add AttId to lorviro_AttResultRecord

                    bool attResultColChild = true;
                    commandTxt = "select top 1 * from lorviro_AttResultRecord";
                    command.CommandText = commandTxt;
                    command.CommandType = CommandType.Text;
                    sda.SelectCommand = command;
                    dt.Locale = CultureInfo.InstalledUICulture;
                    // `FillSchema` adds the AttResultRecord columns to the same `dt` that already
                    // holds columns from the Enroll and Device probes.
                    sda.FillSchema(dt, SchemaType.Source);
                    dcc = dt.Columns;
                    if (dcc.Contains("AttId"))
                        attResultColChild = false;
                    if (attResultColChild)
                    {
                        // AttId is text of up to 4 characters. Per the note, 0 means no attendance
                        // and a value greater than 0 identifies the attendance run.
                        commandTxt = "alter table lorviro_AttResultRecord add AttId Text(4)";//0-未考勤,>0-所参加考勤的流水标识
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    //为ras_ShiftSegment增加"扣除工时"和"跨日"字段
                    commandTxt = "select top 1 * from lorviro_ShiftSegment";
                    command.CommandText = commandTxt;
                    command.CommandType = CommandType.Text;
                    sda.SelectCommand = command;
                    dt.Locale = CultureInfo.InstalledUICulture;
                    sda.FillSchema(dt, SchemaType.Source);
                    dcc = dt.Columns;
                    // DeductMinutes and CrossDays are checked independently, so a table that has
                    // one of them gets only the other.
                    if (!dcc.Contains("DeductMinutes"))
                    {
                        commandTxt = "alter table lorviro_ShiftSegment add DeductMinutes float";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    if (!dcc.Contains("CrossDays"))
                    {
                        commandTxt = "alter table lorviro_ShiftSegment add CrossDays bit ";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    //为ras_AttResultRecord增加TimeStr字段便于重算时用于重置人工时段
                    bool attResultColChildForOT = true;
                    commandTxt = "select top 1 * from lorviro_AttResultRecord";
                    command.CommandText = commandTxt;
                    command.CommandType = CommandType.Text;
                    sda.SelectCommand = command;
                    dt.Locale = CultureInfo.InstalledUICulture;
                    sda.FillSchema(dt, SchemaType.Source);
                    dcc = dt.Columns;
                    // The check and the ALTER use the same `if`/`else` construct, so the ALTER
                    // runs exactly when `TimeString` is not found in `dcc`.
                    if (dcc.Contains("TimeString"))
                        attResultColChildForOT = false;
                    else
                    {
                        // TimeString is kept so that a recalculation can restore manually set
                        // periods.
                        commandTxt = "alter table lorviro_AttResultRecord add TimeString Text(255)";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }

                    //增加验证方式到原始数据记录表
                    bool AttRecordColChild = true;
                    commandTxt = "select top 1 * from lorviro_AttRecord";
                    command.CommandText = commandTxt;
                    command.CommandType = CommandType.Text;
                    sda.SelectCommand = command;
                    dt.Locale = CultureInfo.InstalledUICulture;
                    sda.FillSchema(dt, SchemaType.Source);
                    dcc = dt.Columns;
                    if (dcc.Contains("VerifyMode"))
                        AttRecordColChild = false;
                    else
                    {
                        // `VerifyMode` is added as `int` to the raw attendance records.
                        commandTxt = "alter table lorviro_AttRecord add VerifyMode int";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }

                    try
                    {
                        commandTxt = "select 1 from lorviro_UserDepts";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    catch
                    {
                        needCreateTable = true;
                    }
                    if (needCreateTable)
                    {
                        needCreateTable = false;
                        // The key is the auto-number `UserDeptId` alone. Nothing in this table
                        // definition stops the same UID and DeptId pair from appearing more than
                        // once.
                        commandTxt = "create table lorviro_UserDepts(UserDeptId int IDENTITY (1, 1) Primary Key, UID int, DeptId text(64))";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }

                    try
                    {
                        commandTxt = "select 1 from lorviro_UserRoles";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    catch
                    {
                        needCreateTable = true;
                    }
                    if (needCreateTable)
                    {
                        needCreateTable = false;
                        // `lorviro_UserRoles` links users to roles by plain ints. As with
                        // UserDepts, only the auto-number id is unique.
                        commandTxt = "create table lorviro_UserRoles(UserRoleId int IDENTITY (1, 1) Primary Key, UID int, RoleId int)";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }

                    try
                    {
                        commandTxt = "select 1 from lorviro_Roles";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    catch
                    {
                        needCreateTable = true;
                    }
                    if (needCreateTable)
                    {
                        needCreateTable = false;
                        // RoleId starts at 1 and steps by 1. On a table created here, the first
                        // role saved below receives id 1, which is the id the role checks and
                        // grants look for.
                        commandTxt = "create table lorviro_Roles(RoleId int IDENTITY (1, 1) Primary Key, RoleName Text(64), Remark Text(64))";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }

                    try
                    {
                        commandTxt = "select 1 from lorviro_Resources";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    catch
                    {
                        needCreateTable = true;
                    }
                    if (needCreateTable)
                    {
                        needCreateTable = false;
                        // This table must exist before the RES10000 probe below. Otherwise that
                        // SELECT would throw, and the probe has no catch.
                        commandTxt = "create table lorviro_Resources(ResourceId int IDENTITY (1, 1) Primary Key, TypeId Text(8), ResourceName Text(64), Remark Text(64))";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }

                    try
                    {
                        commandTxt = "select 1 from lorviro_RoleResources";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    catch
                    {
                        needCreateTable = true;
                    }
                    if (needCreateTable)
                    {
                        needCreateTable = false;
                        // `OperLevel` is stored per grant. The grants seeded further down all use
                        // 5.
                        commandTxt = "create table lorviro_RoleResources(RoleResourceId int IDENTITY (1, 1) Primary Key, RoleId int, ResourceId int, OperLevel int)";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    try
                    {
                        commandTxt = "select 1 from lorviro_UserColumns";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    catch
                    {
                        needCreateTable = true;
                    }
                    if (needCreateTable)
                    {
                        needCreateTable = false;
                        // This CREATE has no Width column. On a database where the table was just
                        // made, the Width probe that follows adds it in the same pass.
                        commandTxt = "create table lorviro_UserColumns(UserColumnId int IDENTITY (1, 1) Primary Key, UID int, ReportId text(8), ColumnName text(32) , Visible bit)";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }

                    // The Width column is added separately because tables created by older
                    // versions lack it.
                    bool shouldAdded1 = true;
                    DataSet ds1 = new DataSet();
                    commandTxt = "select top 1 * from lorviro_UserColumns";
                    command.CommandText = commandTxt;
                    // `da1` is a separate adapter variable, so `sda` still points at the ImageBin
                    // adapter used by the later `FillSchema` calls.
                    DbDataAdapter da1 = new System.Data.OleDb.OleDbDataAdapter((System.Data.OleDb.OleDbCommand)command);
                    da1.Fill(ds1);
                    DataColumnCollection dc = ds1.Tables[0].Columns;
                    if (dc.Contains("Width")) shouldAdded1 = false;
                    if (shouldAdded1)
                    {
                        commandTxt = "alter table lorviro_UserColumns add Width int";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }

                    //增加基本权限
                    bool basicResourcesMissing = true;
                    // Only the presence of a RES10000 row is tested. If any RES10000 row exists,
                    // none of the thirteen resources are inserted, even if some of them are
                    // missing.
                    commandTxt = "SELECT * FROM lorviro_Resources Where [TypeId]='RES10000'";
                    command.CommandText = commandTxt;
                    command.CommandType = CommandType.Text;
                    using (DbDataReader dr = command.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            basicResourcesMissing = false;
                        }
                    }
                    if (basicResourcesMissing)
                    {
                        // The three arrays are matched by position. Resource ids come from the
                        // identity column in insert order, and the operator role grants below
                        // refer to ids 2, 6 and 7. Reordering these rows changes which resources
                        // those ids point to.
                        string[] TypeIdArray = new string[] { "RES10000", "RES10000", "RES20000", "RES20000", "RES20000", "RES20000",
							"RES20000", "RES30000", "RES30000", "RES30000", "RES40000", "RES50000", "RES50000"};
                        string[] ResourceNameArray = new string[] { 
							"UmDepartment", "UmUserManage", "AmAttRule", "AmClockInOut", "AmForLeave", "AmReport", 
							"AmAttProcess", "DmCollectData", "DmEnrollManage", "DmDeviceManage", "AcmAccessControlManage",
							"SmSystemMaintenance", "SmUserAuthoritySettings"
						};
                        string[] RemarkArray = new string[] { 
							"部门设置", "人员管理", "考勤制度", "补签到", "请假登记", "报表查询", 
							"考勤统计", "数据采集", "注册登记", "设备控制", "门禁操控",
							"系统维护", "权限设置"
						};
                        // On a resources table that starts empty with IDENTITY (1, 1), index i
                        // gets id i + 1. Index 1, UmUserManage, becomes 2; index 5, AmReport,
                        // becomes 6; and index 6, AmAttProcess, becomes 7. These are the ids the
                        // operator grants use.
                        for (int i = 0; i < TypeIdArray.Length; i++)
                        {
                            Resource resource = new Resource();
                            resource.IsNew = true;
                            resource.TypeId = TypeIdArray[i];
                            resource.ResourceName = ResourceNameArray[i];
                            resource.Remark = RemarkArray[i];
                            resource.Save();
                        }
                    }

                    //增加admin操作员角色 Operator1
                    commandTxt = "SELECT * FROM lorviro_Roles Where [RoleId]=1";
                    command.CommandText = commandTxt;
                    command.CommandType = CommandType.Text;
                    bool operatorRoleMissing = true;
                    using (DbDataReader dr = command.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            operatorRoleMissing = false;
                        }
                    }
                    if (operatorRoleMissing)
                    {
                        // Only `RoleName` is set before saving, so the RoleId comes from the
                        // table's auto-number.
                        Role objRole = new Role() { RoleName = "Operator1" };
                        objRole.Save();
                    }

                    //增加模块日志类型
                    bool logTypesMissing = true;
                    commandTxt = "SELECT * FROM lorviro_LogType Where [TypeId]= 'LS03'";
                    // Parameters are cleared before this query, so none left over from earlier
                    // inserts are bound to it.
                    command.Parameters.Clear();
                    command.CommandText = commandTxt;
                    command.CommandType = CommandType.Text;
                    // A failure reading the log types is shown to the user and does not stop the
                    // upgrade. The flag then stays true, and the inserts below are attempted.
                    try
                    {
                        using (DbDataReader dr = command.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                logTypesMissing = false;
                            }
                        }
                    }
                    catch(Exception ex) {Utils.ShowMessage(ex.Message.ToString(), 1); }
                    // LS03 stands for the whole log-type set. The type-id and type-name arrays are
                    // paired by index, and the loop length follows the type-id array.
                    if (logTypesMissing)
                    {
                        // Both arrays hold 17 entries, and LS03 is the last one. The type names
                        // are Chinese regardless of `WriteLanguage`.
                        string[] TypeId2 = new string[]{
						"LD01", "LD02", "LD03", "LD04", "LD05", "LRO1", "LR02", "LU01", 
						"LM01", "LM02", "LMO3", "LM04", "LM05", "LM06", "LS01", 
						"LS02", "LS03"};
                        string[] TypeName2 = new string[]{
						"本地管理数据库", "本地备份数据库", "远程管理数据库", "远程备份数据库", "远程更新数据库", "采集数据", "删除数据", 
						"删除人员", "采集数据", "删除数据", "采集登记", "删除登记", "同步时间", "门禁操作", 
						"RAMS数据迁移", "其他数据迁移", "连接配置"
					};

                        // LS03 is inserted last, so it exists only once every earlier insert in
                        // this loop has run. A loop interrupted partway leaves LS03 absent.
                        for (int i = 0; i < TypeId2.Length; i++)
                        {
                            // The values are bound as parameters. The OLE DB provider matches them
                            // by position, so they must be added in the order they appear in the
                            // SQL.
                            commandTxt = "INSERT INTO lorviro_LogType (TypeId, TypeName) VALUES (@TypeId, @TypeName)";
                            command.CommandText = commandTxt;
                            command.Parameters.Clear();
                            DbParameter pTypeId = Provider.CreateParameter();
                            pTypeId.ParameterName = "@TypeId";
                            pTypeId.Value = TypeId2[i];
                            command.Parameters.Add(pTypeId);
                            DbParameter pTypeName = Provider.CreateParameter();
                            pTypeName.ParameterName = "@TypeName";
                            pTypeName.Value = TypeName2[i];
                            command.Parameters.Add(pTypeName);
                            // The two parameters from the final pass stay attached to the command.
                            // They remain through the RoleResources probe until the `Clear` in the
                            // grant loop or before the AccessControlSettings probe.
                            command.ExecuteNonQuery();
                        }
                    }

                    //增加RoleId=1的角色（就是操作员1）
                    operatorRoleMissing = true;
                    // Row id 1 serves as the marker that the operator role's grants exist. When it
                    // is missing, role 1 is granted resources 2, 6 and 7 at operator level 5.
                    commandTxt = "SELECT * FROM lorviro_RoleResources Where [RoleResourceId]=1";
                    command.CommandText = commandTxt;
                    command.CommandType = CommandType.Text;
                    using (DbDataReader dr = command.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            operatorRoleMissing = false;
                        }
                    }
                    if (operatorRoleMissing)
                    {
                        // Each pass inserts one grant row: (role 1, resource 2, level 5), then (1,
                        // 6, 5), then (1, 7, 5).
                        int[] ResourceId = new int[] { 2, 6, 7 };

                        for (int i = 0; i < ResourceId.Length; i++)
                        {
                            commandTxt = "INSERT INTO lorviro_RoleResources ([RoleId], [ResourceId], [OperLevel]) Values(@RoleId, @ResourceId, @OperLevel)";
                            command.CommandText = commandTxt;
                            command.Parameters.Clear();
                            DbParameter pRoleId = Provider.CreateParameter();
                            pRoleId.ParameterName = "@RoleId";
                            // RoleId 1 is the role probed and, when missing, created above as
                            // Operator1.
                            pRoleId.Value = 1;
                            command.Parameters.Add(pRoleId);
                            DbParameter pResourceId = Provider.CreateParameter();
                            pResourceId.ParameterName = "@ResourceId";
                            pResourceId.Value = ResourceId[i];
                            command.Parameters.Add(pResourceId);
                            DbParameter pOperLevel = Provider.CreateParameter();
                            pOperLevel.ParameterName = "@OperLevel";
                            pOperLevel.Value = 5;
                            command.Parameters.Add(pOperLevel);
                            command.ExecuteNonQuery();
                        }
                    }

                    // Unlike the other table probes, this one creates the table directly in the
                    // catch. The sample places are seeded only in that same pass.
                    try
                    {
                        commandTxt = "select 1 from lorviro_Place";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    catch
                    {
                        // The table is created inside the catch, so any failure of the probe
                        // select leads to this CREATE. PlaceId is the primary key, and a PlaceId
                        // can hold at most 4 characters.
                        commandTxt =
      "create table lorviro_Place(ID int IDENTITY (1, 1), PlaceId text(4) Primary Key, PlaceName text(64), DeptId text(64) , LastUpdatedDate datetime, LastUpdatedUID long, Remark text(64))";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();

                        // The sample places are attached to the first cached department. With no
                        // departments, the table is created but left empty.
                        if (Dept.Depts.Count > 0)
                        {
                            //增加初始化测试数据
                            string[] TypeIdArray = new string[] { "P001", "P002", "P003" };
                            string[] ResourceNameArray = new string[] {
                                "Temp Place", "Entrance Door", "HR Dept."
						};
                           
                            for (int i = 0; i < TypeIdArray.Length; i++)
                            {
                                // i = 0 saves P001 named Temp Place, and i = 2 saves P003 named HR
                                // Dept. All three use the ID of the first cached department.
                                Place pl = new Place();
                                pl.IsNew = true;
                                pl.Name = ResourceNameArray[i];
                                pl.DeptId = Dept.Depts[0].ID;
                                pl.ID = TypeIdArray[i];
                                AttService.SavePlace(pl);
                            }
                        }
                    }

                    //AccessControlSettings增加AntiPassback默认值
                    commandTxt = "select top 1 * from lorviro_AccessControlSettings";
                    command.CommandType = CommandType.Text;
                    command.Parameters.Clear();
                    command.CommandText = commandTxt;
                    sda.SelectCommand = command;
                    // A fresh DataTable is used here, so this check sees only this table's columns
                    // and not the merged ones from earlier reads.
                    dt = new DataTable();
                    dt.Locale = CultureInfo.InvariantCulture;
                    sda.FillSchema(dt, SchemaType.Source);
                    dcc = dt.Columns;
                    // The CREATE near the top of this section already includes AntiPassback. This
                    // ALTER therefore only runs for a settings table that lacks the column.
                    if (!dcc.Contains("AntiPassback"))
                    {
                        commandTxt = "alter table lorviro_AccessControlSettings add AntiPassback Long";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                
                    //采用索引处理，对数据大于20万时有明显的提速功能
                    string s1 = " CREATE INDEX ErollDinIndex ON lorviro_Enroll (DIN)";//1
                    string s11 = " CREATE INDEX ErollIndex ON lorviro_Enroll (BackupNumber)";//2
                    string s2 = " CREATE INDEX AttRecordDinIndex ON lorviro_AttRecord (DIN)";//3
                    string s4 = " CREATE INDEX AttRecordIndex ON lorviro_AttRecord (Clock)";//4
                    string s3 = " CREATE INDEX LogIndex ON lorviro_Log (LogDate)";//5
                    string s21 = " CREATE INDEX PassTimeIndex ON lorviro_PassTime (DN)";//6

                    // The command type is set once for the six index statements. Only
                    // `CommandText` changes between them.
                    command.CommandType = CommandType.Text;

                    // CREATE INDEX throws once the index exists, which happens on every run after
                    // the first. Each try block absorbs that, so the upgrade can run again. In
                    // this block the second index is skipped if the first one throws.
                    try
                    {
                        command.CommandText = s1;
                        command.ExecuteNonQuery();
                        command.CommandText = s11;
                        command.ExecuteNonQuery();
                    }
                    catch (Exception) { }
                    // Failures here and in the next two blocks are passed to the exception handler
                    // instead of being ignored. An index that already exists is reported the same
                    // way as any other failure.
                    try
                    {
                        command.CommandText = s2;
                        command.ExecuteNonQuery();
                        command.CommandText = s4;
                        command.ExecuteNonQuery();
                    }
                    catch (Exception x2) { Utils.ExceptionManage(x2); }
                    // The text is set outside the try, so only the execution is guarded.
                    command.CommandText = s3;
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (Exception x3) { Utils.ExceptionManage(x3); }
                    command.CommandText = s21;
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (Exception ex) { Utils.ExceptionManage(ex); }

                    try
                    {
                        commandTxt = "Select 1 from lorviro_UserSettings";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    catch
                    {
                        needCreateTable = true;
                    }
                    // Settings are keyed by (UID, Item), so each user holds at most one value per
                    // item.
                    if (needCreateTable)
                    {
                        needCreateTable = false;
                        // `ItemValue` is plain text, while `Item` is text(128) as the first part
                        // of the key.
                        commandTxt = "CREATE TABLE lorviro_UserSettings(UID int, Item text(128) , ItemValue  text ,LastUpdateDate datetime)";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();

                        commandTxt = "alter table lorviro_UserSettings add constraint at_pk primary key(UID, Item)";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }

                    //增加权限管理菜单
                    bool rightsMenuMissing = true;
                    // Only the RES60000 row is looked for. When the thirteen basic resources were
                    // seeded into an empty table in this same run, Scheduling receives id 14.
                    commandTxt = "SELECT * FROM lorviro_Resources Where [TypeId]='RES60000'";
                    command.CommandText = commandTxt;
                    command.CommandType = CommandType.Text;
                    using (DbDataReader dr = command.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            rightsMenuMissing = false;
                        }
                    }
                    if (rightsMenuMissing)
                    {
                        Resource objResource = new Resource();
                        objResource.IsNew = true;
                        objResource.TypeId = "RES60000";
                        objResource.ResourceName = "Scheduling";
                        objResource.Remark = "人员排班";
                        objResource.Save();
                    }

                    // This re-types DIN on every run, whether or not it already has that type. The
                    // column must hold values up to 20 digits with no fraction. It runs without a
                    // guard, so a failure here ends the rest of the upgrade.
                    commandTxt = "alter table lorviro_AttRecord alter DIN decimal(20,0)";
                    command.CommandText = commandTxt;
                    // decimal(20,0) holds whole numbers up to 99999999999999999999. That is one
                    // digit more than the largest 64-bit signed value, 9223372036854775807.
                    command.ExecuteNonQuery();

                    bool attRecordJobCodeCol = true;
                    // A fresh DataSet and adapter are built for each probe. Each check therefore
                    // reads only `lorviro_AttRecord`, including any column added by an earlier
                    // ALTER in this run.
                    ds1 = new DataSet();
                    commandTxt = "select top 1 * from lorviro_AttRecord";
                    command.CommandText = commandTxt;
                    da1 = new System.Data.OleDb.OleDbDataAdapter((System.Data.OleDb.OleDbCommand)command);
                    da1.Fill(ds1);
                    dc = ds1.Tables[0].Columns;
                    if (dc.Contains("JobCode"))
                    {
                        attRecordJobCodeCol = false;
                    }
                    if (attRecordJobCodeCol)
                    {
                        // `default 0` is declared on the column, so inserts that omit JobCode take
                        // 0.
                        commandTxt = "alter table lorviro_AttRecord add JobCode int default 0";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    bool attRecordAntiPassbackCol = true;
                    ds1 = new DataSet();
                    commandTxt = "select top 1 * from lorviro_AttRecord";
                    command.CommandText = commandTxt;
                    da1 = new System.Data.OleDb.OleDbDataAdapter((System.Data.OleDb.OleDbCommand)command);
                    da1.Fill(ds1);
                    dc = ds1.Tables[0].Columns;
                    if (dc.Contains("AntiPassback"))
                    {
                        attRecordAntiPassbackCol = false;
                    }
                    if (attRecordAntiPassbackCol)
                    {
                        // `YesNo default No` gives inserted records a false AntiPassback value
                        // when none is supplied.
                        commandTxt = "alter table lorviro_AttRecord add AntiPassback YesNo default No";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }

                    // DIN is widened the same way in the enrollment, enrollment-device and user
                    // tables, so joins on DIN compare like types.
                    commandTxt = "alter table lorviro_Enroll alter DIN decimal(20,0)";
                    command.CommandText = commandTxt;
                    command.ExecuteNonQuery();

                    // The enrollment-device table gets the same decimal(20,0) type as the other
                    // DIN columns.
                    commandTxt = "alter table lorviro_EnrollDevice alter DIN decimal(20,0)";
                    command.CommandText = commandTxt;
                    command.ExecuteNonQuery();

                    commandTxt = "alter table lorviro_Users alter DIN decimal(20,0)";
                    command.CommandText = commandTxt;
                    command.ExecuteNonQuery();

                    //增加H27  H29
                    #region ADD  定额加班

                    isNotExit = true; //Not exit

                    // Unlike the H11 and H24 groups, H27, H28 and H29 are each checked and
                    // inserted on their own. A missing one is added even when the others exist.
                    commandTxt = "SELECT top 1 * from lorviro_attTypeItem Where [ItemId]='H27'";
                    command.CommandText = commandTxt;
                    command.CommandType = CommandType.Text;

                    using (DbDataReader dr = command.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            isNotExit = false;

                        }
                    }

                    if (isNotExit)
                    {
                        AttTypeItem attTypeItem = new AttTypeItem();
                        attTypeItem.IsNew = true;
                        attTypeItem.ID = "H27";
                        attTypeItem.TypeId = "H";
                        attTypeItem.Name = LORVIRO.Res.Att.H27;
                        // Only ID, TypeId and Name are set here, with no remark or updater id,
                        // unlike the H11 to H26 items.
                        attTypeItem.Save();

                    }
                    #endregion
                    #region ADD  定额加班

                    isNotExit = true; //Not exit

                    commandTxt = "SELECT top 1 * from lorviro_attTypeItem Where [ItemId]='H28'";
                    command.CommandText = commandTxt;
                    command.CommandType = CommandType.Text;

                    using (DbDataReader dr = command.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            isNotExit = false;

                        }
                    }

                    if (isNotExit)
                    {
                        AttTypeItem attTypeItem = new AttTypeItem();
                        attTypeItem.IsNew = true;
                        attTypeItem.ID = "H28";
                        attTypeItem.TypeId = "H";

                        // The name comes from the resources, as for H27.
                        attTypeItem.Name = LORVIRO.Res.Att.H28;



                        attTypeItem.Save();

                    }
                    #endregion
                    #region ADD  定额加班

                    isNotExit = true; //Not exit

                    commandTxt = "SELECT top 1 * from lorviro_attTypeItem Where [ItemId]='H29'";
                    command.CommandText = commandTxt;
                    command.CommandType = CommandType.Text;

                    using (DbDataReader dr = command.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            isNotExit = false;

                        }
                    }

                    if (isNotExit)
                    {
                        AttTypeItem attTypeItem = new AttTypeItem();
                        attTypeItem.IsNew = true;
                        attTypeItem.ID = "H29";
                        attTypeItem.TypeId = "H";

                        // H29 follows the same pattern as H28.
                        attTypeItem.Name = LORVIRO.Res.Att.H29;


                        attTypeItem.Save();

                    }
                    #endregion

                    //为ras_UserEx增加门禁相关字段
                    bool attTypeColChild = true;
                    ds1 = new DataSet();
                    commandTxt = "select top 1 * from lorviro_UserEx";
                    command.CommandText = commandTxt;
                    // The ten UserEx columns are each probed with a freshly filled DataSet. Any
                    // subset of them can be missing, and only the missing ones are added, unlike
                    // the all-or-nothing check on the Enroll columns.
                    da1 = new System.Data.OleDb.OleDbDataAdapter((System.Data.OleDb.OleDbCommand)command);
                    da1.Fill(ds1);
                    dc = ds1.Tables[0].Columns;
                    if (dc.Contains("AttType"))
                    {
                        attTypeColChild = false;
                    }
                    if (attTypeColChild)
                    {
                        // `int default 0` fills AttType for new rows that do not supply it.
                        commandTxt = "alter table lorviro_UserEx add AttType int default 0";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }

                    bool AccessControlColChild = true;
                    ds1 = new DataSet();
                    commandTxt = "select top 1 * from lorviro_UserEx";
                    command.CommandText = commandTxt;
                    da1 = new System.Data.OleDb.OleDbDataAdapter((System.Data.OleDb.OleDbCommand)command);
                    da1.Fill(ds1);
                    dc = ds1.Tables[0].Columns;
                    if (dc.Contains("AccessControl"))
                    {
                        AccessControlColChild = false;
                    }
                    if (AccessControlColChild)
                    {
                        commandTxt = "alter table lorviro_UserEx add AccessControl int default 0";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    bool ValidityPeriodColChild = true;
                    ds1 = new DataSet();
                    commandTxt = "select top 1 * from lorviro_UserEx";
                    command.CommandText = commandTxt;
                    da1 = new System.Data.OleDb.OleDbDataAdapter((System.Data.OleDb.OleDbCommand)command);
                    da1.Fill(ds1);
                    dc = ds1.Tables[0].Columns;
                    if (dc.Contains("ValidityPeriod"))
                    {
                        ValidityPeriodColChild = false;
                    }
                    if (ValidityPeriodColChild)
                    {
                        // ValidityPeriod, UseUserGroupACTZ and UseUserGroupVM are Yes/No columns
                        // that default to No.
                        commandTxt = "alter table lorviro_UserEx add ValidityPeriod YesNo default No";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    bool UseUserGroupACTZColChild = true;
                    ds1 = new DataSet();
                    commandTxt = "select top 1 * from lorviro_UserEx";
                    command.CommandText = commandTxt;
                    da1 = new System.Data.OleDb.OleDbDataAdapter((System.Data.OleDb.OleDbCommand)command);
                    da1.Fill(ds1);
                    dc = ds1.Tables[0].Columns;
                    if (dc.Contains("UseUserGroupACTZ"))
                    {
                        UseUserGroupACTZColChild = false;
                    }
                    if (UseUserGroupACTZColChild)
                    {
                        commandTxt = "alter table lorviro_UserEx add UseUserGroupACTZ YesNo default No";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    bool UseUserGroupVMColChild = true;
                    ds1 = new DataSet();
                    commandTxt = "select top 1 * from lorviro_UserEx";
                    command.CommandText = commandTxt;
                    da1 = new System.Data.OleDb.OleDbDataAdapter((System.Data.OleDb.OleDbCommand)command);
                    da1.Fill(ds1);
                    dc = ds1.Tables[0].Columns;
                    if (dc.Contains("UseUserGroupVM"))
                    {
                        UseUserGroupVMColChild = false;
                    }
                    if (UseUserGroupVMColChild)
                    {
                        commandTxt = "alter table lorviro_UserEx add UseUserGroupVM YesNo default No";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    bool DepartmentColChild = true;
                    ds1 = new DataSet();
                    commandTxt = "select top 1 * from lorviro_UserEx";
                    command.CommandText = commandTxt;
                    da1 = new System.Data.OleDb.OleDbDataAdapter((System.Data.OleDb.OleDbCommand)command);
                    da1.Fill(ds1);
                    dc = ds1.Tables[0].Columns;
                    if (dc.Contains("Department"))
                    {
                        DepartmentColChild = false;
                    }
                    if (DepartmentColChild)
                    {
                        // Department is an int with default 0.
                        commandTxt = "alter table lorviro_UserEx add Department int default 0";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    bool ATZColChild = true;
                    ds1 = new DataSet();
                    commandTxt = "select top 1 * from lorviro_UserEx";
                    command.CommandText = commandTxt;
                    da1 = new System.Data.OleDb.OleDbDataAdapter((System.Data.OleDb.OleDbCommand)command);
                    da1.Fill(ds1);
                    dc = ds1.Tables[0].Columns;
                    if (dc.Contains("AccessTimeZone"))
                    {
                        ATZColChild = false;
                    }
                    if (ATZColChild)
                    {
                        // AccessTimeZone on UserEx is int, while the Enroll table received a Long
                        // column of the same name.
                        commandTxt = "alter table lorviro_UserEx add AccessTimeZone int default 0";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    bool ValidDateColChild = true;
                    ds1 = new DataSet();
                    commandTxt = "select top 1 * from lorviro_UserEx";
                    command.CommandText = commandTxt;
                    da1 = new System.Data.OleDb.OleDbDataAdapter((System.Data.OleDb.OleDbCommand)command);
                    da1.Fill(ds1);
                    dc = ds1.Tables[0].Columns;
                    if (dc.Contains("ValidDate"))
                    {
                        ValidDateColChild = false;
                    }
                    if (ValidDateColChild)
                    {
                        // The default is given as a formatted date string: 2010-01-01 for
                        // ValidDate and 2099-12-31 for InvalidDate below. It applies to rows added
                        // after this change.
                        commandTxt = "alter table lorviro_UserEx add ValidDate DateTime default Format$(\"2010-01-01 00:00\",\"yyyy-MM-dd HH:mm\")";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    bool InValidDateColChild = true;
                    ds1 = new DataSet();
                    commandTxt = "select top 1 * from lorviro_UserEx";
                    command.CommandText = commandTxt;
                    da1 = new System.Data.OleDb.OleDbDataAdapter((System.Data.OleDb.OleDbCommand)command);
                    da1.Fill(ds1);
                    dc = ds1.Tables[0].Columns;
                    if (dc.Contains("InvalidDate"))
                    {
                        InValidDateColChild = false;
                    }
                    if (InValidDateColChild)
                    {
                        // InvalidDate defaults to 2099-12-31, the same end date used for existing
                        // enrollments above.
                        commandTxt = "alter table lorviro_UserEx add InvalidDate DateTime default Format$(\"2099-12-31 00:00\",\"yyyy-MM-dd HH:mm\")";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    bool UserGroupColChild = true;
                    ds1 = new DataSet();
                    commandTxt = "select top 1 * from lorviro_UserEx";
                    command.CommandText = commandTxt;
                    da1 = new System.Data.OleDb.OleDbDataAdapter((System.Data.OleDb.OleDbCommand)command);
                    da1.Fill(ds1);
                    dc = ds1.Tables[0].Columns;
                    if (dc.Contains("UserGroup"))
                    {
                        UserGroupColChild = false;
                    }
                    if (UserGroupColChild)
                    {
                        // UserGroup is the last UserEx column probed, added as int with default 0.
                        commandTxt = "alter table lorviro_UserEx add UserGroup int default 0";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    //修改AttRecord表增加用户动作
                    bool AttRecordActionColChild = true;
                    commandTxt = "select top 1 * from lorviro_AttRecord";
                    command.CommandText = commandTxt;
                    command.CommandType = CommandType.Text;
                    sda.SelectCommand = command;
                    // This reuses the merged DataTable from the earlier reads, so a column named
                    // Action in any table read before would skip this ALTER.
                    dt.Locale = CultureInfo.InstalledUICulture;
                    sda.FillSchema(dt, SchemaType.Source);
                    dcc = dt.Columns;
                    if (dcc.Contains("Action"))
                        AttRecordActionColChild = false;
                    else
                    {
                        // Action is bracketed because it is a reserved word in Access SQL.
                        commandTxt = "alter table lorviro_AttRecord add [Action] int default 0";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();
                    }
                    //重建AccessControlSettings表以充实Settings
                    bool AccessControlColChild1 = true;

                    ds1 = new DataSet();
                    commandTxt = "select top 1 * from lorviro_AccessControlSettings";
                    command.CommandText = commandTxt;
                    // This probe uses its own DataSet, so the HijackOpen check sees only
                    // `lorviro_AccessControlSettings` and not the merged `dt` columns.
                    da1 = new System.Data.OleDb.OleDbDataAdapter((System.Data.OleDb.OleDbCommand)command);
                    da1.Fill(ds1);
                    dc = ds1.Tables[0].Columns;
                    if (dc.Contains("HijackOpen"))
                    {
                        AccessControlColChild1 = false;
                    }
                    // When HijackOpen is missing, the whole settings table is dropped and rebuilt
                    // with the wider column set. Any rows it held are not copied, so the rebuilt
                    // table starts empty. The check runs on every upgrade, but once the new layout
                    // exists it does nothing.
                    if (AccessControlColChild1)
                    {
                        // DROP comes before CREATE because the new table keeps the same name.
                        // Running the CREATE first would fail because the table already exists.
                        commandTxt = "DROP TABLE lorviro_AccessControlSettings";
                        command.CommandText = commandTxt;
                        command.ExecuteNonQuery();

                        // The new layout keeps ID as the auto-number and `CreateDate` as the
                        // primary key. It drops columns such as OpenDoorTime and ForceOpenTime and
                        // spells two columns differently: Wiegand instead of Weigand and
                        // VerifyMode instead of VrefyMode. Every column except HijackPassword, ID
                        // and CreateDate defaults to 0.
                        commandTxt = @"CREATE TABLE lorviro_AccessControlSettings(ID Long IDENTITY (1, 1), 
                        CreateDate DateTime Primary Key,
                        Wiegand Long default 0, 
                        HijackOpen Long default 0, 
                        HijackAlarm Long default 0, 
                        AntiPassback Long default 0, 
                        FireAlarm Long default 0, 
                        HijackFpNo Long default 0, 
                        EnableAntiHijack Long default 0, 
                        Lock2Control Long default 0, 
                        HijackPassword Text(8), 
                        Lock1OpenDelay Long default 0, 
                        CheckDoor1Status Long default 0,                        
                        Lock1OpenOvertimeAlarm Long default 0, 
                        Lock1IllegalOpenAlarm Long default 0, 
                        Lock2OpenDelay Long default 0, 
                        CheckDoor2Status Long default 0, 
                        Lock2OpenOvertimeAlarm Long default 0, 
                        Lock2IllegalOpenAlarm Long default 0, 
                        MultOpen Long default 0, 
                        LinkageOpen Long default 0, 
                        LinkageAlarm Long default 0, 
                        Unlock1PassGroup Long default 0, 
                        Unlock2PassGroup Long default 0,                         
                        EnableRelayAlarm Long default 0,
                        VerifyMode Long default 0,
                        Res1 Long default 0,
                        Res2 Long default 0)";
                        command.CommandText = commandTxt;
                        // This is the last statement. When the `using` blocks end, the command is
                        // disposed and the connection is closed.
                        command.ExecuteNonQuery();
                    }
                }
            }
        }        
    }
}
