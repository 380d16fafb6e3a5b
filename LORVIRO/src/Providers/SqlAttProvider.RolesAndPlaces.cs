/*
 * Stores and loads images, logs, log types, pass times, places, resources, roles and role-resource
 * links in SQL tables prefixed lorviro_. Each method makes its own connection through the Provider
 * factory, runs plain-text parameterized commands and disposes everything when it returns, so no
 * connection or command is shared between calls. Readers map columns by ordinal into new entity
 * objects, turning NULL text into an empty string only where the code checks IsDBNull. Save
 * methods delete the existing row by key unless the entity is new, then insert it again on the
 * same command after clearing its parameters. Dates are sent as strings built with DateTimeFormat.
 */
using System;

using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using System.Collections.Generic;

using LORVIRO.Entity;

namespace LORVIRO.Providers
{
  public partial class SqlAttProvider : AttProvider
  {
    #region Override Method

    /// <summary>
    /// Writes an image as a fresh row with the object's own ID, so the same ID survives a save.
    /// </summary>
    public override void SaveImageBin(ImageBin imageBin)
    {
      if (imageBin == null) throw new ArgumentNullException("imageBin");
      using (DbConnection conn = Provider.CreateConnection())
      {
        conn.ConnectionString = ConnectionString;
        using (DbCommand cmd = conn.CreateCommand())
        {
          string strSql;
          // The delete statement is prepared first so that paraId can be built once and reused by
          // the insert.
          strSql = @"Delete FROM lorviro_ImageBin where [ID]=@ID ";
          cmd.CommandText = strSql;
          cmd.CommandType = CommandType.Text;
          conn.Open();

          DbParameter paraId = Provider.CreateParameter();

          paraId.ParameterName = "@ID";
          paraId.Value = imageBin.ID;
          cmd.Parameters.Add(paraId);

          // A new image has no earlier row, so the delete is skipped; for an existing one,
          // removing the old row first lets the insert reuse the same ID.
          if (!imageBin.IsNew)
          {
            cmd.ExecuteNonQuery();
          }

          // Every column, including the key, is written explicitly, so the row is a full
          // replacement of whatever was deleted.
          strSql = @"insert into lorviro_ImageBin 
						([ID], [ImageData], [ImageName], [ImageType], [ImageLength], [CreateDate], [LastUpdatedUID], [LastUpdatedDate]) 
						VALUES
						(@ID, @ImageData, @ImageName, @ImageType, @ImageLength, @CreateDate, @LastUpdatedUID, @LastUpdatedDate)";
          cmd.CommandText = strSql;
          // Clearing removes the delete's parameters; the same @ID parameter object is then added
          // back, keeping the value set above.
          cmd.Parameters.Clear();
          cmd.Parameters.Add(paraId);

          DbParameter paraImageData = Provider.CreateParameter();

          paraImageData.ParameterName = "@ImageData";
          // DbType is set only for the image bytes; the other parameters take a type inferred from
          // their values.
          paraImageData.DbType = DbType.Binary;
          paraImageData.Value = imageBin.Data;
          cmd.Parameters.Add(paraImageData);

          DbParameter paraImageName = Provider.CreateParameter();

          paraImageName.ParameterName = "@ImageName";
          paraImageName.Value = imageBin.Name;
          cmd.Parameters.Add(paraImageName);

          DbParameter paraImageType = Provider.CreateParameter();

          paraImageType.ParameterName = "@ImageType";
          paraImageType.Value = imageBin.Type;
          cmd.Parameters.Add(paraImageType);

          DbParameter paraImageLength = Provider.CreateParameter();

          paraImageLength.ParameterName = "@ImageLength";
          paraImageLength.Value = imageBin.Length;
          cmd.Parameters.Add(paraImageLength);

          DbParameter paraCreateDate = Provider.CreateParameter();

          paraCreateDate.ParameterName = "@CreateDate";
          // An unset CreateDate (DateTime.MinValue) is replaced with the current local time, and
          // the new value is written back to the caller's object as well as to the row.
          if (imageBin.CreateDate == DateTime.MinValue) imageBin.CreateDate = DateTime.Now;
          // The date is sent as text in DateTimeFormat rather than as a DateTime value.
          paraCreateDate.Value = imageBin.CreateDate.ToString(DateTimeFormat);
          cmd.Parameters.Add(paraCreateDate);

          DbParameter paraLastUpdatedUID = Provider.CreateParameter();

          paraLastUpdatedUID.ParameterName = "@LastUpdatedUID";
          paraLastUpdatedUID.Value = imageBin.LastUpdatedUID;
          cmd.Parameters.Add(paraLastUpdatedUID);

          DbParameter paraLastUpdatedDate = Provider.CreateParameter();
          paraLastUpdatedDate.ParameterName = "@LastUpdatedDate";
          // Unlike CreateDate, LastUpdatedDate gets no default here; MinValue is formatted and
          // stored as it is.
          paraLastUpdatedDate.Value = imageBin.LastUpdatedDate.ToString(DateTimeFormat);
          cmd.Parameters.Add(paraLastUpdatedDate);

          cmd.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Deletes the image row whose ID matches; when none matches the statement affects no rows and
    /// no error is raised.
    /// </summary>
    public override void DelImageBin(ImageBin imageBin)
    {
      if (imageBin == null) throw new ArgumentNullException("imageBin");
      using (DbConnection conn = Provider.CreateConnection())
      {
        conn.ConnectionString = ConnectionString;
        using (DbCommand cmd = conn.CreateCommand())
        {
          string strSql = "Delete from lorviro_ImageBin where [ID]=@ID";
          cmd.CommandText = strSql;
          cmd.CommandType = CommandType.Text;
          conn.Open();

          DbParameter paraId = Provider.CreateParameter();
          paraId.ParameterName = "@ID";
          paraId.Value = imageBin.ID;
          cmd.Parameters.Add(paraId);

          cmd.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Reads every log row, unfiltered and in no set order, into Log objects.
    /// </summary>
    public override List<Log> GetAllLog()
    {
      List<Log> logs = new List<Log>();
      using (DbConnection conn = Provider.CreateConnection())
      {
        conn.ConnectionString = ConnectionString;
        using (DbCommand cmd = conn.CreateCommand())
        {
          string strSql = "SELECT [ID], [LogTypeId], [LogDate], [OperateUID], [LogContent], [OperateResult] FROM lorviro_Log";
          cmd.CommandText = strSql;
          cmd.CommandType = CommandType.Text;

          conn.Open();
          using (DbDataReader reader = cmd.ExecuteReader())
          {
            while (reader.Read())
            {
              // None of these columns is checked with IsDBNull, so a NULL in any of them makes the
              // typed getter throw and ends the read.
              int id = reader.GetInt32(0);
              string typeId = reader.GetString(1);
              DateTime logDates = reader.GetDateTime(2);
              int userID = reader.GetInt32(3);
              string content = reader.GetString(4);
              bool operationResult = reader.GetBoolean(5);

              Log log = new Log();
              log.ID = id;
              log.TypeId = typeId;
              log.LogDates = logDates;
              log.Contents = content;
              log.UID = userID;
              log.OperateResult = operationResult;
              logs.Add(log);
            }
          }

        }
        // The list is returned from inside the using block; the connection is still disposed on
        // the way out.
        return logs;
      }
    }

    /// <summary>
    /// Returns logs between fromDate and toDate inclusive, sorted by LogDate, limited to the given
    /// type ids when kind is not empty. A null kind fails at the Contains call.
    /// </summary>
    public override List<Log> GetLogOfKind(string kind, DateTime fromDate, DateTime toDate)
    {
      List<Log> logs = new List<Log>();
      string s = string.Empty;
      List<string> kinds = new List<string>();
      // Each comma-separated part becomes its own numbered parameter. For "A,B" the fragment is
      // "([LogTypeId]= @Kind0 OR [LogTypeId]= @Kind1) And ", which the date condition then
      // completes. Parts are not trimmed, so "A, B" looks for " B" with its leading space.
      if (kind.Contains(","))
      {
        // A trailing comma gives an empty last part, so "A," also matches rows whose LogTypeId is
        // the empty string.
        string[] ss = kind.Split(',');
        for (int i = 0; i < ss.Length; i++)
        {
          s += (i == 0 ? "(" : "") + "[LogTypeId]= @Kind" + i + (i == ss.Length - 1 ? ") And " : " OR ");
          kinds.Add(ss[i]);
        }
      }
      else
      {
        // An empty kind leaves s empty, so only the date range filters the rows.
        if (kind != string.Empty)
        {
          // A single kind, e.g. "ERR", gives "[LogTypeId]=@Kind0 AND " with one parameter holding
          // "ERR".
          s = "[LogTypeId]=@Kind0 AND ";
          kinds.Add(kind);
        }
      }
      using (DbConnection conn = Provider.CreateConnection())
      {
        conn.ConnectionString = ConnectionString;
        using (DbCommand cmd = conn.CreateCommand())
        {
          // s always ends with "And " or is empty, so the date condition can be appended directly;
          // for "ERR" the WHERE reads "([LogTypeId]=@Kind0 AND  [LogDate] >= @FromDate And
          // [LogDate]<=@ToDate )".
          string strSql = @"SELECT [ID], [LogTypeId], [LogDate], [OperateUID], [LogContent], [OperateResult] FROM lorviro_Log  WHERE (" + s + " [LogDate] >= @FromDate And [LogDate]<=@ToDate ) order by [LogDate]";
          cmd.CommandText = strSql;
          cmd.CommandType = CommandType.Text;
          conn.Open();
          DbParameter paramFromDate = Provider.CreateParameter();
          paramFromDate.ParameterName = "@FromDate";
          // Both bounds go out as text in DateTimeFormat, the same form the save methods use when
          // writing LogDate.
          paramFromDate.Value = fromDate.ToString(DateTimeFormat);
          cmd.Parameters.Add(paramFromDate);
          DbParameter paramToDate = Provider.CreateParameter();
          paramToDate.ParameterName = "@ToDate";
          paramToDate.Value = toDate.ToString(DateTimeFormat);
          cmd.Parameters.Add(paramToDate);
          // Names are built with the same index i used for the SQL text, so @Kind0..@KindN line up
          // with the placeholders; kinds is empty when kind was empty.
          for (int i = 0; i < kinds.Count; i++)
          {
            DbParameter paramKind = Provider.CreateParameter();
            paramKind.ParameterName = "@Kind" + i;
            paramKind.Value = kinds[i];
            cmd.Parameters.Add(paramKind);
          }
          // As in GetAllLog, a NULL in any selected column makes its typed getter throw.
          using (DbDataReader reader = cmd.ExecuteReader())
          {
            while (reader.Read())
            {
              Log log = new Log();
              log.ID = reader.GetInt32(0);
              log.TypeId = reader.GetString(1);
              log.LogDates = reader.GetDateTime(2);
              log.UID = reader.GetInt32(3);
              log.Contents = reader.GetString(4);
              log.OperateResult = reader.GetBoolean(5);
              logs.Add(log);
            }
          }
        }
      }
      return logs;
    }

    /// <summary>
    /// Stores a log by deleting its old row when it is not new and inserting a new one. The insert
    /// omits ID, so the stored row does not take log.ID, and log.ID is not changed here.
    /// </summary>
    public override void SaveLog(Log log)
    {
      if (log == null) throw new ArgumentNullException("log");
      using (DbConnection conn = Provider.CreateConnection())
      {
        conn.ConnectionString = ConnectionString;
        conn.Open();
        using (DbCommand cmd = conn.CreateCommand())
        {
          string strSql;
          strSql = @"DELETE FROM lorviro_Log Where ID=@ID";
          cmd.CommandText = strSql;
          cmd.CommandType = CommandType.Text;
          DbParameter paraID = Provider.CreateParameter();
          paraID.ParameterName = "@ID";
          paraID.Value = log.ID;
          cmd.Parameters.Add(paraID);
          // Only an existing log has a row to remove; a new one skips straight to the insert.
          if (!log.IsNew)
          {
            cmd.ExecuteNonQuery();
          }

          // ID is left out of the column list, so the database gives the new row its key.
          strSql = "INSERT INTO lorviro_Log (LogTypeId, LogDate, OperateUID, LogContent, OperateResult) " +
              " VALUES (@LogTypeId, @LogDate, @OperateUID, @LogContent, @OperateResult)";
          cmd.CommandText = strSql;
          // The @ID parameter is dropped and not re-added, because the insert has no @ID
          // placeholder.
          cmd.Parameters.Clear();

          DbParameter paraLogTypeId = Provider.CreateParameter();
          paraLogTypeId.ParameterName = "@LogTypeId";
          paraLogTypeId.Value = log.TypeId;
          cmd.Parameters.Add(paraLogTypeId);

          DbParameter paraLogDate = Provider.CreateParameter();
          paraLogDate.ParameterName = "@LogDate";
          // The log date is stored as text in DateTimeFormat, matching the form GetLogOfKind sends
          // for its range bounds.
          paraLogDate.Value = log.LogDates.ToString(DateTimeFormat);
          cmd.Parameters.Add(paraLogDate);

          DbParameter paraOperateUID = Provider.CreateParameter();
          paraOperateUID.ParameterName = "@OperateUID";
          paraOperateUID.Value = log.UID;
          cmd.Parameters.Add(paraOperateUID);

          DbParameter paraLogContent = Provider.CreateParameter();
          paraLogContent.ParameterName = "@LogContent";
          paraLogContent.Value = log.Contents;
          cmd.Parameters.Add(paraLogContent);

          DbParameter paraOperateResult = Provider.CreateParameter();
          paraOperateResult.ParameterName = "@OperateResult";
          paraOperateResult.Value = log.OperateResult;
          cmd.Parameters.Add(paraOperateResult);

          cmd.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Removes the log row with log.ID; a missing row is not reported.
    /// </summary>
    public override void DelLog(Log log)
    {
      if (log == null) throw new ArgumentNullException("log");
      using (DbConnection conn = Provider.CreateConnection())
      {
        conn.ConnectionString = ConnectionString;
        conn.Open();
        using (DbCommand cmd = conn.CreateCommand())
        {
          string strSql;
          strSql = @"DELETE FROM lorviro_Log Where ID=@ID";
          cmd.CommandText = strSql;
          cmd.CommandType = CommandType.Text;
          DbParameter paraID = Provider.CreateParameter();
          paraID.ParameterName = "@ID";
          paraID.Value = log.ID;
          cmd.Parameters.Add(paraID);
          cmd.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Loads all log types; TypeName may be NULL and becomes an empty string, but ID and TypeId
    /// must be present.
    /// </summary>
    public override List<LogType> GetAllLogType()
    {
      List<LogType> logTypes = new List<LogType>();
      using (DbConnection conn = Provider.CreateConnection())
      {
        conn.ConnectionString = ConnectionString;
        using (DbCommand cmd = conn.CreateCommand())
        {
          string strSql = "SELECT [ID], [TypeId], [TypeName] FROM lorviro_LogType";
          cmd.CommandText = strSql;
          cmd.CommandType = CommandType.Text;

          conn.Open();
          using (DbDataReader reader = cmd.ExecuteReader())
          {
            while (reader.Read())
            {
              int id = reader.GetInt32(0);
              string typeId = reader.GetString(1);
              string typeName = reader.IsDBNull(2) ? string.Empty : reader.GetString(2);

              LogType logType = new LogType();
              logType.ID = id;
              logType.TypeId = typeId;
              logType.Name = typeName;
              logTypes.Add(logType);
            }
          }

        }
        return logTypes;
      }
    }

    /// <summary>
    /// Saves a log type by delete-then-insert; as with logs, the insert leaves out ID, so the row's
    /// key does not come from logType.ID.
    /// </summary>
    public override void SaveLogType(LogType logType)
    {
      if (logType == null) throw new ArgumentNullException("logType");
      using (DbConnection conn = Provider.CreateConnection())
      {
        conn.ConnectionString = ConnectionString;
        conn.Open();
        using (DbCommand cmd = conn.CreateCommand())
        {
          string strSql;
          strSql = @"DELETE FROM lorviro_LogType Where ID=@ID";
          cmd.CommandText = strSql;
          cmd.CommandType = CommandType.Text;
          DbParameter paraID = Provider.CreateParameter();
          paraID.ParameterName = "@ID";
          paraID.Value = logType.ID;
          cmd.Parameters.Add(paraID);
          // Deleting only for a non-new log type keeps a fresh one from touching any row that
          // shares its default ID.
          if (!logType.IsNew)
          {
            cmd.ExecuteNonQuery();
          }

          // After Clear only the two named parameters remain, matching the two placeholders.
          strSql = "INSERT INTO lorviro_LogType (TypeId, TypeName) VALUES (@TypeId, @TypeName)";
          cmd.CommandText = strSql;
          cmd.Parameters.Clear();

          DbParameter paraTypeId = Provider.CreateParameter();
          paraTypeId.ParameterName = "@TypeId";
          paraTypeId.Value = logType.TypeId;
          cmd.Parameters.Add(paraTypeId);

          DbParameter paraTypeName = Provider.CreateParameter();
          paraTypeName.ParameterName = "@TypeName";
          paraTypeName.Value = logType.Name;
          cmd.Parameters.Add(paraTypeName);

          cmd.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Deletes the log type by ID without touching lorviro_Log rows that refer to its TypeId.
    /// </summary>
    public override void DelLogType(LogType logType)
    {
      if (logType == null) throw new ArgumentNullException("logType");
      using (DbConnection conn = Provider.CreateConnection())
      {
        conn.ConnectionString = ConnectionString;
        conn.Open();
        using (DbCommand cmd = conn.CreateCommand())
        {
          string strSql;
          strSql = @"DELETE FROM lorviro_LogType Where ID=@ID";
          cmd.CommandText = strSql;
          cmd.CommandType = CommandType.Text;
          DbParameter paraID = Provider.CreateParameter();
          paraID.ParameterName = "@ID";
          paraID.Value = logType.ID;
          cmd.Parameters.Add(paraID);
          cmd.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Loads all pass times ordered by ID; ItemName and Remark may be NULL, the times may not.
    /// </summary>
    public override List<PassTime> GetAllPassTime()
    {
      List<PassTime> passTimes = new List<PassTime>();
      using (DbConnection conn = Provider.CreateConnection())
      {
        conn.ConnectionString = connectionString;
        using (DbCommand cmd = conn.CreateCommand())
        {
          string strSql = @"SELECT [ID], [DN], [ItemName], [StartTime], [EndTime], [Remark] FROM lorviro_PassTime Order By ID";
          cmd.CommandText = strSql;
          cmd.CommandType = CommandType.Text;
          conn.Open();
          using (DbDataReader reader = cmd.ExecuteReader())
          {
            while (reader.Read())
            {
              // ID and DN are read through their text form and parsed as base 10, so a column
              // whose text is a plain integer such as "42" works whatever its SQL numeric type,
              // while text like "42.0" makes the parse throw a FormatException.
              int id = Convert.ToInt32(reader.GetValue(0).ToString(), 10);
              int dn = Convert.ToInt32(reader.GetValue(1).ToString(), 10);
              string itemName = reader.IsDBNull(2) ? string.Empty : reader.GetString(2);
              DateTime startTime = reader.GetDateTime(3);
              DateTime endTime = reader.GetDateTime(4);
              string remark = reader.IsDBNull(5) ? string.Empty : reader.GetString(5);

              PassTime passTime = new PassTime();
              passTime.ID = id;
              passTime.DN = dn;
              passTime.ItemName = itemName;
              passTime.StartTime = startTime;
              passTime.EndTime = endTime;
              passTime.Remark = remark;
              passTimes.Add(passTime);
            }
          }

        }
      }
      return passTimes;
    }

    /// <summary>
    /// Saves a pass time keyed by the pair ID and DN, both of which are written back explicitly on
    /// insert.
    /// </summary>
    public override void SavePassTime(PassTime passTime)
    {
      if (passTime == null) throw new ArgumentNullException("passTime");
      using (DbConnection conn = Provider.CreateConnection())
      {
        conn.ConnectionString = connectionString;
        conn.Open();
        using (DbCommand cmd = conn.CreateCommand())
        {
          string strSql;
          // The delete matches on ID and DN together, so a row with the same ID but another DN is
          // left alone.
          strSql = @"DELETE FROM lorviro_PassTime where [ID]=@ID AND [DN]=@DN";
          cmd.CommandText = strSql;
          cmd.CommandType = CommandType.Text;


          DbParameter paraID = Provider.CreateParameter();
          paraID.ParameterName = "@ID";
          paraID.Value = passTime.ID;
          cmd.Parameters.Add(paraID);

          DbParameter paraDN = Provider.CreateParameter();
          paraDN.ParameterName = "@DN";
          paraDN.Value = passTime.DN;
          cmd.Parameters.Add(paraDN);

          // A new pass time has no row yet, so only the insert runs.
          if (!passTime.IsNew)
          {
            cmd.ExecuteNonQuery();
          }

          strSql = @"INSERT INTO lorviro_PassTime([ID], [DN], [ItemName], [StartTime], [EndTime], [Remark])VALUES(@ID, @DN, @ItemName, @StartTime, @EndTime, @Remark)";
          cmd.CommandText = strSql;
          // Both key parameters are kept by re-adding the same objects after Clear, so their
          // values need not be set twice.
          cmd.Parameters.Clear();
          cmd.Parameters.Add(paraID);
          cmd.Parameters.Add(paraDN);


          DbParameter paraItemName = Provider.CreateParameter();
          paraItemName.ParameterName = "@ItemName";
          paraItemName.Value = passTime.ItemName;
          cmd.Parameters.Add(paraItemName);

          DbParameter paraStartTime = Provider.CreateParameter();
          paraStartTime.ParameterName = "@StartTime";
          // Start and end times are written as text in DateTimeFormat; no check is made that
          // StartTime comes before EndTime.
          paraStartTime.Value = passTime.StartTime.ToString(DateTimeFormat);
          cmd.Parameters.Add(paraStartTime);

          DbParameter paraEndTime = Provider.CreateParameter();
          paraEndTime.ParameterName = "@EndTime";
          paraEndTime.Value = passTime.EndTime.ToString(DateTimeFormat);
          cmd.Parameters.Add(paraEndTime);

          DbParameter paraRemark = Provider.CreateParameter();
          paraRemark.ParameterName = "@Remark";
          paraRemark.Value = passTime.Remark;
          cmd.Parameters.Add(paraRemark);

          cmd.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Deletes the one pass time whose ID and DN both match.
    /// </summary>
    public override void DelPassTime(PassTime passTime)
    {
      if (passTime == null) throw new ArgumentNullException("passTime");
      using (DbConnection conn = Provider.CreateConnection())
      {
        conn.ConnectionString = connectionString;
        using (DbCommand cmd = conn.CreateCommand())
        {
          string strSql;
          strSql = @"DELETE FROM lorviro_PassTime where [ID]=@ID AND [DN]=@DN";
          cmd.CommandText = strSql;
          cmd.CommandType = CommandType.Text;
          conn.Open();
          DbParameter paraID = Provider.CreateParameter();
          paraID.ParameterName = "@ID";
          paraID.Value = passTime.ID;
          cmd.Parameters.Add(paraID);

          DbParameter paraDN = Provider.CreateParameter();
          paraDN.ParameterName = "@DN";
          paraDN.Value = passTime.DN;
          cmd.Parameters.Add(paraDN);

          cmd.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Loads all places ordered by the text key PlaceId; DeptId and Remark may be NULL, while the
    /// name, update date and user id must be present.
    /// </summary>
    public override List<Place> GetAllPlace()
    {
      List<Place> places = new List<Place>();
      using (DbConnection conn = Provider.CreateConnection())
      {
        conn.ConnectionString = ConnectionString;
        using (DbCommand cmd = conn.CreateCommand())
        {
          string strSql = @"SELECT [PlaceId], [PlaceName], [DeptId], [LastUpdatedDate], [LastUpdatedUID], [Remark] FROM lorviro_Place Order By [PlaceId]";
          cmd.CommandText = strSql;
          cmd.CommandType = CommandType.Text;
          conn.Open();
          using (DbDataReader reader = cmd.ExecuteReader())
          {
            while (reader.Read())
            {
              // PlaceId is read as a string, so places are keyed by text, unlike most other
              // entities here.
              string id = reader.GetString(0);
              string name = reader.GetString(1);
              string deptId = reader.IsDBNull(2) ? string.Empty : reader.GetString(2);
              DateTime lupd = reader.GetDateTime(3);
              int luid = reader.GetInt32(4);
              string remark = reader.IsDBNull(5) ? string.Empty : reader.GetString(5);
              Place place = new Place();
              place.ID = id;
              place.Name = name;
              place.DeptId = deptId;
              place.LastUpdatedDate = lupd;
              place.LastUpdatedUID = luid;
              place.Remark = remark;
              places.Add(place);
            }
          }

        }
      }
      return places;
    }

    /// <summary>
    /// Saves a place by delete-then-insert, writing PlaceId itself so the key stays the same across
    /// saves.
    /// </summary>
    public override void SavePlace(Place place)
    {
      if (place == null) throw new ArgumentNullException("place");
      using (DbConnection conn = Provider.CreateConnection())
      {
        conn.ConnectionString = ConnectionString;
        conn.Open();
        using (DbCommand cmd = conn.CreateCommand())
        {
          string strSql;
          strSql = @"DELETE FROM lorviro_Place Where PlaceId=@PlaceId";
          cmd.CommandText = strSql;
          cmd.CommandType = CommandType.Text;
          // This parameter holds the place key despite its name and is reused for both statements.
          DbParameter paraContent = Provider.CreateParameter();
          paraContent.ParameterName = "@PlaceId";
          paraContent.Value = place.ID;
          cmd.Parameters.Add(paraContent);
          // Only a place already stored is deleted before the insert.
          if (!place.IsNew)
          {
            cmd.ExecuteNonQuery();
          }

          strSql = @"INSERT INTO lorviro_Place ([PlaceId], [PlaceName], [DeptId], [LastUpdatedDate], [LastUpdatedUID], [Remark]) VALUES (@PlaceId, @PlaceName, @DeptId, @LastUpdatedDate, @LastUpdatedUID, @Remark)";
          cmd.CommandText = strSql;
          // Re-adding the key parameter after Clear carries the same PlaceId into the insert.
          cmd.Parameters.Clear();
          cmd.Parameters.Add(paraContent);

          DbParameter paraPlaceName = Provider.CreateParameter();
          paraPlaceName.ParameterName = "@PlaceName";
          paraPlaceName.Value = place.Name;
          cmd.Parameters.Add(paraPlaceName);

          DbParameter paraDeptId = Provider.CreateParameter();
          paraDeptId.ParameterName = "@DeptId";
          paraDeptId.Value = place.DeptId;
          cmd.Parameters.Add(paraDeptId);

          DbParameter paraLUPD = Provider.CreateParameter();
          paraLUPD.ParameterName = "@LastUpdatedDate";
          // LastUpdatedDate is taken from the object as given and formatted; nothing here sets it
          // to the current time.
          paraLUPD.Value = place.LastUpdatedDate.ToString(DateTimeFormat);
          cmd.Parameters.Add(paraLUPD);

          DbParameter paraLUID = Provider.CreateParameter();
          paraLUID.ParameterName = "@LastUpdatedUID";
          paraLUID.Value = place.LastUpdatedUID;
          cmd.Parameters.Add(paraLUID);

          DbParameter paraRemark = Provider.CreateParameter();
          paraRemark.ParameterName = "@Remark";
          paraRemark.Value = place.Remark;
          cmd.Parameters.Add(paraRemark);

          cmd.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Deletes the place row by PlaceId and nothing else.
    /// </summary>
    public override void DelPlace(Place place)
    {
      if (place == null) throw new ArgumentNullException("place");
      using (DbConnection conn = Provider.CreateConnection())
      {
        conn.ConnectionString = ConnectionString;
        conn.Open();
        using (DbCommand cmd = conn.CreateCommand())
        {
          string strSql;
          strSql = @"DELETE FROM lorviro_Place Where PlaceId=@PlaceId";
          cmd.CommandText = strSql;
          cmd.CommandType = CommandType.Text;
          DbParameter paraContent = Provider.CreateParameter();
          paraContent.ParameterName = "@PlaceId";
          paraContent.Value = place.ID;
          cmd.Parameters.Add(paraContent);
          cmd.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Loads all resources ordered by TypeId; only ResourceId must be non-NULL.
    /// </summary>
    public override List<Resource> GetAllResources()
    {
      List<Resource> resources = new List<Resource>();
      using (DbConnection conn = Provider.CreateConnection())
      {
        conn.ConnectionString = ConnectionString;
        using (DbCommand cmd = conn.CreateCommand())
        {
          string strSql = @"SELECT [ResourceId], [TypeId], [ResourceName], [Remark] FROM lorviro_Resources Order By TypeId";
          cmd.CommandText = strSql;
          cmd.CommandType = CommandType.Text;
          conn.Open();
          using (DbDataReader reader = cmd.ExecuteReader())
          {
            while (reader.Read())
            {
              int id = reader.GetInt32(0);
              string typeId = reader.IsDBNull(1) ? string.Empty : reader.GetString(1);
              string name = reader.IsDBNull(2) ? string.Empty : reader.GetString(2);
              string remark = reader.IsDBNull(3) ? string.Empty : reader.GetString(3);
              Resource resource = new Resource();
              resource.ResourceId = id;
              resource.TypeId = typeId;
              resource.ResourceName = name;
              resource.Remark = remark;
              resources.Add(resource);
            }
          }

        }
      }
      return resources;
    }

    /// <summary>
    /// Saves a resource by delete-then-insert; the insert omits ResourceId, so the stored row's key
    /// does not come from resource.ResourceId and the object is not updated with a new one.
    /// </summary>
    public override void SaveResources(Resource resource)
    {
      if (resource == null) throw new ArgumentNullException("resource");
      using (DbConnection conn = Provider.CreateConnection())
      {
        conn.ConnectionString = ConnectionString;
        conn.Open();
        using (DbCommand cmd = conn.CreateCommand())
        {
          string strSql;
          strSql = @"DELETE FROM lorviro_Resources Where ResourceId=@ResourceId";
          cmd.CommandText = strSql;
          cmd.CommandType = CommandType.Text;
          DbParameter paraId = Provider.CreateParameter();
          paraId.ParameterName = "@ResourceId";
          paraId.Value = resource.ResourceId;
          cmd.Parameters.Add(paraId);
          // Existing resources lose their old row before the insert; new ones skip the delete.
          if (!resource.IsNew)
          {
            cmd.ExecuteNonQuery();
          }

          strSql = @"INSERT INTO lorviro_Resources (TypeId, ResourceName, Remark) VALUES (@TypeId, @ResourceName, @Remark)";
          cmd.CommandText = strSql;
          cmd.Parameters.Clear();

          // Three parameters are added after Clear, matching the insert's three placeholders in
          // name.
          DbParameter paraTypeId = Provider.CreateParameter();
          paraTypeId.ParameterName = "@TypeId";
          paraTypeId.Value = resource.TypeId;
          cmd.Parameters.Add(paraTypeId);
          DbParameter paraRemark = Provider.CreateParameter();
          paraRemark.ParameterName = "@ResourceName";
          paraRemark.Value = resource.ResourceName;
          cmd.Parameters.Add(paraRemark);

          DbParameter paraName = Provider.CreateParameter();
          paraName.ParameterName = "@Remark";
          paraName.Value = resource.Remark;
          cmd.Parameters.Add(paraName);

          cmd.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Deletes the resource by ResourceId; rows in lorviro_RoleResources that point to it are not
    /// removed here.
    /// </summary>
    public override void DelResources(Resource resource)
    {
      if (resource == null) throw new ArgumentNullException("resource");
      using (DbConnection conn = Provider.CreateConnection())
      {
        conn.ConnectionString = ConnectionString;
        conn.Open();
        using (DbCommand cmd = conn.CreateCommand())
        {
          string strSql;
          strSql = @"DELETE FROM lorviro_Resources Where ResourceId=@ResourceId";
          cmd.CommandText = strSql;
          cmd.CommandType = CommandType.Text;
          DbParameter paraTypeCode = Provider.CreateParameter();
          paraTypeCode.ParameterName = "@ResourceId";
          paraTypeCode.Value = resource.ResourceId;
          cmd.Parameters.Add(paraTypeCode);

          cmd.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Loads all roles in no set order; name and remark may be NULL.
    /// </summary>
    public override List<Role> GetAllRoles()
    {
      List<Role> roles = new List<Role>();
      using (DbConnection conn = Provider.CreateConnection())
      {
        conn.ConnectionString = ConnectionString;
        using (DbCommand cmd = conn.CreateCommand())
        {
          string strSql = @"SELECT [RoleId], [RoleName], [Remark] FROM lorviro_Roles ";
          cmd.CommandText = strSql;
          cmd.CommandType = CommandType.Text;
          conn.Open();
          using (DbDataReader reader = cmd.ExecuteReader())
          {
            while (reader.Read())
            {
              int id = reader.GetInt32(0);
              string name = reader.IsDBNull(1) ? string.Empty : reader.GetString(1);
              string remark = reader.IsDBNull(2) ? string.Empty : reader.GetString(2);
              Role role = new Role();
              role.RoleId = id;
              role.RoleName = name;
              role.Remark = remark;
              roles.Add(role);
            }
          }

        }
      }
      return roles;
    }

    /// <summary>
    /// Saves a role as a new row and then moves every link that used the old RoleId to the new one.
    /// Example: role 7 is deleted, the insert gets id 12, the lookup returns 12, both link tables
    /// change 7 to 12, and role.RoleId becomes 12.
    /// </summary>
    public override void SaveRole(Role role)
    {
      if (role == null) throw new ArgumentNullException("role");
      using (DbConnection conn = Provider.CreateConnection())
      {
        conn.ConnectionString = ConnectionString;
        conn.Open();
        using (DbCommand cmd = conn.CreateCommand())
        {
          string strSql;
          strSql = @"DELETE FROM lorviro_Roles Where RoleId=@RoleId";
          cmd.CommandText = strSql;
          cmd.CommandType = CommandType.Text;
          // paraId is created once and reused: first with the old id for the delete, later with
          // the new id for the link updates.
          DbParameter paraId = Provider.CreateParameter();
          paraId.ParameterName = "@RoleId";
          paraId.Value = role.RoleId;
          cmd.Parameters.Add(paraId);
          // For an existing role only its lorviro_Roles row is deleted; its links in
          // lorviro_UserRoles and lorviro_RoleResources are moved to the new id below.
          if (!role.IsNew)
          {
            strSql = @"DELETE FROM lorviro_Roles Where RoleId=@RoleId";
            cmd.CommandText = strSql;
            cmd.ExecuteNonQuery();
          }

          // RoleId is left out, so the inserted row gets its key from the database.
          strSql = @"INSERT INTO lorviro_Roles (RoleName, Remark) VALUES (@RoleName, @Remark)";
          cmd.CommandText = strSql;
          cmd.Parameters.Clear();

          DbParameter paraRoleName = Provider.CreateParameter();
          paraRoleName.ParameterName = "@RoleName";
          paraRoleName.Value = role.RoleName;
          cmd.Parameters.Add(paraRoleName);

          DbParameter paraRemark = Provider.CreateParameter();
          paraRemark.ParameterName = "@Remark";
          paraRemark.Value = role.Remark;
          cmd.Parameters.Add(paraRemark);

          cmd.ExecuteNonQuery();

          // The new id is found again by name, because the insert returns nothing. If several
          // rows share the name, the highest key is the one just inserted. With no match it
          // returns null, and Convert.ToInt32 turns that into 0.
          strSql = @"Select Max(roleId) from lorviro_Roles Where RoleName=@RoleName";
          cmd.CommandText = strSql;
          cmd.Parameters.Clear();
          // paraRoleName is reused so the lookup matches the name just inserted.
          cmd.Parameters.Add(paraRoleName);

          // The old id is kept before RoleId is overwritten, since it is what the link rows still
          // hold.
          int oldRoleId = role.RoleId;

          // The caller's role object is updated in place with the id found by the lookup.
          role.RoleId = Convert.ToInt32(cmd.ExecuteScalar());

          // For a new role the same updates still run with whatever RoleId it carried, for example
          // 0, so any link rows holding that id also move to the new id.
          strSql = @"Update lorviro_RoleResources Set RoleId=@RoleId Where RoleId=@OldRoleId";
          cmd.CommandText = strSql;
          cmd.Parameters.Clear();
          // Changing Value on the shared parameter turns the earlier @RoleId filter into the new
          // id for both updates.
          paraId.Value = role.RoleId;
          cmd.Parameters.Add(paraId);

          DbParameter paraOldRoleId = Provider.CreateParameter();
          paraOldRoleId.ParameterName = "@OldRoleId";
          paraOldRoleId.Value = oldRoleId;
          cmd.Parameters.Add(paraOldRoleId);
          cmd.ExecuteNonQuery();

          // Both parameters are added again after Clear so the user-role update uses the same old
          // and new ids as the role-resource update.
          strSql = @"Update lorviro_UserRoles Set RoleId=@RoleId Where RoleId=@OldRoleId";
          cmd.CommandText = strSql;
          cmd.Parameters.Clear();
          cmd.Parameters.Add(paraId);
          cmd.Parameters.Add(paraOldRoleId);
          cmd.ExecuteNonQuery();

        }
      }
    }

    public override void DelRole(Role role)
    {
      if (role == null) throw new ArgumentNullException("role");
      using (DbConnection conn = Provider.CreateConnection())
      {
        conn.ConnectionString = ConnectionString;
        conn.Open();
        using (DbCommand cmd = conn.CreateCommand())
        {
          string strSql;
          strSql = @"DELETE FROM lorviro_Roles Where RoleId=@RoleId";
          cmd.CommandText = strSql;
          cmd.CommandType = CommandType.Text;
          DbParameter paramId = Provider.CreateParameter();
          paramId.ParameterName = "@RoleId";
          paramId.Value = role.RoleId;
          cmd.Parameters.Add(paramId);

          // Each statement replaces CommandText before it runs, and the parameter stays in the
          // collection for all three.
          strSql = @"DELETE FROM lorviro_UserRoles Where RoleId=@RoleId";
          cmd.CommandText = strSql;
          cmd.ExecuteNonQuery();

          strSql = @"DELETE FROM lorviro_RoleResources Where RoleId=@RoleId";
          cmd.CommandText = strSql;
          cmd.ExecuteNonQuery();

          // The role row goes last, after both link tables, so no link is left pointing at a
          // deleted role id.
          strSql = @"DELETE FROM lorviro_Roles Where RoleId=@RoleId";
          cmd.CommandText = strSql;
          cmd.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Loads every role-resource link in no set order.
    /// </summary>
    public override List<RoleResource> GetAllRoleResources()
    {
      List<RoleResource> roleResources = new List<RoleResource>();
      using (DbConnection conn = Provider.CreateConnection())
      {
        conn.ConnectionString = ConnectionString;
        using (DbCommand cmd = conn.CreateCommand())
        {
          string strSql = @"SELECT [RoleResourceId], [RoleId], [ResourceId], [OperLevel] FROM lorviro_RoleResources ";
          cmd.CommandText = strSql;
          cmd.CommandType = CommandType.Text;
          conn.Open();
          using (DbDataReader reader = cmd.ExecuteReader())
          {
            while (reader.Read())
            {
              int roleResourceId = reader.GetInt32(0);
              int roleId = reader.GetInt32(1);
              int resourceId = reader.GetInt32(2);

              // Convert.ToInt32 over GetValue accepts any numeric column type here; a NULL value
              // (DBNull) cannot be converted and throws.
              int operLevel = Convert.ToInt32(reader.GetValue(3));//OperLevel
              RoleResource roleResource = new RoleResource();
              roleResource.RoleResourceId = roleResourceId;
              roleResource.RoleId = roleId;
              roleResource.ResourceId = resourceId;
              roleResource.OperLevel = operLevel;
              roleResources.Add(roleResource);
            }
          }

        }
      }
      return roleResources;
    }
    #endregion
  }
}
