/*
 * Moves the attendance system's data between the app objects and a SQL database: shift rule lists,
 * attendance types, attendance type items, departments and devices. Each public method opens its
 * own connection from Provider using ConnectionString and closes it through using blocks, so calls
 * can run in any order and share no open connection. The save methods call stored procedures and
 * read the integer the procedure returns. Zero means success; any other code goes to
 * Utils.ShowDbOperatorMessage with the record's name. The read methods map result columns by
 * position into new entity objects, and SaveDept also updates the in-memory user and
 * user-department lists after the write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Reflection;

using LORVIRO.DAL;
using LORVIRO.Entity;

namespace LORVIRO.Providers
{
    public partial class SqlAttProvider : AttProvider
    {
        /// <summary>
        /// 保存班次
        /// </summary>
        public override void SaveRuleList(AttRuleList ruleList)
        {
            // The null check runs before any connection is created, so a null list never touches
            // the database.
            if (ruleList == null)
                throw new ArgumentNullException("ruleList");

            using (var conn = Provider.CreateConnection())
            {
                // The connection string has to be set before Open. Each call builds and disposes
                // its own connection.
                conn.ConnectionString = ConnectionString;
                conn.Open();

                using (DbCommand cmd = conn.CreateCommand())
                {
                    #region 保存班次数据到数据库 lorviro_RuleListInsert
                    // First step: one call to lorviro_RuleListInsert writes the rule list's own
                    // row (ID, name, flags, remark). The individual rules are written by the loop
                    // below, using the same command.
                    string sqlStr = "lorviro_RuleListInsert";
                    cmd.CommandText = sqlStr;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    DbParameter paraRuleId = Provider.CreateParameter();
                    paraRuleId.ParameterName = "@RuleId";
                    paraRuleId.Value = ruleList.ID;
                    cmd.Parameters.Add(paraRuleId);
                    DbParameter paraRuleName = Provider.CreateParameter();
                    paraRuleName.ParameterName = "@RuleName";
                    paraRuleName.Value = ruleList.Name;
                    cmd.Parameters.Add(paraRuleName);
                    DbParameter paraIsVoid = Provider.CreateParameter();
                    paraIsVoid.ParameterName = "@IsVoid";
                    paraIsVoid.Value = ruleList.IsVoid;
                    cmd.Parameters.Add(paraIsVoid);
                    DbParameter paraIsDefault = Provider.CreateParameter();
                    paraIsDefault.ParameterName = "@IsDefault";
                    paraIsDefault.Value = ruleList.IsDefault;
                    cmd.Parameters.Add(paraIsDefault);
                    DbParameter paraRemark = Provider.CreateParameter();
                    paraRemark.ParameterName = "@Remark";
                    paraRemark.Value = ruleList.Remark;
                    cmd.Parameters.Add(paraRemark);
                    // The return-value parameter is read back by name after execution, so its
                    // position among the added parameters does not matter for reading it.
                    DbParameter paraReturn = Provider.CreateParameter();
                    paraReturn.ParameterName = "@myReturn";
                    paraReturn.Direction = ParameterDirection.ReturnValue;
                    cmd.Parameters.Add(paraReturn);
                    DbParameter paraIsNew = Provider.CreateParameter();
                    paraIsNew.ParameterName = "@IsNew";
                    paraIsNew.Value = ruleList.IsNew;
                    cmd.Parameters.Add(paraIsNew);

                    cmd.ExecuteNonQuery();
                    // The procedure's return code is read back after execution. Zero is success.
                    // Any other code is reported with the list name, and this method goes on to
                    // the rule rows either way.
                    int nRtn = (int)cmd.Parameters["@myReturn"].Value;
                    if (nRtn != 0)
                    {
                        string strMsg = ruleList.Name;
                        Utils.ShowDbOperatorMessage(nRtn, strMsg);
                    }
                    #endregion

                    #region 更新班次规则 lorviro_RuleInsert
                    sqlStr = "lorviro_RuleInsert";
                    cmd.CommandText = sqlStr;
                    // Clear removes every parameter from the header call. The rule parameters are
                    // then created once and only their values change per rule. paraIsNew and
                    // paraReturn are the same objects re-added, so the ReturnValue direction set
                    // earlier carries over.
                    cmd.Parameters.Clear();

                    paraRuleId = Provider.CreateParameter();
                    paraRuleId.ParameterName = "@RuleId";
                    cmd.Parameters.Add(paraRuleId);
                    DbParameter paraItem = Provider.CreateParameter();
                    paraItem.ParameterName = "@Item";
                    cmd.Parameters.Add(paraItem);
                    DbParameter paraItemValue = Provider.CreateParameter();
                    paraItemValue.ParameterName = "@ItemValue";
                    cmd.Parameters.Add(paraItemValue);
                    DbParameter paraIsValid = Provider.CreateParameter();
                    paraIsValid.ParameterName = "@IsValid";
                    cmd.Parameters.Add(paraIsValid);
                    DbParameter paraLastUpdatedDate = Provider.CreateParameter();
                    paraLastUpdatedDate.ParameterName = "@LastUpdatedDate";
                    cmd.Parameters.Add(paraLastUpdatedDate);
                    DbParameter paraLastUpdatedUID = Provider.CreateParameter();
                    paraLastUpdatedUID.ParameterName = "@LastUpdatedUID";
                    cmd.Parameters.Add(paraLastUpdatedUID);
                    cmd.Parameters.Add(paraIsNew);
                    cmd.Parameters.Add(paraReturn);

                    // Rules are found by reflection: each public property of ruleList's runtime
                    // type whose current value is an AttRule becomes one call to
                    // lorviro_RuleInsert. A new AttRule property on the list class is therefore
                    // saved with no change here. GetProperties returns properties in no guaranteed
                    // order, so the rows may be written in any order.
                    Type infoTye = ruleList.GetType();
                    PropertyInfo[] infos = infoTye.GetProperties();
                    foreach (PropertyInfo info in infos)
                    {
                        // RuleLists is skipped by name before GetValue, so its getter is never
                        // invoked here.
                        if (info.Name == "RuleLists")
                            continue;

                        object objValue = info.GetValue(ruleList, null);
                        // Properties that hold null or any non-AttRule value fail the is test and
                        // are skipped without a database call.
                        if (!(objValue is AttRule))
                            continue;

                        AttRule attRule = objValue as AttRule;
                        // The rule's own RuleId is sent, not ruleList.ID, so each rule is written
                        // under whatever list ID it carries.
                        paraRuleId.Value = attRule.RuleId;
                        paraItem.Value = attRule.Name;
                        paraItemValue.Value = attRule.Value;
                        paraIsValid.Value = attRule.IsValid;
                        // The timestamp is sent as text formatted with DateTimeFormat rather than
                        // as a DateTime value.
                        paraLastUpdatedDate.Value = attRule.LastUpdateDate.ToString(DateTimeFormat);
                        paraLastUpdatedUID.Value = attRule.LastUpdateUID;
                        // Every rule row uses the list's IsNew flag, not a flag of its own.
                        paraIsNew.Value = ruleList.IsNew;

                        cmd.ExecuteNonQuery();
                        nRtn = (int)cmd.Parameters["@myReturn"].Value;
                        if (nRtn != 0)
                        {
                            // The message joins the rule name and its value. When Value is null,
                            // the ?. yields null and the concatenation gives just the name.
                            string strMsg = attRule.Name + attRule.Value?.ToString();
                            Utils.ShowDbOperatorMessage(nRtn, strMsg);
                        }
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Reads every attendance type ordered by TypeId. TypeId and TypeName must be non-null or
        /// GetString throws. An empty table gives an empty list.
        /// </summary>
        public override List<AttType> GetAllAttType()
        {
            var list = new List<AttType>();
            using (var conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand cmd = conn.CreateCommand())
                {
                    #region 读取考勤类型 lorviro_AttType
                    {
                        string sqlStr = "SELECT [TypeId], [TypeName], [Remark] FROM lorviro_AttType Order By [TypeId]";
                        cmd.CommandText = sqlStr;
                        cmd.CommandType = System.Data.CommandType.Text;
                        // The connection is opened only after the command text is set, just before
                        // the reader runs.
                        conn.Open();
                        using (DbDataReader dbReader = cmd.ExecuteReader())
                        {
                            while (dbReader.Read())
                            {
                                string id = dbReader.GetString(0);
                                string name = dbReader.GetString(1);
                                // A null remark becomes an empty string, so callers never see null
                                // in Remark.
                                string remark = dbReader.IsDBNull(2) ? string.Empty : dbReader.GetString(2);

                                var item = new AttType();
                                item.ID = id;
                                item.Name = name;
                                item.Remark = remark;
                                list.Add(item);
                            }
                        }
                    }
                    #endregion
                }
            }
            return list;
        }

        /// <summary>
        /// 从数据库中读取考勤类型项目
        /// </summary>
        public override List<AttTypeItem> GetAllAttTypeItem()
        {
            var list = new List<AttTypeItem>();
            using (var conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand cmd = conn.CreateCommand())
                {
                    #region lorviro_AttTypeItem
                    {
                        // Columns are read by ordinal below, so this select list's order must stay
                        // in step with the indexes 0 to 11.
                        string sqlStr = "SELECT [TypeId], [ItemId], ItemName, [Unit],[ShowTimes], MiniCalcValue, RoundType, Symbol, [Remark], [CreateDate], [LastUpdatedDate], [LastUpdatedUID] FROM lorviro_AttTypeItem order by [TypeId], [ItemId]";
                        cmd.CommandText = sqlStr;
                        cmd.CommandType = System.Data.CommandType.Text;
                        conn.Open();
                        using (DbDataReader dbReader = cmd.ExecuteReader())
                        {
                            while (dbReader.Read())
                            {
                                string typeId = dbReader.GetString(0);
                                string id = dbReader.GetString(1);
                                string name = dbReader.GetString(2);
                                // Unit and RoundType go through Convert.ToInt32 on the raw value,
                                // so any integer column width is accepted. A DBNull value makes
                                // Convert throw.
                                int unit = Convert.ToInt32(dbReader.GetValue(3));
                                bool showTimes = dbReader.IsDBNull(4) ? false : dbReader.GetBoolean(4);
                                // GetFloat needs a single-precision column. The float is widened
                                // to decimal at the assignment below, so a stored 0.5 becomes
                                // 0.5m.
                                float miniCalcValue = dbReader.GetFloat(5);
                                int roundType = Convert.ToInt32(dbReader.GetValue(6));
                                string symbol = dbReader.IsDBNull(7) ? string.Empty : dbReader.GetString(7);
                                string remark = dbReader.IsDBNull(8) ? string.Empty : dbReader.GetString(8);
                                DateTime createDate = dbReader.GetDateTime(9);
                                DateTime lastUpdateDate = dbReader.GetDateTime(10);
                                // A null LastUpdatedUID is replaced by -65535, which the name
                                // check below treats as a marker.
                                int updateUID = dbReader.IsDBNull(11) ? -65535 : dbReader.GetInt32(11);

                                var item = new AttTypeItem();
                                item.TypeId = typeId;
                                item.ID = id;
                                item.Name = name;
                                item.Unit = (Att.AttUnit)unit;
                                item.ShowTimes = showTimes;
                                item.MiniCalcValue = (decimal)miniCalcValue;
                                item.RoundType = (Att.RoundType)roundType;
                                item.Symbol = symbol;
                                item.Remark = remark;
                                item.CreateDate = createDate;
                                item.LastUpdatedDate = lastUpdateDate;
                                item.LastUpdatedUID = updateUID;
                                // The stored ItemName is swapped for the Res.Att resource string
                                // keyed by the item ID when the UID is the -65535 marker or the
                                // last update is earlier than 2010-10-10 10:10:10. If the resource
                                // has no entry for that ID, GetString gives null and the ?? keeps
                                // the database name.
                                if (item.LastUpdatedUID == -65535
                                   || item.LastUpdatedDate < DateTime.Parse("2010-10-10 10:10:10"))
                                    item.Name = Res.Att.ResourceManager.GetString(item.ID) ?? item.Name;

                                list.Add(item);
                            }
                        }
                    }
                    #endregion
                }
            }
            return list;
        }
        /// <summary>
        /// 保存考勤类型项目
        /// </summary>
        public override void SaveAttTypeItem(AttTypeItem attTypeItem)
        {
            if (attTypeItem == null)
                throw new ArgumentNullException("attTypeItem");

            using (var conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();

                using (DbCommand cmd = conn.CreateCommand())
                {
                    #region 保存考勤类型项目数据库 lorviro_AttTypeItemInsert
                    {
                        string sqlStr = "lorviro_AttTypeItemInsert";
                        cmd.CommandText = sqlStr;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        DbParameter paraItemId = Provider.CreateParameter();
                        paraItemId.ParameterName = "@ItemId";
                        paraItemId.Value = attTypeItem.ID;
                        cmd.Parameters.Add(paraItemId);
                        DbParameter paraTypeId = Provider.CreateParameter();
                        paraTypeId.ParameterName = "@TypeId";
                        paraTypeId.Value = attTypeItem.TypeId;
                        cmd.Parameters.Add(paraTypeId);
                        DbParameter paraItemName = Provider.CreateParameter();
                        paraItemName.ParameterName = "@ItemName";
                        paraItemName.Value = attTypeItem.Name;
                        cmd.Parameters.Add(paraItemName);
                        DbParameter paraUnit = Provider.CreateParameter();
                        paraUnit.ParameterName = "@Unit";
                        // Enums are sent as their int values, the same form GetAllAttTypeItem
                        // converts back with a cast.
                        paraUnit.Value = (int)attTypeItem.Unit;
                        cmd.Parameters.Add(paraUnit);
                        DbParameter paraShowTimes = Provider.CreateParameter();
                        paraShowTimes.ParameterName = "@ShowTimes";
                        paraShowTimes.Value = attTypeItem.ShowTimes;
                        cmd.Parameters.Add(paraShowTimes);
                        DbParameter paraMiniCalcValue = Provider.CreateParameter();
                        paraMiniCalcValue.ParameterName = "@MiniCalcValue";
                        // The decimal is sent as invariant-culture text, so the separator is
                        // always a period. For example, 1.5 is sent as "1.5", never "1,5",
                        // whatever the current UI culture.
                        paraMiniCalcValue.Value = attTypeItem.MiniCalcValue.ToString(InvariantCulture);
                        cmd.Parameters.Add(paraMiniCalcValue);
                        DbParameter paraRoundType = Provider.CreateParameter();
                        paraRoundType.ParameterName = "@RoundType";
                        paraRoundType.Value = (int)attTypeItem.RoundType;
                        cmd.Parameters.Add(paraRoundType);
                        DbParameter paraSymbol = Provider.CreateParameter();
                        paraSymbol.ParameterName = "@Symbol";
                        paraSymbol.Value = attTypeItem.Symbol;
                        cmd.Parameters.Add(paraSymbol);
                        DbParameter paraRemark = Provider.CreateParameter();
                        paraRemark.ParameterName = "@Remark";
                        paraRemark.Value = attTypeItem.Remark;
                        cmd.Parameters.Add(paraRemark);
                        DbParameter paraCreateDate = Provider.CreateParameter();
                        paraCreateDate.ParameterName = "@CreateDate";
                        // Both dates are sent as text formatted with DateTimeFormat, the same way
                        // SaveRuleList sends rule timestamps.
                        paraCreateDate.Value = attTypeItem.CreateDate.ToString(DateTimeFormat);
                        cmd.Parameters.Add(paraCreateDate);
                        DbParameter paraLastUpdateDate = Provider.CreateParameter();
                        paraLastUpdateDate.ParameterName = "@LastUpdatedDate";
                        paraLastUpdateDate.Value = attTypeItem.LastUpdatedDate.ToString(DateTimeFormat);
                        cmd.Parameters.Add(paraLastUpdateDate);
                        DbParameter paraLastUpdateUID = Provider.CreateParameter();
                        paraLastUpdateUID.ParameterName = "@LastUpdatedUID";
                        paraLastUpdateUID.Value = attTypeItem.LastUpdatedUID;
                        cmd.Parameters.Add(paraLastUpdateUID);
                        DbParameter paraIsNew = Provider.CreateParameter();
                        paraIsNew.ParameterName = "@IsNew";
                        paraIsNew.Value = attTypeItem.IsNew;
                        cmd.Parameters.Add(paraIsNew);
                        DbParameter paraReturn = Provider.CreateParameter();
                        paraReturn.ParameterName = "@myReturn";
                        paraReturn.Direction = ParameterDirection.ReturnValue;
                        cmd.Parameters.Add(paraReturn);

                        cmd.ExecuteNonQuery();
                        // A nonzero procedure return code is reported with the item name. This
                        // method does not throw on it itself.
                        int nRtn = (int)cmd.Parameters["@myReturn"].Value;
                        if (nRtn != 0)
                        {
                            string strMsg = attTypeItem.Name;
                            Utils.ShowDbOperatorMessage(nRtn, strMsg);
                        }
                    }
                    #endregion
                }
            }
            
        }
        /// <summary>
        /// 删除考勤类型项目
        /// </summary>
        public override void DelAttTypeItem(AttTypeItem attTypeItem)
        {
            // Deletes by ItemId alone, so every row with that ItemId goes, whatever its TypeId.
            if (attTypeItem == null)
                throw new ArgumentNullException("attTypeItem");

            using (var conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();

                using (DbCommand cmd = conn.CreateCommand())
                {
                    #region 从数据库中删除考勤类型项目
                    {
                        // CommandType is left at its default (Text) for this inline statement. The
                        // affected-row count is not checked, so deleting a missing item does
                        // nothing.
                        string strSQL = "DELETE FROM lorviro_attTypeItem Where [ItemId]=@ItemId";
                        cmd.CommandText = strSQL;
                        DbParameter paraItemId = Provider.CreateParameter();
                        paraItemId.ParameterName = "@ItemId";
                        // ID is converted to a string before binding the parameter.
                        paraItemId.Value = attTypeItem.ID.ToString();
                        cmd.Parameters.Add(paraItemId);
                        cmd.ExecuteNonQuery(); 
                    }
                    #endregion
                }
            }
        }

        public override void DatabaseUpdateProcess()
        {
            // Starts from the default connection string and database name supplied by SQLUtils.
            // The update scripts are run from the master database against that target database.
            string masterConnStr = SQLUtils.GetDefaultConnectiongString();
            string db = SQLUtils.GetDefaultDatabase(); 
            // The connection is pointed at master by replacing the database name in the connection
            // string. Replace changes every occurrence of that name, including any inside other
            // settings such as the server name. With no database named (no connection string
            // saved) the scripts run nowhere and the first read asks for a connection.
            if (db.Length > 0) masterConnStr = masterConnStr.Replace(db, "master");

            // Three scripts run in a fixed order through SQLUtils.ExecuteFileSql, each given the
            // master connection and the target database name: the schema update first, then the
            // language-specific initial values, then the shared initialisation.
            bool rsp = SQLUtils.ExecuteFileSql(masterConnStr, db, "Database.Script.UpdataDatabase.sql");
            // Att.Utils.IsCH() picks the Chinese or English initial-value script. Only one of the
            // two runs per call.
            string fileName = Att.Utils.IsCH() ? "Database.Script.UpdateInitialValue_CH.sql" : "Database.Script.UpdateInitialValue_EN.sql";
            rsp = SQLUtils.ExecuteFileSql(masterConnStr, db, fileName);

            rsp = SQLUtils.ExecuteFileSql(masterConnStr, db, "Database.Script.UpdataDatabaseInit_CH_EN.sql");

        }

        /// <summary>
        /// Loads every department through the lorviro_DeptSelectAll procedure. Its result columns
        /// are read by position: 0 ID, 1 parent ID, 2 name, 3 remark.
        /// </summary>
        public override List<Dept> GetAllDept()
        {
            List<Dept> list = new List<Dept>();
            using (var conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;

                using (DbCommand cmd = conn.CreateCommand())
                {
                    #region 读取部门资料 lorviro_DeptSelectAll
                    {
                        string sqlStr = "lorviro_DeptSelectAll";
                        cmd.CommandText = sqlStr;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        conn.Open();
                        using (DbDataReader dbReader = cmd.ExecuteReader())
                        {
                            while (dbReader.Read())
                            {
                                String StrDeptID = dbReader.GetString(0);
                                // A null parent becomes an empty string, so a top-level department
                                // has an empty ParentId rather than null.
                                String StrParentId = dbReader.IsDBNull(1) ? String.Empty : dbReader.GetString(1);
                                String StrDeptName = dbReader.GetString(2);
                                String StrRemark = dbReader.IsDBNull(3) ? String.Empty : dbReader.GetString(3);

                                Dept Dept = new Dept();
                                Dept.ID = StrDeptID;
                                Dept.Name = StrDeptName;
                                Dept.ParentId = StrParentId;
                                Dept.Remark = StrRemark;

                                list.Add(Dept);
                            }
                        }
                    }
                    #endregion
                }
            }
            return list;
        }

        /// <summary>
        /// 保存部门信息
        /// </summary>
        public override void SaveDept(Dept dept)
        {
            if (dept == null)
                throw new ArgumentNullException("dept");

            using (var conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();

                using (DbCommand cmd = conn.CreateCommand())
                {
                    #region 保存部门数据到数据库 lorviro_DeptInsert
                    {
                        string sqlStr = "lorviro_DeptInsert";
                        cmd.CommandText = sqlStr;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        DbParameter paraDeptId = Provider.CreateParameter();
                        paraDeptId.ParameterName = "@DeptId";
                        paraDeptId.Value = dept.ID;
                        cmd.Parameters.Add(paraDeptId);
                        DbParameter paraParentId = Provider.CreateParameter();
                        paraParentId.ParameterName = "@ParentId";
                        paraParentId.Value = dept.ParentId;
                        cmd.Parameters.Add(paraParentId);
                        DbParameter paraDeptName = Provider.CreateParameter();
                        paraDeptName.ParameterName = "@DeptName";
                        paraDeptName.Value = dept.Name;
                        cmd.Parameters.Add(paraDeptName);
                        DbParameter paraRemark = Provider.CreateParameter();
                        paraRemark.ParameterName = "@Remark";
                        paraRemark.Value = dept.Remark;
                        cmd.Parameters.Add(paraRemark);
                        DbParameter paraOldDeptId = Provider.CreateParameter();
                        paraOldDeptId.ParameterName = "@OldDeptId";
                        paraOldDeptId.Value = dept.OldID;
                        cmd.Parameters.Add(paraOldDeptId);

                        DbParameter paraIsNew = Provider.CreateParameter();
                        paraIsNew.ParameterName = "@IsNew";
                        paraIsNew.Value = dept.IsNew;
                        cmd.Parameters.Add(paraIsNew);
                        DbParameter paraReturn = Provider.CreateParameter();
                        paraReturn.ParameterName = "@myReturn";
                        paraReturn.Direction = ParameterDirection.ReturnValue;
                        cmd.Parameters.Add(paraReturn);

                        cmd.ExecuteNonQuery();
                        // A nonzero return code is reported with the department name. The
                        // in-memory reassignment below still runs afterwards in this method.
                        int nRtn = (int)cmd.Parameters["@myReturn"].Value;
                        if (nRtn != 0)
                        {
                            string strMsg = dept.Name;
                            Utils.ShowDbOperatorMessage(nRtn, strMsg);
                        }
                    }
                    #endregion

                    //更新员工部门,如果不更新部门，将导致员工失去部门归属
                    {
                        // Only the objects returned by User.Users and UserDept.UserDepts are
                        // touched here, by reassigning DeptId. When OldID equals ID, the matching
                        // objects get the same value again. For example, renaming department OldID
                        // "A" to ID "B" moves every user with DeptId "A" to "B".
                        var users = User.Users;
                        foreach (var u in users)
                        {
                            if (u.DeptId == dept.OldID)
                            {
                                u.DeptId = dept.ID;
                            }
                        }

                        var udList = UserDept.UserDepts;
                        foreach (var ud in udList)
                        {
                            if (ud.DeptId == dept.OldID)
                            {
                                ud.DeptId = dept.ID;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 删除部门信息
        /// </summary>
        public override void DelDept(Dept dept)
        {
            // Deletes a department and its user links with two text statements on one open
            // connection.
            if (dept == null)
                throw new ArgumentNullException("dept");

            using (var conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();

                using (DbCommand cmd = conn.CreateCommand())
                {
                    #region 删除部门用户 lorviro_UserDepts

                    // User-department links are deleted first, then the department row. The same
                    // @DeptId parameter stays attached to the command and is reused by the second
                    // statement.
                    string strSQL = "DELETE FROM lorviro_UserDepts Where DeptId=@DeptId";
                    cmd.CommandText = strSQL;
                    cmd.CommandType = System.Data.CommandType.Text;
                    DbParameter paraDeptID = Provider.CreateParameter();
                    paraDeptID.ParameterName = "@DeptId";
                    paraDeptID.Value = dept.ID;
                    cmd.Parameters.Add(paraDeptID);
                    cmd.ExecuteNonQuery();

                    // Only the command text changes here. The parameter added above still holds
                    // dept.ID.
                    strSQL = "DELETE FROM lorviro_Dept Where DeptId=@DeptId";
                    cmd.CommandText = strSQL;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.ExecuteNonQuery();

                    #endregion
                }
            }
        }

        /// <summary>
        /// Loads every device with its access-control settings. The left join on CreateDate keeps
        /// devices that have no settings row, and a device matching several settings rows with the
        /// same CreateDate comes back once per match.
        /// </summary>
        public override List<Device> GetAllDevice()
        {
            List<Device> list = new List<Device>();
            using (var conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand cmd = conn.CreateCommand())
                {
                    #region 从数据库中读取设备参数和设备门禁参数 lorviro_Device
                    {
                        string sqlStr = "SELECT [DN], [Communication], [Baudrate], [ComPort], [Password], [IpPort], [IpAddress], [SN], [Use], [Model], d.[CreateDate], [LastUpdatedDate], [LastUpdatedUID], [PlaceId], [Label], [Wiegand], [HijackOpen], [HijackAlarm], [AntiPassback], [FireAlarm], [HijackFpNo], [EnableAntiHijack], [Lock2Control], [HijackPassword], [Lock1OpenDelay], [CheckDoor1Status], [Lock1OpenOvertimeAlarm], [Lock1IllegalOpenAlarm], [Lock2OpenDelay], [CheckDoor2Status], [Lock2OpenOvertimeAlarm], [Lock2IllegalOpenAlarm], [MultOpen], [LinkageOpen], [LinkageAlarm], [Unlock1PassGroup], [Unlock2PassGroup], [EnableRelayAlarm], [VerifyMode], [Res1], [Res2] from (lorviro_Device d left join lorviro_AccessControlSettings a on d.CreateDate=a.CreateDate) Order By d.[DN]";
                        cmd.CommandText = sqlStr;
                        cmd.CommandType = System.Data.CommandType.Text;
                        conn.Open();
                        using (DbDataReader dbReader = cmd.ExecuteReader())
                        {
                            while (dbReader.Read())
                            {
                                // DN is read with GetInt16, so the column must be a 16-bit
                                // integer. The value is widened to int.
                                int dn = dbReader.GetInt16(0);
                                // Communication and Use are converted through their text form in
                                // base 10, so any integer column type whose text is plain digits
                                // works.
                                int communication = Convert.ToInt32(dbReader.GetValue(1).ToString(), 10);
                                int baudrate = dbReader.GetInt32(2);
                                int comPort = dbReader.GetInt32(3);
                                int password = dbReader.GetInt32(4);
                                int ipPort = dbReader.GetInt32(5);
                                string ipAddress = dbReader.GetString(6);
                                string sn = dbReader.IsDBNull(7) ? string.Empty : dbReader.GetString(7);
                                int use = Convert.ToInt32(dbReader.GetValue(8).ToString(), 10);
                                string model = dbReader.IsDBNull(9) ? string.Empty : dbReader.GetString(9);
                                DateTime createDate = dbReader.GetDateTime(10);
                                DateTime lastUpdateDate = dbReader.GetDateTime(11);
                                int updateUID = dbReader.GetInt32(12);
                                // PlaceId and IpAddress are read without a null check, so those
                                // columns must hold values for every device.
                                string placeId = dbReader.GetString(13);
                                string label = dbReader.IsDBNull(14) ? string.Empty : dbReader.GetString(14);

                                Device device = new Device();
                                device.DN = dn;
                                device.Communication = communication;
                                device.Baudrate = baudrate;
                                device.ComPort = comPort;
                                device.Password = password;
                                device.IpPort = ipPort;
                                device.IpAddress = ipAddress;
                                device.SN = sn;
                                device.Use = use;
                                device.Model = model;
                                device.CreateDate = createDate;
                                device.LastUpdatedDate = lastUpdateDate;
                                device.LastUpdatedUID = updateUID;
                                device.PlaceId = placeId;
                                device.Label = label;

                                //门禁设置
                                int isWiegand = dbReader.IsDBNull(15) ? 1 : dbReader.GetInt32(15);
                                int hijackOpen = dbReader.IsDBNull(16) ? 1 : dbReader.GetInt32(16);
                                int hijackAlarm = dbReader.IsDBNull(17) ? 0 : dbReader.GetInt32(17);
                                int antiPassback = dbReader.IsDBNull(18) ? 0 : dbReader.GetInt32(18);
                                int fireAlarm = dbReader.IsDBNull(19) ? 0 : dbReader.GetInt32(19);
                                int hijackFpNo = dbReader.IsDBNull(20) ? 2 : dbReader.GetInt32(20);
                                int enableAntiHijack = dbReader.IsDBNull(21) ? 0 : dbReader.GetInt32(21);
                                int lock2Control = dbReader.IsDBNull(22) ? 2 : dbReader.GetInt32(22);
                                string hijackPassword = dbReader.IsDBNull(23) ? String.Empty : dbReader.GetString(23);
                                int lock1OpenDelay = dbReader.IsDBNull(24) ? 5 : dbReader.GetInt32(24);
                                int checkDoor1State = dbReader.IsDBNull(25) ? 0 : dbReader.GetInt32(25);
                                int lock1OpenOvertimeAlarm = dbReader.IsDBNull(26) ? 0 : dbReader.GetInt32(26);
                                int lock1IllegalOpenAlarm = dbReader.IsDBNull(27) ? 0 : dbReader.GetInt32(27);
                                int lock2OpenDelay = dbReader.IsDBNull(28) ? 5 : dbReader.GetInt32(28);
                                int checkDoor2State = dbReader.IsDBNull(29) ? 0 : dbReader.GetInt32(29);
                                int lock2OpenOvertimeAlarm = dbReader.IsDBNull(30) ? 0 : dbReader.GetInt32(30);
                                int lock2IllegalOpenAlarm = dbReader.IsDBNull(31) ? 0 : dbReader.GetInt32(31);
                                int multOpen = dbReader.IsDBNull(32) ? 0 : dbReader.GetInt32(32);
                                int linkageOpen = dbReader.IsDBNull(33) ? 0 : dbReader.GetInt32(33);
                                int linkageAlarm = dbReader.IsDBNull(34) ? 2 : dbReader.GetInt32(34);
                                int unlockPassGrp1 = dbReader.IsDBNull(35) ? 0 : dbReader.GetInt32(35);
                                int unlockPassGpr2 = dbReader.IsDBNull(36) ? 0 : dbReader.GetInt32(36);
                                int enableRelayAlarm = dbReader.IsDBNull(37) ? 0 : dbReader.GetInt32(37);
                                // The locals are offset from the column names: res2 holds column
                                // Res1 (39) and res3 holds column Res2 (40). That is why the
                                // initializer below assigns Res1 = res2 and Res2 = res3.
                                int res1 = dbReader.IsDBNull(38) ? 0 : dbReader.GetInt32(38);
                                int res2 = dbReader.IsDBNull(39) ? 0 : dbReader.GetInt32(39);
                                int res3 = dbReader.IsDBNull(40) ? 0 : dbReader.GetInt32(40);

                                // Columns 15 to 40 are all null when no settings row matched, so
                                // an unmatched device gets the literal defaults read above. Those
                                // are Wiegand 1, HijackOpen 1, HijackFpNo 2, Lock2Control 2, both
                                // lock open delays 5, LinkageAlarm 2, an empty hijack password,
                                // and 0 for everything else.
                                device.DoorAccessSettings = new AccessControlSettings()
                                {
                                    Wiegand = isWiegand,
                                    HijackOpen = hijackOpen,
                                    HijackAlarm = hijackAlarm,
                                    AntiPassback = antiPassback,
                                    FireAlarm = fireAlarm,
                                    HijackFpNo = hijackFpNo,
                                    EnableAntiHijack = enableAntiHijack,
                                    Lock2Control = lock2Control,
                                    HijackPassword = hijackPassword,
                                    Lock1OpenDelay = lock1OpenDelay,
                                    CheckDoor1Status = checkDoor1State,
                                    Lock1OpenOvertimeAlarm = lock1OpenOvertimeAlarm,
                                    Lock1IllegalOpenAlarm = lock1IllegalOpenAlarm,
                                    Lock2OpenDelay = lock2OpenDelay,
                                    CheckDoor2Status = checkDoor2State,
                                    Lock2OpenOvertimeAlarm = lock2OpenOvertimeAlarm,
                                    Lock2IllegalOpenAlarm = lock2IllegalOpenAlarm,
                                    MultOpen = multOpen,
                                    LinkageOpen = linkageOpen,
                                    LinkageAlarm = linkageAlarm,
                                    Unlock1PassGroup = unlockPassGrp1,
                                    Unlock2PassGroup = unlockPassGpr2,
                                    EnableRelayAlarm = enableRelayAlarm,
                                    Res1 = res2,
                                    Res2 = res3
                                };

                                list.Add(device);
                            }
                        }
                    }
                    #endregion
                }
            }
            // The list comes back in DN order from the query. It is empty when the device table
            // has no rows.
            return list;
        }
    }
}
