/*
 * Reads and writes the attendance system's logs, log types, shift segments, shifts, shift groups,
 * settings and users in an Access database through OLE DB. Each data method opens its own
 * connection from Provider and ConnectionString, runs one or more text commands on it, and
 * disposes it before returning, so no connection, command or reader is shared between calls.
 * Loaders map result columns by ordinal into entity objects. Savers delete the existing row by key
 * only when the entity's IsNew is false, then insert it again. Shifts and shift groups also
 * rebuild their link tables, lorviro_SegmentList and lorviro_ShiftList, on every save and read
 * them back one owner row at a time when loading.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Collections.Specialized;
using System.Globalization;

using LORVIRO.Entity;
using LORVIRO.Core;
using LORVIRO.Att;
using LORVIRO.DAL;

namespace LORVIRO.Providers
{
    /// <summary>
    /// 提供 Access 2007 数据库的 LORVIRO 考勤系统库
    /// </summary>
    public partial class AccessAttProvider : AttProvider
    {
        #region AttProvider

        /// <summary>
        /// 获取所有日志
        /// </summary>
        /// <returns>日志记录集合</returns>
        public override List<Log> GetAllLog()
        {
            // Collects every row of lorviro_Log with no filter and no ORDER BY; an empty table
            // gives an empty list, never null.
            List<Log> logs = new List<Log>();

            using (DbConnection dbConn = Provider.CreateConnection())
            {
                // The connection string has to be set before Open; ConnectionString fills itself
                // from the DAL default the first time it is read.
                dbConn.ConnectionString = ConnectionString;

                using (DbCommand dbCmd = dbConn.CreateCommand())
                {
                    // The column order in this SELECT fixes the ordinals read below, from 0 for ID
                    // through 5 for OperateResult, so the two must change together.
                    string cmdText = "SELECT [ID], [LogTypeId], [LogDate], [OperateUID], [LogContent], [OperateResult] FROM lorviro_Log";

                    dbCmd.CommandText = cmdText;
                    dbCmd.CommandType = CommandType.Text;

                    // The connection is opened only after the command text is set, just before
                    // ExecuteReader, which needs an open connection.
                    dbConn.Open();

                    using (DbDataReader dbReader = dbCmd.ExecuteReader())
                    {
                        while (dbReader.Read())
                        {
                            // None of these six columns is checked with IsDBNull, so a NULL in any
                            // of them makes its typed getter throw and ends the whole call with no
                            // partial list.
                            int logID = dbReader.GetInt32(0);
                            string logTypeId = dbReader.GetString(1);
                            DateTime logDate = dbReader.GetDateTime(2);
                            int uid = dbReader.GetInt32(3);
                            string contents = dbReader.GetString(4);
                            bool operateResult = dbReader.GetBoolean(5);

                            Log log = new Log();
                            log.ID = logID;
                            log.TypeId = logTypeId;
                            log.LogDates = logDate;
                            log.Contents = contents;
                            log.UID = uid;
                            log.OperateResult = operateResult;

                            logs.Add(log);
                        }
                    }
                }

                // Returning inside the using block still disposes the connection; the reader and
                // command were already disposed by their own using blocks.
                return logs;
            }
        }

        /// <summary>
        /// 获取指定类型的日志
        /// </summary>
        /// <param name="kind">日志类型代码</param>
        /// <param name="fromDate">起始时间</param>
        /// <param name="toDate">截至时间</param>
        /// <returns>日志记录数组</returns>
        public override List<Log> GetLogOfKind(string kind, DateTime fromDate, DateTime toDate)
        {
            // Builds an optional type filter from kind, then adds an inclusive date range and
            // sorts by LogDate. kind may be empty for no type filter, a single type code, or
            // several codes joined by commas; a null kind throws at Contains.
            List<Log> logs = new List<Log>();

            // wherekind holds SQL text that ends in AND so it can sit in front of the date
            // condition, and kindIDs holds the matching values, where index i feeds the
            // placeholder @Kind followed by i.
            string wherekind = string.Empty;
            string[] kindIDs = new string[0];

            if (kind.Contains(","))//查找语句中只有等于语句 没有不等于语句
            {
                // Example: kind A,B gives wherekind ([LogTypeId]= @Kind0 OR [LogTypeId]= @Kind1)
                // And with kindIDs A and B. A trailing comma, as in A, yields an empty second code
                // and so an extra @Kind1 that only matches an empty LogTypeId.
                string[] logIDs = kind.Split(',');
                kindIDs = logIDs;
                wherekind = "(";

                for(int i=0;i<logIDs.Length;i++)
                {
                    // The last code closes the parenthesis and adds the AND; each earlier code is
                    // followed by OR.
                    if (i == logIDs.Length - 1)
                    {
                        wherekind += "[LogTypeId]= @Kind" + i + ") And ";
                    }
                    else
                    {
                        wherekind += "[LogTypeId]= @Kind" + i + " OR ";
                    }
                    
                }
                
            }
            else
            {
                // An empty kind leaves wherekind empty and kindIDs with no elements, so only the
                // date range filters the rows.
                if (kind != string.Empty)//all为空字符
                {
                    kindIDs = new string[] { kind };
                    wherekind = "[LogTypeId]=@Kind0 AND ";
                }
            }

            using (DbConnection dbConn = Provider.CreateConnection())
            {
                dbConn.ConnectionString = ConnectionString;

                using (DbCommand dbCmd = dbConn.CreateCommand())
                {
                    // With no type filter the clause reads ( [LogDate] >= @FromDate And
                    // [LogDate]<=@ToDate ), and both bounds are inclusive.
                    string cmdText = "SELECT [ID], [LogTypeId], [LogDate], [OperateUID], [LogContent], [OperateResult] FROM lorviro_Log " +
                        " WHERE (" + wherekind + " [LogDate] >= @FromDate And [LogDate]<=@ToDate ) order by [LogDate]";

                    dbCmd.CommandText = cmdText;
                    dbCmd.CommandType = CommandType.Text;

                    dbConn.Open();

                    DbParameter param;
                    // OLE DB binds parameters by position rather than by name, so the kind values
                    // are added first and in index order, then @FromDate, then @ToDate, which
                    // matches the order of the placeholders in cmdText.
                    for (int i = 0; i < kindIDs.Length; i++)
                    {
                        param = Provider.CreateParameter();
                        param.ParameterName = "@Kind" + i;
                        param.Value = kindIDs[i];
                        dbCmd.Parameters.Add(param);
                    }

                    param = Provider.CreateParameter();
                    param.ParameterName = "@FromDate";
                    // Both dates are sent as text in AttProvider.DateTimeFormat, not as DateTime
                    // values, so the comparison relies on the database reading that text as a
                    // date.
                    param.Value = fromDate.ToString(AttProvider.DateTimeFormat);
                    dbCmd.Parameters.Add(param);

                    param = Provider.CreateParameter();
                    param.ParameterName = "@ToDate";
                    param.Value = toDate.ToString(AttProvider.DateTimeFormat);
                    dbCmd.Parameters.Add(param);

                    using (DbDataReader dbReader = dbCmd.ExecuteReader())
                    {
                        while (dbReader.Read())
                        {
                            // Same ordinal mapping as GetAllLog; NULLs in these columns make the
                            // getters throw in the same way.
                            Log log = new Log();
                            log.ID = dbReader.GetInt32(0);
                            log.TypeId = dbReader.GetString(1);
                            log.LogDates = dbReader.GetDateTime(2);
                            log.UID = dbReader.GetInt32(3);
                            log.Contents = dbReader.GetString(4);
                            log.OperateResult = dbReader.GetBoolean(5);

                            logs.Add(log);
                        }
                    }
                }
            }

            return logs;
        }

        /// <summary>
        /// 保存日志
        /// </summary>
        /// <param name="log"></param>
        public override void SaveLog(Log log)
        {
            // Saves by replacing the row: an existing log, with IsNew false, is deleted by ID and
            // inserted again, while a new log is only inserted.
            if (log == null) throw new ArgumentNullException("log");

            using (DbConnection dbConn = Provider.CreateConnection())
            {
                dbConn.ConnectionString = ConnectionString;
                dbConn.Open();

                using (DbCommand dbCmd = dbConn.CreateCommand())
                {
                    // The DELETE is always prepared with @ID, but for a new log it is never
                    // executed.
                    string cmdText = "DELETE FROM lorviro_Log Where ID=@ID";

                    dbCmd.CommandText = cmdText;
                    dbCmd.CommandType = CommandType.Text;

                    DbParameter param = Provider.CreateParameter();
                    param.ParameterName = "@ID";
                    param.Value = log.ID;
                    dbCmd.Parameters.Add(param);

                    if (!log.IsNew)
                    {
                        dbCmd.ExecuteNonQuery();
                    }

                    // The INSERT lists no ID column, so the stored row does not take log.ID from
                    // this call, and this method does not write any new ID back to the log object.
                    cmdText = "INSERT INTO lorviro_Log (LogTypeId, LogDate, OperateUID, LogContent, OperateResult) " +
                        "VALUES (@LogTypeId, @LogDate, @OperateUID, @LogContent, @OperateResult)";

                    dbCmd.CommandText = cmdText;
                    // Clear removes @ID so that only the five INSERT parameters remain, and they
                    // are added in the same order as the VALUES list because OLE DB binds them by
                    // position.
                    dbCmd.Parameters.Clear();

                    param = Provider.CreateParameter();
                    param.ParameterName = "@LogTypeId";
                    param.Value = log.TypeId;
                    dbCmd.Parameters.Add(param);

                    param = Provider.CreateParameter();
                    param.ParameterName = "@LogDate";
                    // LogDate is stored from text in AttProvider.DateTimeFormat, the same format
                    // GetLogOfKind uses for its range bounds.
                    param.Value = log.LogDates.ToString(AttProvider.DateTimeFormat);
                    dbCmd.Parameters.Add(param);

                    param = Provider.CreateParameter();
                    param.ParameterName = "@OperateUID";
                    param.Value = log.UID;
                    dbCmd.Parameters.Add(param);

                    param = Provider.CreateParameter();
                    param.ParameterName = "@LogContent";
                    param.Value = log.Contents;
                    dbCmd.Parameters.Add(param);

                    param = Provider.CreateParameter();
                    param.ParameterName = "@OperateResult";
                    param.Value = log.OperateResult;
                    dbCmd.Parameters.Add(param);

                    // The delete and the insert are separate statements with no transaction in
                    // this method, so if the insert throws after the delete ran, the old row is
                    // already gone.
                    dbCmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 删除日志
        /// </summary>
        /// <param name="log"></param>
        public override void DelLog(Log log)
        {
            // Deletes by log.ID only, ignoring the other fields; an ID that matches no row deletes
            // nothing and raises no error.
            if (log == null) throw new ArgumentNullException("log");

            using (DbConnection dbConn = Provider.CreateConnection())
            {
                dbConn.ConnectionString = ConnectionString;
                dbConn.Open();

                using (DbCommand dbCmd = dbConn.CreateCommand())
                {
                    string cmdText = "DELETE FROM lorviro_Log Where ID=@ID";

                    dbCmd.CommandText = cmdText;
                    dbCmd.CommandType = CommandType.Text;

                    DbParameter param = Provider.CreateParameter();
                    param.ParameterName = "@ID";
                    param.Value = log.ID;
                    dbCmd.Parameters.Add(param);

                    dbCmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 获取所有日志类型
        /// </summary>
        /// <returns></returns>
        public override List<LogType> GetAllLogType()
        {
            // Loads every row of lorviro_LogType in whatever order the database returns them,
            // because the query has no ORDER BY.
            List<LogType> logTypes = new List<LogType>();

            using (DbConnection dbConn = Provider.CreateConnection())
            {
                dbConn.ConnectionString = ConnectionString;

                using (DbCommand dbCmd = dbConn.CreateCommand())
                {
                    string cmdText = "SELECT [ID], [TypeId], [TypeName] FROM lorviro_LogType"; 

                    dbCmd.CommandText = cmdText;
                    dbCmd.CommandType = CommandType.Text;
                    dbConn.Open();

                    using (DbDataReader dbReader = dbCmd.ExecuteReader())
                    {
                        while (dbReader.Read())
                        {
                            int id = dbReader.GetInt32(0);
                            string typeId = dbReader.GetString(1);
                            // TypeName is the only nullable column handled here; NULL becomes an
                            // empty Name, while ID and TypeId are read with no NULL check.
                            string name = dbReader.IsDBNull(2) ? string.Empty : dbReader.GetString(2);

                            LogType logType = new LogType();
                            logType.ID = id;
                            logType.TypeId = typeId;
                            logType.Name = name;

                            logTypes.Add(logType);
                        }
                    }
                }
            }

            return logTypes;
        }

        /// <summary>
        /// 保存日志类型
        /// </summary>
        /// <param name="logType"></param>
        public override void SaveLogType(LogType logType)
        {
            // Same replace pattern as SaveLog: delete by ID when IsNew is false, then insert
            // TypeId and TypeName, leaving the ID column out of the insert.
            if (logType == null) throw new ArgumentNullException("logType");

            using (DbConnection dbConn = Provider.CreateConnection())
            {
                dbConn.ConnectionString = ConnectionString;
                dbConn.Open();

                using (DbCommand dbCmd = dbConn.CreateCommand())
                {
                    string cmdText = "DELETE FROM lorviro_LogType Where ID=@ID";

                    dbCmd.CommandText = cmdText;
                    dbCmd.CommandType = CommandType.Text;

                    DbParameter idParam = Provider.CreateParameter();
                    idParam.ParameterName = "@ID";
                    idParam.Value = logType.ID;
                    dbCmd.Parameters.Add(idParam);

                    if (!logType.IsNew)
                    {
                        dbCmd.ExecuteNonQuery();
                    }

                    cmdText = "INSERT INTO lorviro_LogType (TypeId, TypeName) VALUES (@TypeId, @TypeName)";

                    dbCmd.CommandText = cmdText;
                    // Clear drops @ID before @TypeId and @TypeName are added in the column order
                    // of the INSERT.
                    dbCmd.Parameters.Clear();

                    DbParameter param = Provider.CreateParameter();
                    param.ParameterName = "@TypeId";
                    param.Value = logType.TypeId;
                    dbCmd.Parameters.Add(param);

                    param = Provider.CreateParameter();
                    param.ParameterName = "@TypeName";
                    param.Value = logType.Name;
                    dbCmd.Parameters.Add(param);

                    dbCmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 删除日志类型
        /// </summary>
        /// <param name="logType"></param>
        public override void DelLogType(LogType logType)
        {
            // Removes only the lorviro_LogType row with logType.ID; logs that carry its TypeId are
            // not touched by this method.
            if (logType == null) throw new ArgumentNullException("logType");

            using (DbConnection dbConn = Provider.CreateConnection())
            {
                dbConn.ConnectionString = ConnectionString;
                dbConn.Open();

                using (DbCommand dbCmd = dbConn.CreateCommand())
                {
                    string cmdText = "DELETE FROM lorviro_LogType Where ID=@ID";

                    dbCmd.CommandText = cmdText;
                    dbCmd.CommandType = CommandType.Text;

                    DbParameter param = Provider.CreateParameter();
                    param.ParameterName = "@ID";
                    param.Value = logType.ID;
                    dbCmd.Parameters.Add(param);

                    dbCmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 获取所有的班次段
        /// </summary>
        /// <returns></returns>
        public override List<Segment> GetAllSegment()
        {
            // Loads every shift segment ordered by SegmentId, turning stored HH:mm text into
            // DateTime values and the numeric columns into decimals.
            List<Segment> segements = new List<Segment>();

            using (DbConnection dbConn = Provider.CreateConnection())
            {
                dbConn.ConnectionString = ConnectionString;

                using (DbCommand dbCmd = dbConn.CreateCommand())
                {
                    // The 19 columns are read by ordinals 0 to 18 below, so their order here and
                    // in the reads must stay aligned.
                    string cmdText = "SELECT [SegmentId], [SegmentName], [TypeId], BeginAttTime, EndAttTime, StartWorkTime, OffWorkTime, " +
                        "ToPunchIn, ToPunchOut,  CalcBeLate, CalcLeaveEarly, CalcAbsence, CalcStayAway, " +
                        "ResultHours, ResultDays, DeductMinutes, Color, Remark, [CrossDays] FROM lorviro_ShiftSegment Order By SegmentId ASC";

                    dbCmd.CommandText = cmdText;
                    dbCmd.CommandType = CommandType.Text;
                    dbConn.Open();

                    using (DbDataReader dbReader = dbCmd.ExecuteReader())
                    {
                        while (dbReader.Read())
                        {
                            // Apart from DeductMinutes and Remark, every column is read without a
                            // NULL check, so a NULL in one of them makes the getter throw.
                            string segmentId = dbReader.GetString(0);
                            string segmentName = dbReader.GetString(1);
                            string typeId = dbReader.GetString(2);
                            string beginAttTime = dbReader.GetString(3);
                            string endAttTime = dbReader.GetString(4);
                            string startWorkTime = dbReader.GetString(5);
                            string offWorkTime = dbReader.GetString(6);
                            bool toPunchIn = dbReader.GetBoolean(7);
                            bool toPunchOut = dbReader.GetBoolean(8);
                            bool calcBeLate = dbReader.GetBoolean(9);
                            bool calcLeaveEarly = dbReader.GetBoolean(10);
                            bool calcAbsence = dbReader.GetBoolean(11);
                            bool calcStayAway = dbReader.GetBoolean(12);

                            // ResultHours and ResultDays are read as single-precision floats and
                            // cast to decimal when they are assigned further down.
                            float resultHours = dbReader.GetFloat(13);
                            float resultDays = dbReader.GetFloat(14);
                            // DeductMinutes is the only numeric column allowed to be NULL; NULL
                            // becomes zero, and any other stored numeric type is converted with
                            // the invariant culture.
                            decimal deductMinutes = dbReader.IsDBNull(15) ? decimal.Zero : Convert.ToDecimal(dbReader.GetValue(15), CultureInfo.InvariantCulture);
                            string color = dbReader.GetString(16);
                            string remark = dbReader.IsDBNull(17) ? string.Empty : dbReader.GetString(17);

                            bool crossDays = dbReader.GetBoolean(18);

                            Segment segment = new Segment();
                            segment.ID = segmentId;
                            segment.Name = segmentName;
                            segment.TypeId = typeId;
                            // Times are stored as text. Putting the same fixed date in front of
                            // each one lets DateTime.Parse build a value whose time of day is the
                            // stored text, and every segment gets the same date part.
                            segment.StartWorkTime = DateTime.Parse("1985-02-24 " + startWorkTime);
                            segment.OffWorkTime = DateTime.Parse("1985-02-24 " + offWorkTime);

                            // When both check-in window bounds are 00:00, the window defaults to
                            // half an hour around the work times. For example, StartWorkTime 08:00
                            // and OffWorkTime 17:30 give BeginAttTime 07:30 and EndAttTime 18:00.
                            if (beginAttTime == "00:00" && endAttTime == "00:00")
                            {
                                double halfHour = 0.5;

                                segment.BeginAttTime = segment.StartWorkTime.AddHours(-halfHour);
                                segment.EndAttTime = segment.OffWorkTime.AddHours(halfHour);
                            }
                            else
                            {
                                // Otherwise each bound is handled on its own: empty text falls
                                // back to Date.MinDateValue or Date.MaxDateValue, and any other
                                // text is parsed on the fixed date. Only the exact pair 00:00 and
                                // 00:00 triggers the default, so a single 00:00 bound is parsed as
                                // midnight.
                                if (String.IsNullOrEmpty(beginAttTime))
                                {
                                    segment.BeginAttTime = Date.MinDateValue;
                                }
                                else
                                {
                                    segment.BeginAttTime = DateTime.Parse("1985-02-24 " + beginAttTime);
                                }
                                if (String.IsNullOrEmpty(endAttTime))
                                {
                                    segment.EndAttTime = Date.MaxDateValue;
                                }
                                else
                                {
                                    segment.EndAttTime = DateTime.Parse("1985-02-24 " + endAttTime);
                                }
                            }
                            segment.ToPunchIn = toPunchIn;
                            segment.ToPunchOut = toPunchOut;
                            segment.CalcBeLate = calcBeLate;
                            segment.CalcLeaveEarly = calcLeaveEarly;
                            segment.CalcAbsence = calcAbsence;
                            segment.CalcStayAway = calcStayAway;

                            segment.ResultHours = (decimal)resultHours;
                            segment.ResultDays = (decimal)resultDays;
                            segment.DeductMinutes = deductMinutes;
                            segment.Color = color;
                            segment.Remark = remark;
                            segment.CrossDays = crossDays;

                            // Segments are added in SegmentId order, as sorted by the query.
                            segements.Add(segment);
                        }
                    }
                }
            }

            return segements;
        }

        /// <summary>
        /// 保存班次段
        /// </summary>
        /// <param name="segment"></param>
        public override void SaveSegment(Segment segment)
        {
            // Replaces a segment row keyed by SegmentId. The old row is deleted when IsNew is
            // false, then the full row is inserted, with flags and numbers written into the SQL
            // text and strings passed as parameters.
            if (segment == null) throw new ArgumentNullException("segment");

            using (DbConnection dbConn = Provider.CreateConnection())
            {
                dbConn.ConnectionString = ConnectionString;
                dbConn.Open();

                using (DbCommand dbCmd = dbConn.CreateCommand())
                {
                    string cmdText = "DELETE FROM lorviro_ShiftSegment Where SegmentId=@SegmentId";

                    dbCmd.CommandText = cmdText;
                    dbCmd.CommandType = CommandType.Text;

                    DbParameter param = Provider.CreateParameter();
                    param.ParameterName = "@SegmentId";
                    param.Value = segment.ID;
                    dbCmd.Parameters.Add(param);

                    // A new segment skips the delete, so whether a repeated SegmentId is accepted
                    // depends on the table's keys in the database.
                    if (!segment.IsNew)
                    {
                        dbCmd.ExecuteNonQuery();
                    }

                    //分别读取值
                    //如果给 Access数据库传入一个值为int16类型的对象，而Access识别为decimal,将会出错
                    //因此，Access数据库不要使用自动将decimal的转化int16
                    string segmentId = segment.ID;
                    string segmentName = segment.Name;
                    string typeId = segment.TypeId;
                    // Only hour and minute are kept, in the HH:mm text that GetAllSegment parses
                    // back. A window loaded through the 00:00 default is therefore saved as its
                    // computed times, such as 07:30 and 18:00, not as 00:00.
                    string beginAttTime = segment.BeginAttTime.ToString("HH:mm");
                    string endAttTime = segment.EndAttTime.ToString("HH:mm");
                    string startWorkTime = segment.StartWorkTime.ToString("HH:mm");
                    string offWorkTime = segment.OffWorkTime.ToString("HH:mm");
                    // Booleans become -1 or 0, the integer values Access uses for Yes/No true and
                    // false, because they are spliced into the command text as literals.
                    int toPunchIn = segment.ToPunchIn ? -1 : 0;
                    int toPunchOut = segment.ToPunchOut ? -1 : 0;
                    int calcBeLate = segment.CalcBeLate ? -1 : 0;
                    int calcLeaveEarly = segment.CalcLeaveEarly ? -1 : 0;
                    int calcAbsence = segment.CalcAbsence ? -1 : 0;
                    int calcStayAway = segment.CalcStayAway ? -1 : 0;
                    // A zero value is turned into null, and Convert.ToDecimal of a null string
                    // returns zero, so zero stays zero. Any other value goes to invariant text and
                    // back, so 7.5 stays 7.5.
                    decimal resultHours = Convert.ToDecimal(segment.ResultHours == decimal.Zero ? null : segment.ResultHours.ToString(InvariantCulture), CultureInfo.InvariantCulture);
                    decimal resultDays = Convert.ToDecimal(segment.ResultDays == decimal.Zero ? null : segment.ResultDays.ToString(InvariantCulture), CultureInfo.InvariantCulture);
                    decimal deductMinutes = Convert.ToDecimal(segment.DeductMinutes == decimal.Zero ? null : segment.DeductMinutes.ToString(InvariantCulture), CultureInfo.InvariantCulture);
                    string color = segment.Color;
                    // An empty Remark becomes null here, but the parameter loop below replaces
                    // null with an empty string, so an empty remark is still stored as empty text.
                    string remark = segment.Remark == string.Empty ? null : segment.Remark;
                    int crossDays = segment.CrossDays ? -1 : 0;

                    // The numeric literals are formatted with the invariant culture so that 7.5 is
                    // written as 7.5 rather than 7,5 under a culture that uses a decimal comma,
                    // since this text becomes part of the SQL itself.
                    cmdText = "INSERT INTO lorviro_ShiftSegment (SegmentId, SegmentName, TypeId, BeginAttTime, EndAttTime, StartWorkTime, OffWorkTime, " +
                        "ToPunchIn, ToPunchOut,  CalcBeLate, CalcLeaveEarly, CalcAbsence, CalcStayAway, ResultHours, ResultDays," +
                        " DeductMinutes, Color, Remark, CrossDays) " +
                        "VALUES (@SegmentId, @SegmentName, @TypeId, @BeginAttTime, @EndAttTime, " +
                        "@StartWorkTime, @OffWorkTime," +
                        toPunchIn.ToString() + "," + toPunchOut.ToString() + "," + calcBeLate.ToString() + "," + calcLeaveEarly.ToString() + "," +
                        calcAbsence.ToString() + "," + calcStayAway.ToString() + "," + resultHours.ToString(CultureInfo.InvariantCulture) + "," + resultDays.ToString(CultureInfo.InvariantCulture) + "," +
                        deductMinutes.ToString(CultureInfo.InvariantCulture) + ", @Color, @Remark," + crossDays.ToString() + ")";

                    dbCmd.CommandText = cmdText;
                    dbCmd.Parameters.Clear();

                    // Names and values are parallel arrays in the order their placeholders appear
                    // in the INSERT, which positional OLE DB binding needs. @Color and @Remark
                    // come last because the literal values sit between @OffWorkTime and them.
                    string[] textNames = { "@SegmentId", "@SegmentName", "@TypeId", "@BeginAttTime", "@EndAttTime",
                        "@StartWorkTime", "@OffWorkTime", "@Color", "@Remark" };
                    string[] textValues = { segmentId, segmentName, typeId, beginAttTime, endAttTime,
                        startWorkTime, offWorkTime, color, remark };

                    for (int i = 0; i < textNames.Length; i++)
                    {
                        param = Provider.CreateParameter();
                        param.ParameterName = textNames[i];
                        // Any null text value, such as a missing name, type, color or remark, is
                        // stored as an empty string.
                        param.Value = textValues[i] ?? string.Empty;
                        dbCmd.Parameters.Add(param);
                    }

                    // As with the other savers, the delete and the insert run without a
                    // transaction in this method, so an insert failure after the delete leaves no
                    // row for this SegmentId.
                    dbCmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 删除班次段
        /// </summary>
        /// <param name="segment"></param>
        public override void DelSegment(Segment segment)
        {
            // Deletes only the segment row by SegmentId; rows in lorviro_SegmentList that name
            // this segment are not removed by this method.
            if (segment == null) throw new ArgumentNullException("segment");

            using (DbConnection dbConn = Provider.CreateConnection())
            {
                dbConn.ConnectionString = ConnectionString;
                dbConn.Open();

                using (DbCommand dbCmd = dbConn.CreateCommand())
                {
                    string cmdText = "DELETE FROM lorviro_ShiftSegment Where SegmentId=@SegmentId";

                    dbCmd.CommandText = cmdText;
                    dbCmd.CommandType = CommandType.Text;

                    DbParameter param = Provider.CreateParameter();
                    param.ParameterName = "@SegmentId";
                    param.Value = segment.ID;
                    dbCmd.Parameters.Add(param);

                    dbCmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 获取所有的班次
        /// </summary>
        /// <returns></returns>
        public override List<Shift> GetAllShift()
        {
            // Loads every shift ordered by ShiftId and fills each shift's Segments from
            // lorviro_SegmentList while the outer reader is still open.
            List<Shift> shifts = new List<Shift>();

            using (DbConnection dbConn = Provider.CreateConnection())
            {
                dbConn.ConnectionString = ConnectionString;

                using (DbCommand dbCmd = dbConn.CreateCommand())
                {
                    string cmdText = "Select [ShiftId], [ShiftName], [Remark] From lorviro_Shift Order By ShiftId ASC";

                    dbCmd.CommandText = cmdText;
                    dbCmd.CommandType = CommandType.Text;
                    dbConn.Open();

                    using (DbDataReader dbReader = dbCmd.ExecuteReader())
                    {
                        while (dbReader.Read())
                        {
                            string shiftId = dbReader.GetString(0);
                            string shiftName = dbReader.GetString(1);
                            // Remark may be NULL and becomes an empty string; ShiftId and
                            // ShiftName are read without a NULL check.
                            string remark = dbReader.IsDBNull(2) ? string.Empty : dbReader.GetString(2);

                            Shift shift = new Shift();
                            shift.ID = shiftId;
                            shift.Name = shiftName;
                            shift.Remark = remark;

                            // A second command on the same open connection runs once per shift
                            // row, so loading n shifts issues n+1 queries.
                            using (DbCommand dbSubCmd = dbConn.CreateCommand())
                            {
                                // The link query has no ORDER BY, so segments are appended in
                                // whatever order the database returns the link rows.
                                cmdText = "Select [SegmentId] From lorviro_SegmentList Where ShiftId = @ShiftId";

                                dbSubCmd.CommandText = cmdText;
                                dbSubCmd.CommandType = CommandType.Text;

                                DbParameter subParam = Provider.CreateParameter();
                                subParam.ParameterName = "@ShiftId";
                                subParam.Value = shiftId;
                                dbSubCmd.Parameters.Add(subParam);

                                using (DbDataReader dbSubReader = dbSubCmd.ExecuteReader())
                                {
                                    while (dbSubReader.Read())
                                    {
                                        string id = dbSubReader.GetString(0);
                                        // Each linked id is passed to Segment.GetSegment, and the
                                        // result of that call is appended to shift.Segments.
                                        shift.Segments.Add(Segment.GetSegment(id));
                                    }
                                }
                            }

                            shifts.Add(shift);
                        }
                    }
                }
            }

            return shifts;
        }

        /// <summary>
        /// 保存班次
        /// </summary>
        /// <param name="shift"></param>
        public override void SaveShift(Shift shift)
        {
            // Rewrites a shift in four steps on one connection: delete the shift row, delete its
            // segment links, insert the shift row, then insert one link for each entry in
            // Segments. The two deletes run only when IsNew is false.
            if (shift == null) throw new ArgumentNullException("Shift");

            using (DbConnection dbConn = Provider.CreateConnection())
            {
                dbConn.ConnectionString = ConnectionString;
                dbConn.Open();

                using (DbCommand dbCmd = dbConn.CreateCommand())
                {
                    string cmdText = "DELETE FROM lorviro_Shift where ShiftId = @ShiftId";

                    dbCmd.CommandText = cmdText;
                    dbCmd.CommandType = CommandType.Text;

                    // This single @ShiftId parameter object is added again after each Clear and
                    // reused by every statement below.
                    DbParameter param = Provider.CreateParameter();
                    param.ParameterName = "@ShiftId";
                    param.Value = shift.ID;
                    dbCmd.Parameters.Add(param);

                    if (!shift.IsNew)
                    {
                        dbCmd.ExecuteNonQuery();
                    }

                    // For an existing shift the old links are dropped before the new ones are
                    // inserted, so the stored links end up matching shift.Segments. For a new
                    // shift any leftover links with the same ShiftId stay in place.
                    cmdText = "DELETE FROM lorviro_SegmentList where ShiftId = @ShiftId";

                    dbCmd.CommandText = cmdText;
                    dbCmd.Parameters.Clear();

                    dbCmd.Parameters.Add(param);

                    if (!shift.IsNew)
                    {
                        dbCmd.ExecuteNonQuery();
                    }

                    //插入班次主表
                    cmdText = "INSERT INTO lorviro_Shift ([ShiftId], [ShiftName], [Remark]) Values(@ShiftId, @ShiftName, @Remark)";

                    dbCmd.CommandText = cmdText;
                    dbCmd.Parameters.Clear();

                    // @ShiftId goes first to match [ShiftId] as the first column of the INSERT;
                    // @ShiftName and @Remark follow in column order.
                    dbCmd.Parameters.Add(param);

                    DbParameter subParam = Provider.CreateParameter();
                    subParam.ParameterName = "@ShiftName";
                    subParam.Value = shift.Name;
                    dbCmd.Parameters.Add(subParam);

                    subParam = Provider.CreateParameter();
                    subParam.ParameterName = "@Remark";
                    subParam.Value = shift.Remark;
                    dbCmd.Parameters.Add(subParam);

                    dbCmd.ExecuteNonQuery();

                    //插入班次从表
                    cmdText = "INSERT INTO lorviro_SegmentList ([SegmentId], [ShiftId]) VALUES(@SegmentId, @ShiftId)";

                    // Only segment IDs are written; the segment rows themselves are saved
                    // separately through SaveSegment. An empty Segments list leaves the shift with
                    // no links, and each link adds @SegmentId before @ShiftId to match the column
                    // order.
                    for (int i = 0; i < shift.Segments.Count; i++)
                    {
                        dbCmd.CommandText = cmdText;
                        dbCmd.Parameters.Clear();

                        DbParameter tmpParam = Provider.CreateParameter();
                        tmpParam.ParameterName = "@SegmentId";
                        tmpParam.Value = shift.Segments[i].ID;
                        dbCmd.Parameters.Add(tmpParam);

                        dbCmd.Parameters.Add(param);

                        dbCmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// 删除班次
        /// </summary>
        /// <param name="shift"></param>
        public override void DelShift(Shift shift)
        {
            // Deletes the shift row and then its segment links, reusing one @ShiftId parameter.
            // The segments and any lorviro_ShiftList rows that name this shift are left in place.
            if (shift == null) throw new ArgumentNullException("Shift");

            using (DbConnection dbConn = Provider.CreateConnection())
            {
                dbConn.ConnectionString = ConnectionString;
                dbConn.Open();

                using (DbCommand dbCmd = dbConn.CreateCommand())
                {
                    string cmdText = "DELETE FROM lorviro_Shift Where ShiftId = @ShiftId";

                    dbCmd.CommandText = cmdText;
                    dbCmd.CommandType = CommandType.Text;

                    DbParameter param = Provider.CreateParameter();
                    param.ParameterName = "@ShiftId";
                    param.Value = shift.ID;
                    dbCmd.Parameters.Add(param);

                    dbCmd.ExecuteNonQuery();

                    cmdText = "DELETE FROM lorviro_SegmentList where ShiftId = @ShiftId";

                    dbCmd.CommandText = cmdText;
                    dbCmd.Parameters.Clear();

                    dbCmd.Parameters.Add(param);

                    dbCmd.ExecuteNonQuery();
                }
            }
        }
        
        /// <summary>
        /// 获取所有的班次组合
        /// </summary>
        /// <returns></returns>
        public override List<ShiftGroup> GetAllShiftGroup()
        {
            // Loads every shift group ordered by GroupId and fills its Shifts from
            // lorviro_ShiftList, using the same per-row subquery on the open connection as
            // GetAllShift.
            List<ShiftGroup> groups = new List<ShiftGroup>();

            using (DbConnection dbConn = Provider.CreateConnection())
            {
                dbConn.ConnectionString = ConnectionString;

                using (DbCommand dbCmd = dbConn.CreateCommand())
                {
                    string cmdText = "Select [GroupId], [GroupName], [Remark] from lorviro_ShiftGroup Order By GroupId ASC";

                    dbCmd.CommandText = cmdText;
                    dbCmd.CommandType = CommandType.Text;
                    dbConn.Open();

                    using (DbDataReader dbReader = dbCmd.ExecuteReader())
                    {
                        while (dbReader.Read())
                        {
                            string groupId = dbReader.GetString(0);
                            string groupName = dbReader.GetString(1);
                            // A NULL Remark becomes an empty string; GroupId and GroupName are
                            // read without a NULL check.
                            string remark = dbReader.IsDBNull(2) ? string.Empty : dbReader.GetString(2);

                            ShiftGroup group = new ShiftGroup();
                            group.ID = groupId;
                            group.Name = groupName;
                            group.Remark = remark;

                            using (DbCommand dbSubCmd = dbConn.CreateCommand())
                            {
                                cmdText = "Select [ShiftId] from lorviro_ShiftList where GroupId = @GroupId";

                                dbSubCmd.CommandText = cmdText;
                                dbSubCmd.CommandType = CommandType.Text;

                                DbParameter subParam = Provider.CreateParameter();
                                subParam.ParameterName = "@GroupId";
                                subParam.Value = groupId;
                                dbSubCmd.Parameters.Add(subParam);

                                using (DbDataReader dbSubReader = dbSubCmd.ExecuteReader())
                                {
                                    while (dbSubReader.Read())
                                    {
                                        string id = dbSubReader.GetString(0);
                                        // Each shift id is passed to Shift.GetShift and the result
                                        // is appended. The link rows have no ORDER BY, so the
                                        // order of Shifts follows whatever the database returns.
                                        group.Shifts.Add(Shift.GetShift(id));
                                    }
                                }
                            }
                            
                            groups.Add(group);
                        }
                    }
                }
            }

            return groups;
        }


        /// <summary>
        /// 保存班次组合
        /// </summary>
        /// <param name="shiftGroup"></param>
        public override void SaveShiftGroup(ShiftGroup shiftGroup)
        {
            // Mirrors SaveShift one level up: it deletes the group and its shift links when IsNew
            // is false, inserts the group, then inserts one lorviro_ShiftList row for each entry
            // in Shifts. Only shift IDs are stored here; the shifts themselves are not saved.
            if (shiftGroup == null) throw new ArgumentNullException("ShiftGroup");

            using (DbConnection dbConn = Provider.CreateConnection())
            {
                dbConn.ConnectionString = ConnectionString;
                dbConn.Open();

                using (DbCommand dbCmd = dbConn.CreateCommand())
                {
                    string cmdText = "Delete From lorviro_ShiftGroup where GroupId = @GroupId";

                    dbCmd.CommandText = cmdText;
                    dbCmd.CommandType = CommandType.Text;

                    DbParameter param = Provider.CreateParameter();
                    param.ParameterName = "@GroupId";
                    param.Value = shiftGroup.ID;
                    dbCmd.Parameters.Add(param);

                    if (!shiftGroup.IsNew)
                    {
                        dbCmd.ExecuteNonQuery();
                    }
                    //删除从表
                    cmdText = "Delete From lorviro_ShiftList where GroupId = @GroupId";

                    dbCmd.CommandText = cmdText;
                    dbCmd.Parameters.Clear();
                    
                    dbCmd.Parameters.Add(param);

                    if (!shiftGroup.IsNew)
                    {
                        dbCmd.ExecuteNonQuery();
                    }

                    //插入班次组合主表
                    cmdText = "INSERT INTO lorviro_ShiftGroup([GroupId], [GroupName], [Remark]) Values(@GroupId, @GroupName, @Remark)";

                    dbCmd.CommandText = cmdText;
                    dbCmd.Parameters.Clear();

                    // The shared @GroupId parameter is added first to match [GroupId] as the first
                    // column of the INSERT.
                    dbCmd.Parameters.Add(param);

                    DbParameter subParam = Provider.CreateParameter();
                    subParam.ParameterName = "@GroupName";
                    subParam.Value = shiftGroup.Name;
                    dbCmd.Parameters.Add(subParam);

                    subParam = Provider.CreateParameter();
                    subParam.ParameterName = "@Remark";
                    subParam.Value = shiftGroup.Remark;
                    dbCmd.Parameters.Add(subParam);

                    dbCmd.ExecuteNonQuery();

                    //插入班次组合从表
                    cmdText = "INSERT INTO lorviro_ShiftList ([ShiftId], [GroupId]) VALUES(@ShiftId, @GroupId)";

                    for (int i = 0; i < shiftGroup.Shifts.Count; i++)
                    {
                        dbCmd.CommandText = cmdText;
                        dbCmd.Parameters.Clear();

                        DbParameter tmpParam = Provider.CreateParameter();
                        tmpParam.ParameterName = "@ShiftId";
                        tmpParam.Value = shiftGroup.Shifts[i].ID;
                        dbCmd.Parameters.Add(tmpParam);

                        // @ShiftId is added before @GroupId to match the column order of this
                        // INSERT, the reverse of the group insert above.
                        dbCmd.Parameters.Add(param);

                        dbCmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// 删除班次组合
        /// </summary>
        /// <param name="shiftGroup"></param>
        public override void DelShiftGroup(ShiftGroup shiftGroup)
        {
            // Deletes the group row and then its shift links, using one shared @GroupId parameter;
            // the shifts are left in place.
            if (shiftGroup == null) throw new ArgumentNullException("ShiftGroup");

            using (DbConnection dbConn = Provider.CreateConnection())
            {
                dbConn.ConnectionString = ConnectionString;
                dbConn.Open();

                using (DbCommand dbCmd = dbConn.CreateCommand())
                {
                    string cmdText = "Delete From lorviro_ShiftGroup where GroupId = @GroupId";

                    dbCmd.CommandText = cmdText;
                    dbCmd.CommandType = CommandType.Text;

                    DbParameter param = Provider.CreateParameter();
                    param.ParameterName = "@GroupId";
                    param.Value = shiftGroup.ID;
                    dbCmd.Parameters.Add(param);

                    dbCmd.ExecuteNonQuery();

                    //删除从表
                    cmdText = "Delete From lorviro_ShiftList where GroupId = @GroupId";

                    dbCmd.CommandText = cmdText;
                    dbCmd.Parameters.Clear();

                    dbCmd.Parameters.Add(param);

                    dbCmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 获取最后一次更新数据库的时间
        /// </summary>
        public override DateTime LastDatabaseUpdatedDate
        {
            // Returns the cached _lastDatabaseUpdateDate field as it stands, without querying the
            // database.
            get { return _lastDatabaseUpdateDate; }
        }
        #endregion

        #region AccessAttProvider 附加属性
        /// <summary>
        /// 连接字符串
        /// </summary>
        public string ConnectionString
        {
            get
            {
                // Falls back to LORVIRO.DAL.Utils.ConnectionString the first time the field is
                // empty and stores that value, so later reads skip the lookup. If the fallback is
                // empty too, the check simply runs again on the next read.
                if ((string.IsNullOrEmpty(connectionString)))
                {
                    connectionString = LORVIRO.DAL.Utils.ConnectionString;
                }
                return connectionString;
            }
        }

      
        /// <summary>
        /// 提供者
        /// </summary>
        public DbProviderFactory Provider
        {
            get
            {
                // Every call returns the shared OleDbFactory.Instance, so all connections,
                // commands and parameters in these methods are OLE DB ones.
                return System.Data.OleDb.OleDbFactory.Instance;
            }
        }
        #endregion

        #region AttSettings 设置实现

        /// <summary>
        /// 加载系统设置
        /// </summary>
        /// <returns></returns>
        public override StringDictionary LoadSettings()
        {        
            // Reads every Item and ItemValue pair into a StringDictionary, with a NULL ItemValue
            // becoming an empty string; Item itself is read without a NULL check.
            StringDictionary settings = new StringDictionary();

            using (DbConnection dbConn = Provider.CreateConnection())
            {
                dbConn.ConnectionString = ConnectionString;

                using (DbCommand dbCmd = dbConn.CreateCommand())
                {
                    string cmdText = "SELECT [Item], [ItemValue] FROM lorviro_SysSettings";

                    dbCmd.CommandText = cmdText;
                    dbCmd.CommandType = CommandType.Text;

                    dbConn.Open();
                    using (DbDataReader dbReader = dbCmd.ExecuteReader())
                    {
                        while (dbReader.Read())
                        {
                            string name = dbReader.GetString(0);
                            string value = dbReader.IsDBNull(1) ? string.Empty : dbReader.GetString(1);

                            // StringDictionary stores keys in lowercase and Add throws
                            // ArgumentException on a duplicate key, so two Item values that differ
                            // only in case make the whole load fail.
                            settings.Add(name, value);//键不能重复
                        }
                    }
                }
            }
            
            return settings;
        }

        /// <summary>
        /// 保存系统设置
        /// </summary>
        /// <param name="settings"></param>
        public override void SaveSettings(StringDictionary settings)
        {
            // Replaces all settings: the table is emptied, then each key is inserted with its
            // value. An empty dictionary leaves the table empty.
            if (settings == null) throw new ArgumentNullException("settings");
            //先删除所有设置
            using (DbConnection dbConn = Provider.CreateConnection())
            {
                dbConn.ConnectionString = ConnectionString;
                dbConn.Open();

                using (DbCommand dbCmd = dbConn.CreateCommand())
                {
                    //清空设置
                    string cmdText = "DELETE FROM lorviro_SysSettings";

                    dbCmd.CommandText = cmdText;
                    dbCmd.CommandType = CommandType.Text;

                    // The delete and the inserts run as separate statements with no transaction in
                    // this method, so if an insert throws, the table keeps only the rows inserted
                    // before it.
                    dbCmd.ExecuteNonQuery();

                    //重新插入所有的设置
                    foreach (string name in settings.Keys)
                    {
                        // Keys come from the StringDictionary, which holds them in lowercase, so
                        // an item loaded as MixedCase is written back as mixedcase.
                        cmdText = "INSERT INTO lorviro_SysSettings (Item, ItemValue) VALUES (@name, @value)";
                        dbCmd.CommandText = cmdText;
                        dbCmd.Parameters.Clear();

                        // @name is added before @value to match the column order Item, ItemValue.
                        DbParameter param = Provider.CreateParameter();
                        param.ParameterName = "@name";
                        param.Value = name;
                        dbCmd.Parameters.Add(param);

                        DbParameter param1 = Provider.CreateParameter();
                        param1.ParameterName = "@value";
                        param1.Value = settings[name];
                        dbCmd.Parameters.Add(param1);

                        dbCmd.ExecuteNonQuery();
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Loads users joined with their lorviro_UserEx row on UID, ordered by DeptId and then PIN.
        /// The inner join leaves out any user that has no matching UserEx row.
        /// </summary>
        public override List<User> GetAllUser()
        {
            List<User> users = new List<User>();

            using (DbConnection dbConn = Provider.CreateConnection())
            {
                dbConn.ConnectionString = ConnectionString;

                using (DbCommand dbCmd = dbConn.CreateCommand())
                {
                    //这些表前面都要加上ras_Users表占用了主要表，辅助表ras_UserEx
                    string cmdText = "SELECT u.[UID], u.[DIN], [PIN], [UserName], [Sex], [Password], [PasswordQuestion], [PasswordAnswer], [IsApproved], [IsLockedOut], " +
                        " [CreateDate], [LastLoginDate], [Comment], [DeptId], [AttId], [RuleId], [Email], [Birthday], [Title], [RegisterDate], [IDNumber], " +
                        " [HomeAddress], [PhoneNumber], [WeekendId], [LastUpdatedDate], [AttType], [AccessControl], [ValidityPeriod], [UseUserGroupACTZ], " +
                        " [UseUserGroupVM], [Department], [AccessTimeZone], [ValidDate], [InvalidDate], [UserGroup] FROM "+
                        "(lorviro_Users u inner join lorviro_UserEx e On u.UID=e.UID)  Order By DeptId, u.PIN";

                    dbCmd.CommandText = cmdText;
                    dbCmd.CommandType = CommandType.Text;

                    dbConn.Open();
                    using (DbDataReader dbReader = dbCmd.ExecuteReader())
                    {
                        while (dbReader.Read())
                        {
                            // The mapping of the 35 selected columns is left to
                            // ProviderHelp.GetUser, which receives the reader positioned on the
                            // current row.
                            User user = ProviderHelp.GetUser(dbReader);

                            users.Add(user);
                        }
                    }
                }
            }

            return users;
        }

        /// <summary>
        /// Counts lorviro_Users rows whose IsLockedOut equals isLockOut, narrowed by the department
        /// condition that Utils.GetDeptCondition builds from deptId.
        /// </summary>
        public override int GetUserCount(string deptId, bool isLockOut)
        {
            string whereStr = Utils.GetDeptCondition(deptId);

            int count = 0;

            using (DbConnection dbConn = Provider.CreateConnection())
            {
                dbConn.ConnectionString = ConnectionString;

                using (DbCommand dbCmd = dbConn.CreateCommand())
                {
                    // isLockOut is written as the .NET text True or False, which Access SQL reads
                    // as its Boolean constants. whereStr is appended with no separator, so any
                    // text it returns has to start with its own space and connector.
                    string cmdText = "SELECT COUNT(UID) AS uid FROM lorviro_Users WHERE IsLockedOut = " + isLockOut.ToString() + whereStr;

                    dbCmd.CommandText = cmdText;
                    dbCmd.CommandType = CommandType.Text;

                    dbConn.Open();
                    using (DbDataReader dbReader = dbCmd.ExecuteReader())
                    {
                        // COUNT yields a single row, so the loop runs once, and count stays zero
                        // only if no row is read.
                        while (dbReader.Read())
                        {
                            count = dbReader.GetInt32(0);
                        }
                    }
                }
            }

            return count;
        }

    }//eof AccessAttProvider class
}//eof LORVIRO.Providers namespace
