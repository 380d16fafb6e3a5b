/*
 * Copies the rows of a fixed set of lorviro_ tables from a source database to a destination
 * database. Each side is either SQL Server, recognised from its connection string, or an Access
 * file reached through OLE DB. Each public Migration method calls one or more Transition methods
 * in a set order and merges multiple results through DbMigrationMessage.Sum, and every Transition
 * method hands a table name, a key-column count and a column list to TransitionTable.
 * TransitionTable reads the whole source table, then looks each row's key up in the destination
 * and inserts the row, or overwrites it only when asked to. While copying lorviro_Users and
 * lorviro_Dept it fills instance maps that rewrite user ids, department ids, parent ids and
 * department names, and SetCmdPraramterValue applies them to every later table on the same
 * instance, so departments must be copied before tables with DeptId columns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Data.Common;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace LORVIRO.DAL
{
    /// <summary>
    /// Holds the two connection strings and the renumbering maps for one migration run. The maps
    /// are only ever added to, never cleared, so they carry over from one Migration call to the
    /// next on this instance.
    /// </summary>
    class DatabaseMigration
    {
        private SortedList tableColumName;
        /// <summary>
        /// Maps the parameter names that need special handling to the case numbers switched on in
        /// SetCmdPraramterValue: 0 user id, 1 department id, 2 parent department id, 3 department
        /// name, 4 image data, 5 last-update date, 6 sex. Built on first access. Keys include the @
        /// because they are compared with DbParameter.ParameterName, which SetPraramter builds as @
        /// plus the column name; any parameter not listed here takes the default case.
        /// </summary>
        public SortedList TableColumName
        {
            get
            {
                if (tableColumName == null)
                {
                    tableColumName = new SortedList();

                    tableColumName.Add("@UID", 0);
                    tableColumName.Add("@DeptId", 1);
                    tableColumName.Add("@ParentId", 2);
                    tableColumName.Add("@DeptName", 3);
                    tableColumName.Add("@ImageData", 4);
                    tableColumName.Add("@LastUpdatedDate", 5);
                    tableColumName.Add("@Sex", 6);
                }
                return tableColumName;
            }
        }
        private SortedList UidSortedList = new SortedList();
        /// <summary>
        /// Source DeptId to the destination id made of the new two-character root prefix plus the
        /// rest of the source id; filled by CreateDeptIdSortedList.
        /// </summary>
        private SortedList DeptIdSortedList = new SortedList();
        /// <summary>
        /// Source ParentId to the rewritten parent id under the same prefix rule; only the first
        /// mapping seen for a parent is stored.
        /// </summary>
        private SortedList DeptParentIdSortedList = new SortedList();
        /// <summary>
        /// Source department name to the name written to the destination, possibly prefixed with
        /// its root's name; filled by CreatDeptNameSortedList.
        /// </summary>
        private SortedList DeptNameSortedList = new SortedList();        


        /// <summary>
        /// Either a SQL Server string passed through unchanged or an OLE DB string built in the
        /// constructor. The built form contains Provider, so GetSqlKind reports it as non-SQL, and
        /// that result chooses the connection, adapter and parameter types used later.
        /// </summary>
        private string DestConnectionString;
        private string SourceConnectionString;
        private const string parmPrefix = "@";
        private const string tablePrefix = "lorviro_";
        protected const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
        /// <summary>
        /// Plain paths are turned into Access OLE DB strings, using ACE on 64-bit systems and Jet
        /// otherwise. Both databases are then opened once so that lorviro_ImageBin gains its Remark
        /// column before any copy starts.
        /// </summary>
        public DatabaseMigration(string sourceConnectionString, string destConnectionString)
        {
            // A string GetSqlKind accepts is used as a SQL Server connection string; anything else
            // is taken as the path of an Access database file and wrapped in an OLE DB string.
            if(GetSqlKind(sourceConnectionString))
            {
                SourceConnectionString = sourceConnectionString;
            }
            else
            {
                // The database password is obtained from Att.Utils.GetPassword for this path and
                // placed in the Jet OLEDB:Database Password property.
                string pwd = Att.Utils.GetPassword(sourceConnectionString);
                if (Att.Utils.Is64bitOS())
                {
                    SourceConnectionString=string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Jet OLEDB:Database Password={1}", sourceConnectionString, pwd);
                }
                else
                {
                    SourceConnectionString=string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:Database Password={1}", sourceConnectionString, pwd);
                }
            }
           

            // The destination is classified on its own, so a SQL Server source can be copied into
            // an Access file and the reverse.
            if(GetSqlKind(destConnectionString))
            {
                DestConnectionString = destConnectionString;
            }
            else
            {
                string pwd = Att.Utils.GetPassword(destConnectionString);

                if (Att.Utils.Is64bitOS())
                {
                    DestConnectionString=string.Format ("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Jet OLEDB:Database Password={1}", destConnectionString, pwd);
                }
                else
                {
                    DestConnectionString=string.Format ("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:Database Password={1}", destConnectionString, pwd);
                }
            }
            // Opening both here makes a wrong path, password or server fail in the constructor
            // before any table is copied; every later copy opens connections of its own.
            DbConnection srcconn = GetSourceConn();

            UpDateDatabase(srcconn);

            DbConnection destconn = GetDestConn();

            UpDateDatabase(destconn);

        }

        /// <summary>
        /// Applies only to Access databases. It adds a Text(255) Remark column to lorviro_ImageBin when
        /// that column is missing, and the using block disposes the connection it was given.
        /// </summary>
        void UpDateDatabase(DbConnection conn)
        {
            if (!GetSqlKind(conn.ConnectionString))
            {
                using (conn)
                {
                        using (DbCommand cmd = conn.CreateCommand())
                        {
                        bool isNotExist = true;
                        // An OleDbDataAdapter fits because this branch runs only for OLE DB
                        // connections, whose CreateCommand yields the OleDbCommand the adapter
                        // takes as its select command.
                        DbDataAdapter dataAdapter = new OleDbDataAdapter();
                        DataTable schemaTable = new DataTable();
                        DataColumnCollection columns;
                        string s = "select top 1 * from lorviro_ImageBin";
                        cmd.CommandText = s;
                        dataAdapter.SelectCommand = cmd;
                        schemaTable.Locale = System.Globalization.CultureInfo.InstalledUICulture;
                        // FillSchema with SchemaType.Source loads the column layout of the live
                        // table without loading rows; if lorviro_ImageBin is missing this throws
                        // out of the constructor.
                        dataAdapter.FillSchema(schemaTable, SchemaType.Source);
                        columns = schemaTable.Columns;

                        string[] strColumns = new string[] { "Remark" };


                        // isNotExist turns false if any listed column is present, and then none is
                        // added; with the single Remark entry, building the class again on an
                        // already updated file issues no ALTER.
                        for (int i = 0; i < strColumns.Length; i++)
                        {
                            if (columns.Contains(strColumns[i]))
                            {
                                isNotExist = false;
                            }
                        }
                        if (isNotExist)
                        {
                            for (int i = 0; i < strColumns.Length; i++)
                            {
                                s = "alter table lorviro_ImageBin add " + strColumns[i] + " Text(255)";
                                cmd.CommandText = s;
                                cmd.ExecuteNonQuery();
                            }

                        }


                }

            }


            }


        }

        /// <summary>
        /// Maps each source user to a destination uid, matching users by DIN. columns come from the
        /// source lorviro_Users query and are read by position, column 0 as the source UID and
        /// column 1 as DIN, while cmd runs on the destination connection. A user whose DIN already
        /// exists in the destination takes that uid; any other gets a new uid counting up from the
        /// destination's highest. Example: destination maximum 40, and source users whose DINs are
        /// unknown, known as uid 7, and unknown map to 41, 7 and 42.
        /// </summary>
        void CreateUidSortedList(DbCommand cmd, DataColumnCollection columns)
        {
            string s2 = "Select uid from lorviro_Users where DIN =@DIN";
            string s3 = "select top 1 uid from lorviro_Users order by uid DESC";
            DbParameter pra1 = GetDbParameter();
            // Named @ plus the second column's name so that it binds the @DIN placeholder in s2,
            // which holds only while DIN is the second column of the users query.
            pra1.ParameterName = "@" + columns[1].ColumnName;
            
            int i = -1;
            // i starts at -1 and becomes the highest destination uid; on an empty destination it
            // stays -1, so the first new user gets uid 0.
            cmd.CommandText = s3;

            using (DbDataReader r = cmd.ExecuteReader())
            {
                while (r.Read())
                {
                    i = r.GetInt32(0);
                    break;
                }
            }

            cmd.Parameters.Add(pra1);
            
            // columns[n].Table is the source DataTable, so this walks every source user row in the
            // UID order of the source query.
            for (int j = 0; j < columns[1].Table.Rows.Count; j++)
            {
                int k = -1;
                // The DIN is sent as text while the source UID is kept as the boxed row value,
                // because that object is the map key later compared with row values in
                // SetCmdPraramterValue.
                pra1.Value = columns[0].Table.Rows[j].ItemArray[1].ToString();
                object uid = columns[0].Table.Rows[j].ItemArray[0];

                cmd.CommandText = s2;

                using (DbDataReader r=cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        k = r.GetInt32(0);
                        break;
                    }
                }

                if (k != -1)
                {
                    UidSortedList.Add(uid, k);
                }
                else
                {
                    // The counter is advanced before use, so each new uid is above the destination
                    // maximum read earlier and above every uid handed out before it.
                    i++;
                    UidSortedList.Add(uid, i);
                }
                
            }

            // Clearing leaves cmd without parameters, which TransitionTable needs: SetPraramter
            // then adds one parameter per column, and the INSERT and UPDATE texts are built from
            // every parameter present.
            cmd.Parameters.Clear();

        }
        /// <summary>
        /// Builds DeptIdSortedList and DeptParentIdSortedList. A department id of exactly two
        /// characters is a root, and longer ids are taken to start with their root's two
        /// characters; each source root gets a destination root id, and each descendant keeps the
        /// rest of its id behind that new prefix. Columns are read by position, 0 DeptId, 1
        /// ParentId, 2 DeptName, and all queries run on the destination through cmd.
        /// </summary>
        void CreateDeptIdSortedList(DbCommand cmd, DataColumnCollection columns)
        {
            // Reads every destination department to collect the roots, those with a null or empty
            // ParentId, keeping their ids and names in two lists with matching indexes.
            string s1 = "Select [DeptId], [ParentId],[DeptName] from lorviro_Dept ";
            string s2 = "Select [DeptId] from lorviro_Dept WHERE DeptName = @DeptName";

            DbParameter pra1 = GetDbParameter();
            pra1.ParameterName = "@" + columns[0].ColumnName;

            DbParameter pra2 = GetDbParameter();
            pra2.ParameterName = "@" + columns[2].ColumnName;

            List<string> deptIdStringList = new List<string>();
            List<string> deptNameList = new List<string>();
            
            cmd.CommandText = s1;

            using (DbDataReader r = cmd.ExecuteReader())
            {
                while (r.Read())
                {
                    string DeptId = r.GetString(0);
                    // A null ParentId is treated like an empty one, so both count as roots.
                    string Parentid = r.IsDBNull(1) ? string.Empty : r.GetString(1);

                    if (Parentid == string.Empty)
                    {
                        deptIdStringList.Add(DeptId);
                        deptNameList.Add(r.GetString(2).ToString());
                    }
                }
            }

            string lastRootDeptIdString = string.Empty;

          

            // Source rows arrive ordered by DeptId, so a root comes before the ids that begin with
            // it, and lastRootDeptIdString still holds that root's new id when its descendants are
            // reached.
            for (int j = 0; j < columns[1].Table.Rows.Count; j++)
            {
                string newDeptId = string.Empty;
                string newParentDeptId = string.Empty;
                string deptId = columns[0].Table.Rows[j].ItemArray[0].ToString();
                string parentDeptId = columns[0].Table.Rows[j].ItemArray[1].ToString();

                // Only ids of length two are roots; their name decides whether the destination
                // already has them.
                if (deptId.Length == 2)
                {
                    bool deptIsExists = false;
                    // The name parameter is added before each lookup and removed after it, so no
                    // stale parameter stays on cmd.
                    pra2.Value = columns[0].Table.Rows[j].ItemArray[2].ToString();
                    cmd.Parameters.Add(pra2);

                    cmd.CommandText = s2;

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            deptIsExists = true;
                            break;
                        }
                    }
                    cmd.Parameters.Clear();

                    string str = string.Empty;
                    if (!deptIsExists && deptIdStringList.Count == 0)
                    {
                        // With no destination roots to count up from, the source root id is kept.
                        lastRootDeptIdString = deptId;
                        deptIdStringList.Add(lastRootDeptIdString);
                    }
                    else if (!deptIsExists)
                    {
                        // A new root id is derived from the last entry in deptIdStringList, which
                        // is either the last root read from the destination or the last id made
                        // here. The byte of each of its first two characters under
                        // Encoding.Default is taken and the second one is stepped. Example: bytes
                        // 70 and 75 give 70 and 76; bytes 70 and 90 carry, giving 71 and 65.
                        byte[] bytes = new byte[2];
                        int i = 0;
                        int j1 = 0;
                        char[] cc = deptIdStringList[deptIdStringList.Count - 1].ToCharArray();
                        bytes = System.Text.Encoding.Default.GetBytes(cc[0].ToString());
                        i = bytes[0];
                        bytes = System.Text.Encoding.Default.GetBytes(cc[1].ToString());
                        j1 = bytes[0];
                        if (j1 == 90)
                        {
                            i += 1;
                            bytes[0] = Convert.ToByte(i);
                            str = System.Text.Encoding.Default.GetString(bytes, 0, 1);
                            j1 = 65;
                            bytes[0] = Convert.ToByte(j1);
                            str += System.Text.Encoding.Default.GetString(bytes, 0, 1);
                            // When the carried first byte reaches 90 an information message is
                            // shown, but the computed id is still used.
                            if (i == 90)
                                Att.Utils.ShowMessage("max dept rootNumber", MessageBoxIcon.Information);

                        }
                        else
                        {
                            j1 += 1;
                            bytes[0] = Convert.ToByte(i);
                            str = System.Text.Encoding.Default.GetString(bytes, 0, 1);
                            bytes[0] = Convert.ToByte(j1);
                            str += System.Text.Encoding.Default.GetString(bytes, 0, 1);
                        }
                        // Appending the new id makes the next new root count up from it.
                        lastRootDeptIdString = str;
                        deptIdStringList.Add(lastRootDeptIdString);
                    }
                    else
                    {
                        // For a root whose name already exists, the new id is the destination root
                        // at the index of the first matching name; if the name belongs to no
                        // destination root, p stays 0 and the first root in the list is used.
                        int p = 0;
                        for (int q = 0; q < deptNameList.Count; q++)
                        {
                            if (pra2.Value.ToString() == deptNameList[q])
                            {
                                p = q;
                                break;
                            }
                        }
                        lastRootDeptIdString = deptIdStringList[p];
                    }

                }
                else
                {
                    // A non-root's parent id gets the current root prefix in place of its first
                    // two characters. Example: with source root AA mapped to QR, parent AA03
                    // becomes QR03, and the child AA0305 becomes QR0305 below.
                    newParentDeptId = lastRootDeptIdString + parentDeptId.Remove(0, 2);
                    try
                    {
                        // Only the first mapping for a parent id is stored; later rows with the
                        // same parent leave it as it is, and any exception is logged while the row
                        // still gets its DeptId mapping.
                        if (DeptParentIdSortedList.Count == 0)
                            DeptParentIdSortedList.Add(parentDeptId, newParentDeptId);
                        else if (DeptParentIdSortedList.IndexOfKey(parentDeptId) == -1)
                        {
                            DeptParentIdSortedList.Add(parentDeptId, newParentDeptId);
                        }
                    }
                    catch (Exception ex)
                    {
                        LORVIRO.Utils.ExceptionManage(ex);
                    }


                }

                // This applies to roots too: for a two-character id Remove leaves nothing, so the
                // root maps straight to lastRootDeptIdString.
                newDeptId = lastRootDeptIdString + deptId.Remove(0, 2);
                DeptIdSortedList.Add(deptId, newDeptId);

            }

            // Parameters are already removed after each lookup; this final clear keeps the empty
            // collection that TransitionTable relies on.
            cmd.Parameters.Clear();
        }

        /// <summary>
        /// Fills DeptNameSortedList so that a copied department whose name the destination already
        /// uses under a different id is renamed to root name, hyphen, name. Example: source child
        /// AA03 named Sales under source root AA named North, while the destination holds Sales as
        /// BB07; the name becomes North-Sales. A name absent from the destination, or present under
        /// the same id, is kept.
        /// </summary>
        void CreatDeptNameSortedList(DbCommand cmd,DataColumnCollection columns)
        {
            string s2 = "Select [DeptId] from lorviro_Dept WHERE DeptName = @DeptName";

            DbParameter pra2 = GetDbParameter();
            pra2.ParameterName = "@" + columns[2].ColumnName;
            string newDeptname = string.Empty;

            List<string> deptIdStringList = new List<string>();
            // The first pass collects every source root as id,name text for the prefix search
            // below.
            for (int j = 0; j < columns[1].Table.Rows.Count; j++)//root
            {
                string deptId = columns[0].Table.Rows[j].ItemArray[0].ToString();
                string deptName = columns[0].Table.Rows[j].ItemArray[2].ToString();
                if (deptId.Length == 2)
                {
                    string tempStrDept = deptId + "," + deptName;
                    deptIdStringList.Add(tempStrDept);
                }
            }
            

            for (int j = 0; j < columns[1].Table.Rows.Count; j++)//child
            {
                string deptId = string.Empty;
                string tempStr = string.Empty;
                string deptId1 = columns[0].Table.Rows[j].ItemArray[0].ToString();
                string deptName = columns[0].Table.Rows[j].ItemArray[2].ToString();
                pra2.Value = deptName;
                cmd.Parameters.Add(pra2);

                cmd.CommandText = s2;

                // Takes the first destination department with this name; deptId stays empty when
                // there is none.
                using (DbDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        deptId = r.GetString(0);
                        break;
                    }
                }

                cmd.Parameters.Clear();

                newDeptname = deptName;

                if (deptId != string.Empty && deptId != deptId1)
                {
                    // An entry matches when its text contains the first two characters of the
                    // source id, and the loop has no break, so the last matching root supplies the
                    // prefix.
                    foreach (string s in deptIdStringList)
                    {
                        if (s.Contains(deptId1.Substring(0, 2)))
                        {
                            newDeptname = ((s.Split(','))[1] + "-" + deptName);
                        }
                    }
                }

                // The key is the department name, so of two source departments with the same name
                // the first one's entry is kept.
                if (!DeptNameSortedList.ContainsKey(deptName))
                    DeptNameSortedList.Add(deptName, newDeptname);
            }

            cmd.Parameters.Clear();


        }

        /// <summary>
        /// Classifies a connection string as SQL Server when it holds an equals sign, Server or
        /// Data Source, and no Provider. Example: Server=.;Database=att;Integrated Security=True
        /// counts as SQL Server; a plain file path has no equals sign and does not; the OLE DB
        /// strings built in the constructor contain Provider and do not. The tests are
        /// case-sensitive substring checks.
        /// </summary>
        private bool GetSqlKind(string connection)
        {
            if (connection.Contains("=") && (connection.Contains("Server") || connection.Contains("Data Source")) && !connection.Contains("Provider")) 
                return true;
            else
                return false;

        }

        /// <summary>
        /// Creates a SqlClient or OleDb connection to match SourceConnectionString and returns it
        /// already open; the caller owns it and must dispose it.
        /// </summary>
        private DbConnection GetSourceConn()
        {
            DbConnection sourceConn;

            if (GetSqlKind(SourceConnectionString))
            {
                sourceConn = SqlClientFactory.Instance.CreateConnection();
            }
            else
            {
                sourceConn = OleDbFactory.Instance.CreateConnection();
            }



            sourceConn.ConnectionString = SourceConnectionString;

            sourceConn.Open();
            return sourceConn;
        }

        /// <summary>
        /// Same as GetSourceConn for the destination; being public, it also hands outside callers
        /// an open destination connection that they then own.
        /// </summary>
        public DbConnection GetDestConn()
        {
            DbConnection destConn;
            if (GetSqlKind(DestConnectionString))
            {
                destConn = SqlClientFactory.Instance.CreateConnection();
            }
            else
            {
                destConn = OleDbFactory.Instance.CreateConnection();
            }


            destConn.ConnectionString = DestConnectionString;
            destConn.Open();

            return destConn;
        }

        /// <summary>
        /// Fills a DataSet from a command created on the source connection; the adapter type
        /// follows SourceConnectionString, so a command from the other provider fails the cast.
        /// </summary>
        private DataSet GetDataSet(DbCommand cmd)
        {
            DataSet ds = new DataSet();
            DbDataAdapter dataAdapter;

            if (GetSqlKind(SourceConnectionString))
            {
                dataAdapter = new System.Data.SqlClient.SqlDataAdapter((System.Data.SqlClient.SqlCommand)cmd);
            }
            else 
            {
                dataAdapter = new System.Data.OleDb.OleDbDataAdapter((System.Data.OleDb.OleDbCommand)cmd);
            }

            dataAdapter.Fill(ds);

            return ds;
        }

        /// <summary>
        /// The parameter type follows the destination, because every parameter this class builds is
        /// attached to a command on the destination connection.
        /// </summary>
        private DbParameter GetDbParameter()
        {
            DbParameter pra;
            if (GetSqlKind(DestConnectionString))
            {
                pra = SqlClientFactory.Instance.CreateParameter();
            }
            else
            {
                pra = OleDbFactory.Instance.CreateParameter();
            }

            return pra;
        }

        private string GetSelectString(string tableName, List<string> keyValus)
        {
            string strWhere = string.Empty;
            for(int i=0;i<keyValus.Count;i++)
            {
                strWhere += keyValus[i] + "=@" + keyValus[i];
                if (i < keyValus.Count - 1)
                    strWhere += " AND ";
            }
            string s = "SELECT [" + keyValus[0] + "] FROM " + tableName + "  WHERE  " + strWhere ;
            return s;
        }
        private string GetDeleteString(string tableName, List<string> keyValus)
        {
            string strWhere = string.Empty;
            for (int i = 0; i < keyValus.Count; i++)
            {
                strWhere = strWhere + keyValus[i] + "=@" + keyValus[i];
                if (i < keyValus.Count - 1)
                    strWhere += " AND ";

            }
            string s = "DELETE  FROM " + tableName + "  WHERE  " + strWhere;
            return s;
        }
        private string GetInsertString(string tableName, DbCommand cmd)
        {
            string strColumn = string.Empty;
            string strValue = string.Empty;
            for (int i = 0; i < cmd.Parameters.Count; i++)
            {
                strColumn = strColumn + "[" + cmd.Parameters[i].ParameterName.Replace("@", " ").Trim() + "],";
                strValue = strValue + cmd.Parameters[i].ParameterName + ",";
            }
            // The trailing comma is cut, so cmd must already hold at least one parameter; with
            // none, Substring gets length -1 and throws.
            strColumn = strColumn.Substring(0, strColumn.Length - 1);
            strValue = strValue.Substring(0, strValue.Length - 1);
            string s = "INSERT INTO " + tableName + "(" + strColumn + ")" + "VALUES (" + strValue + ")";
            return s;

        }
        private string GetUpdateString(string tableName, DbCommand cmd, List<string> keyValus)
        {
            string strSet = string.Empty;
            for (int i = 0; i < cmd.Parameters.Count; i++)
            {
                strSet = strSet + "[" + cmd.Parameters[i].ParameterName.Replace("@", " ").Trim() + "]" + "=" + cmd.Parameters[i].ParameterName + ",";
            }
            strSet = strSet.Substring(0, strSet.Length - 1);

            string strWhere = string.Empty;
            for (int i = 0; i < keyValus.Count; i++)
            {
                strWhere = strWhere + keyValus[i] + "=@" + keyValus[i];
                if (i < keyValus.Count - 1)
                    strWhere += " AND ";

            }

            string s = "UPDATE " + tableName + " SET " + strSet + " WHERE " + strWhere;
            return s;

        }
       

        /// <summary>
        /// Adds one parameter per source column, in column order, named @ plus the column name;
        /// SetCmdPraramterValue relies on that order to pair parameter i with row value i, and the
        /// SQL builders rely on the names.
        /// </summary>
        private void SetPraramter(ref DbCommand cmd, DataColumnCollection columns)
        {
            for (int i = 0; i < columns.Count; i++)
            {
                DbParameter pra = GetDbParameter();
                pra.ParameterName = "@" + columns[i].ColumnName;
                // ImageData is given the binary type explicitly; the other parameters get no
                // DbType here and take it from the value assigned later.
                if (columns[i].ColumnName == "ImageData")//special column
                    pra.DbType = DbType.Binary;
                cmd.Parameters.Add(pra);
            }
        }
        /// <summary>
        /// Sets each parameter from the row value at the same index, first translating ids and
        /// names through the maps built for users and departments.
        /// </summary>
        private void SetCmdPraramterValue(ref DbCommand cmd, DataRow row)
        {
            for (int i = 0; i < row.ItemArray.Length; i++)
            {
                string str = cmd.Parameters[i].ParameterName;
                // 7 matches no case, so every column not listed in TableColumName goes to the
                // default branch.
                int n1 = 7;
                if (TableColumName.ContainsKey(str))
                    n1 = (int)TableColumName.GetByIndex(TableColumName.IndexOfKey(str));//if user or dept change ,
                switch (n1)
                {


                    case 0://tableName=user
                        try
                        {
                            // A UID missing from the map makes GetByIndex(-1) throw; the catch
                            // logs it and keeps the source value, so tables copied without the
                            // user map keep their original UIDs.
                            cmd.Parameters[i].Value = UidSortedList.GetByIndex(UidSortedList.IndexOfKey(row.ItemArray[i]));
                        }
                        catch (Exception ex)
                        {
                            LORVIRO.Utils.ExceptionManage(ex);
                            cmd.Parameters[i].Value = row.ItemArray[i];
                        }
                        break;
                    case 1:
                        // Department ids are always looked up in the map built by
                        // CreateDeptIdSortedList; unlike the uid case there is no catch here, so a
                        // DeptId absent from the map throws out of this method to the row loop's
                        // catch, which counts the row as failed.
                        cmd.Parameters[i].Value = DeptIdSortedList.GetByIndex(DeptIdSortedList.IndexOfKey(row.ItemArray[i]));
                        break;
                    case 2:
                        // An empty or null ParentId becomes DBNull; any other value must be in the
                        // parent map, or the lookup throws and the row fails.
                        cmd.Parameters[i].Value = (row.ItemArray[i].ToString() != string.Empty) ? DeptParentIdSortedList.GetByIndex(DeptParentIdSortedList.IndexOfKey(row.ItemArray[i])) : System.DBNull.Value;//ParentId
                        break;
                    case 3:
                        // Department names follow the same pattern through DeptNameSortedList.
                        cmd.Parameters[i].Value = (row.ItemArray[i].ToString() != string.Empty) ? DeptNameSortedList.GetByIndex(DeptNameSortedList.IndexOfKey(row.ItemArray[i])) : System.DBNull.Value;
                        break;
                    // The image bytes are copied unchanged.
                    case 4:// imageData
                        cmd.Parameters[i].Value = row.ItemArray[i];
                        // The first column's value is also read as a number, and if it is a source
                        // uid in the user map, parameter 0 is overwritten with the mapped uid.
                        // This works because ImageData comes after the first column, whose
                        // default-case value it replaces; a non-numeric first value makes Convert
                        // throw and the row fails. Example: ID 5 mapped to 41 is written as 41.
                        if (UidSortedList.ContainsKey(Convert.ToInt32(row.ItemArray[0].ToString())))
                            cmd.Parameters[0].Value = UidSortedList.GetByIndex(UidSortedList.IndexOfKey(Convert.ToInt32(row.ItemArray[0].ToString())));
                        break;
                    case 5: //date
                        // A missing date becomes the current time as text in the current culture's
                        // format.
                        cmd.Parameters[i].Value = (row.ItemArray[i].ToString() != string.Empty) ? row.ItemArray[i].ToString() : DateTime.Now.ToString();
                        break;
                    case 6://sex
                        // A missing sex value becomes M.
                        cmd.Parameters[i].Value = (row.ItemArray[i].ToString() != string.Empty) ? row.ItemArray[i].ToString() : "M";
                        break;
                    default:
                        // Values reading true or false in any case keep their original object so
                        // booleans stay typed; empty values, DBNull included since its text is
                        // empty, become DBNull; everything else, numbers and dates too, is sent as
                        // its string form.
                        if (row.ItemArray[i].ToString().ToUpper() == "FALSE" || row.ItemArray[i].ToString().ToUpper() == "TRUE")
                            cmd.Parameters[i].Value = row.ItemArray[i];
                        else if (row.ItemArray[i].ToString() == string.Empty)
                            cmd.Parameters[i].Value = System.DBNull.Value;
                        else
                            cmd.Parameters[i].Value = row.ItemArray[i].ToString();

                        break;


                }
            }
        }

        /// <summary>
        /// Copies one table. queryValue lists the source columns in the order the parameters will
        /// follow, and its first pkeyNum entries, which must be bracketed, form the key used to
        /// find the row in the destination. With update false, a row whose key already exists
        /// counts as failed and is left as it is; with update true it is overwritten. Returns this
        /// table's success and failure counts with one error entry per failed row.
        /// </summary>
        private DbMigrationMessage TransitionTable(string tableName, int pkeyNum, string queryValue, bool update)
        {
            DbMigrationMessage message = new DbMigrationMessage();

            string tableNameStr = tableName + ":";
            DataSet dataSet = new DataSet();


            int sucessCount = 0;
            int failedCount = 0;

            // Keys are the first pkeyNum entries, trimmed, with the first and last characters
            // dropped to remove the brackets. Example: [RuleId] ,[Item],... with pkeyNum 2 gives
            // RuleId and Item.
            string[] stringAry = queryValue.Split(',');
             
            List<string> keyValus = new List<string>();
            for (int i = 0; i < pkeyNum; i++)
            {
                string str = stringAry[i].Trim();
                keyValus.Add(str.Substring(1, str.Length - 2));
            }

            // Sorting by the first key is what puts root departments ahead of their children for
            // CreateDeptIdSortedList.
            string queryString = "SELECT " + queryValue + " FROM " + tableName + "  Order by " + keyValus[0];

            using (DbConnection srcconn = GetSourceConn())
            {
                try
                {
                    using (DbCommand cmd = srcconn.CreateCommand())
                    {
                        cmd.CommandText = queryString;
                        cmd.CommandType = CommandType.Text;
                        // The whole source table is loaded into memory before the destination is
                        // opened, so the two connections are not open at the same time here.
                        dataSet = GetDataSet(cmd);
                    }

                    // Gives empty counts when no table came back.
                    if (dataSet.Tables.Count == 0 || dataSet.Tables[0] == null)
                    {
                        return message;
                    }
                }
                catch (Exception ex)
                {
                    // A read failure is recorded as a table-level error message.
                    message.ErrorMessge.Add(tableNameStr + ex.Message.ToString() + Environment.NewLine);
                }

                srcconn.Close();
                srcconn.Dispose();
            }
            

            using (DbConnection destConn = GetDestConn())
            {
                DbCommand cmd = destConn.CreateCommand();

                // The user and department maps are built on the destination, from the source rows
                // just read, before any parameters are added; they stay on the instance for later
                // tables.
                if ("lorviro_Users" == tableName)
                    CreateUidSortedList(cmd,dataSet.Tables[0].Columns);
                if ("lorviro_Dept" == tableName)
                {
                    CreateDeptIdSortedList(cmd,dataSet.Tables[0].Columns);
                    CreatDeptNameSortedList(cmd, dataSet.Tables[0].Columns);
                }




                // All SQL texts are built once from the parameter set and reused for every row;
                // only the parameter values change.
                SetPraramter(ref cmd, dataSet.Tables[0].Columns);
                string selectString = GetSelectString(tableName, keyValus);
                string insertString = GetInsertString(tableName, cmd);
                string updateString = GetUpdateString(tableName, cmd, keyValus);
                string deleteString = string.Empty;


                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {

                    try
                    {
                        SetCmdPraramterValue(ref cmd, dataSet.Tables[0].Rows[i]);
                        // The key lookup runs with every parameter attached, but only the key
                        // placeholders appear in its text.
                        cmd.CommandText = selectString;
                        bool isExistRow = false;
                        using (DbDataReader r = cmd.ExecuteReader())
                        {
                            while (r.Read())
                            {
                                isExistRow = true;
                                break;
                            }
                        }

                        if (!isExistRow)
                        {
                            cmd.CommandText = insertString;
                            cmd.ExecuteNonQuery();
                            sucessCount++;
                        }
                        else
                        {
                            if (update)
                            {
                                cmd.CommandText = updateString;
                                cmd.ExecuteNonQuery();
                                sucessCount++;
                            }
                            else
                            {

                                // An existing row without update counts as failed, and its message
                                // holds only the table name, with no reason.
                                failedCount++;
                                message.ErrorMessge.Add(tableNameStr);
                            }

                        }


                    }
                    catch (Exception ex)
                    {
                        // Any exception, failed map lookups included, marks only this row as
                        // failed, and the loop goes on with the next row.
                        failedCount++;
                        message.ErrorMessge.Add(tableNameStr + ex.Message.ToString() + Environment.NewLine);

                    }
                    


                }
            }

            message.SuccessNum = sucessCount;
            message.FailedNum = failedCount;

            return message;
        }


        /// <summary>
        /// Copies lorviro_Dept and so fills the department maps; call it before MigratioUser or
        /// MigrationDevice on the same instance so that DeptId values in lorviro_Users and
        /// lorviro_Place can be translated.
        /// </summary>
        public DbMigrationMessage MigrationDept(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            result = TransitionDept(update);
            return result;
        }

        /// <summary>
        /// lorviro_Users is copied before lorviro_UserEx and lorviro_ImageBin, which translate user
        /// ids through the uid map it fills.
        /// </summary>
        public DbMigrationMessage MigratioUser(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            DbMigrationMessage ret = new DbMigrationMessage();

            result = TransitionWeekend(update);
           
            ret = TransitioHoliday(update);
            result.Sum(ret);
            ret = TransitionRuleList(update);
            result.Sum(ret);
            ret = TransitionRule(update);
            result.Sum(ret);

            ret = TransitionUser(update);
            result.Sum(ret);
            ret = TransitionUserEx(update);
            result.Sum(ret);

          
            
            ret = TransitionImageBin(update);
            result.Sum(ret);


            ret = TransitionEnroll(update);
            result.Sum(ret);
            
           return result;
        }

        /// <summary>
        /// Segments, shifts and groups are copied before the two link tables that join them.
        /// </summary>
        public DbMigrationMessage MigrationShift(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            DbMigrationMessage ret = new DbMigrationMessage();


            result = ret = TransitionShfitSegment(update);

            ret = TransitionShfit(update);
            result.Sum(ret);
            ret = TransitionShiftGroup(update);
            result.Sum(ret);

            ret = TransitionSegmentList(update);
            result.Sum(ret);
            ret = TransitionShfitList(update);
            result.Sum(ret);
            return result;
        }

        public DbMigrationMessage MigrationAttTypeItem(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            DbMigrationMessage ret = new DbMigrationMessage();

            result = TransitionAttType(update);
            ret = TransitionAttTypeItem(update);
            result.Sum(ret);
            return result;
        }
        public DbMigrationMessage MigrationAttRecord(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            result = TransitionAttRecord(update);
            return result;
        }
        public DbMigrationMessage MigrationLeaveRecort(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            result = TransitionAttLeaveRecord(update);
            return result;
        }
        /// <summary>
        /// lorviro_AttResultRecord rows carry a UID key that is translated through the uid map when
        /// MigratioUser has already run on this instance.
        /// </summary>
        public DbMigrationMessage MigrationAttResultRecord(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            result = TransitionAttResultRecord(update);

            return result;
        }
        /// <summary>
        /// Log types are copied before log rows.
        /// </summary>
        public DbMigrationMessage MigrationLog(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            DbMigrationMessage ret = new DbMigrationMessage();

            result = TransitionLogType(update);
            ret = TransitionLog(update);
            result.Sum(ret);

            return result;
        }

        /// <summary>
        /// Places come before devices; lorviro_Place has a DeptId column, so the department map
        /// must already be filled or its rows fail.
        /// </summary>
        public DbMigrationMessage MigrationDevice(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            DbMigrationMessage ret = new DbMigrationMessage();

            result = TransitionPlace(update);
            ret = TransitionDevice(update);
            result.Sum(ret);

            ret = TransitionEnrollDevice(update);
            result.Sum(ret);
            return result;
        }

        /// <summary>
        /// None of these tables has a column that SetCmdPraramterValue remaps, so this does not
        /// depend on the order of the other Migration calls.
        /// </summary>
        public DbMigrationMessage MigrationAccessControl(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            DbMigrationMessage ret = new DbMigrationMessage();

            result = TransitionAreaTime(update);

            ret = TransitionPassTime(update);
            result.Sum(ret);

            ret = TransitionGroupTime(update);
            result.Sum(ret);

            ret = TransitionAccessConctorlSettings(update);
            result.Sum(ret);

            return result;
        }

        /// <summary>
        /// UserRoles, UserColumns and UserSettings carry UID values translated through the uid map.
        /// </summary>
        public DbMigrationMessage MigrationSoftwearSetting(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            DbMigrationMessage ret = new DbMigrationMessage();

            result = TransitionResources(update);
            ret = TransitionRoles(update);
            result.Sum(ret);
            ret = TransitionRoleResources(update);
            result.Sum(ret);

            ret = TransitionUserRoles(update);
            result.Sum(ret);
            // Only lorviro_UserColumns is guarded: an exception from it is logged and its result
            // left out, and the settings tables that follow are still copied.
            try
            {
                ret = TransitionUserColumns(update);
                result.Sum(ret);
            }
            catch(Exception ex)
            {
                LORVIRO.Utils.ExceptionManage(ex);
            }
            

            ret = TransitionSysSettings(update);
            result.Sum(ret);
            ret = TransitionUserSettings(update);
            result.Sum(ret);

            return result;


        }

        /// <summary>
        /// Keyed on DeptId. DeptId, ParentId and DeptName must stay the first three columns because
        /// the two department map builders read them by position, and all three are translated
        /// through the department maps.
        /// </summary>
        private DbMigrationMessage TransitionDept(bool updateValue)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_Dept";
            int pkeyNum = 1;

            string queryValue = "[DeptId], [ParentId], [DeptName], [Remark]";
            result = TransitionTable(tableName, pkeyNum, queryValue, updateValue);
            return result;
        }

       


        /// <summary>
        /// LastUpdatedDate goes through the date default; the unbracketed day columns work too,
        /// since keys are taken only from the first entry.
        /// </summary>
        private DbMigrationMessage TransitionWeekend(bool updateValue)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_Weekend";
            int pkeyNum = 1;
            string queryValue = "[WeekendId], [WeekendName], [MonAm], [MonPm], [TueAm], TuePm, WedAm, WedPm, ThurAm, ThurPm, FriAm, FriPm, SatAm, SatPm, SunAm, SunPm, [Remark], [CreateDate], [LastUpdatedDate], [LastUpdatedUID]";
            result = TransitionTable(tableName, pkeyNum, queryValue, updateValue);
            return result;
        }

        private DbMigrationMessage TransitioHoliday(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_Holiday";
            int pkeyNum = 1;
            string queryValue = "[HolidayId], [HolidyName], [BeginDate], [EndDate], [Remark], [CreateDate], [LastUpdatedDate], [LastUpdatedUID]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }

        private DbMigrationMessage TransitionRuleList(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_RuleList";
            int pkeyNum = 1;
            string queryValue = "[RuleId], [RuleName], [IsVoid], [IsDefault], [Remark]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }

        /// <summary>
        /// Two key columns, RuleId and Item, identify a row in both the lookup and the update.
        /// </summary>
        private DbMigrationMessage TransitionRule(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_Rule";
            int pkeyNum = 2;
            string queryValue = "[RuleId] ,[Item],[ItemValue],[IsValid] ,[LastUpdatedDate] ,[LastUpdatedUID]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }

  

        /// <summary>
        /// UID and DIN must stay first and second because CreateUidSortedList reads them by
        /// position; UID, Sex, DeptId and LastUpdatedDate are each remapped or defaulted in
        /// SetCmdPraramterValue.
        /// </summary>
        private DbMigrationMessage TransitionUser(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_Users";
            int pkeyNum = 1;
            string queryValue = "[UID], [DIN], [PIN], [UserName], [Sex], [Password], [PasswordQuestion], [PasswordAnswer], [IsApproved], [IsLockedOut],  [CreateDate], [LastLoginDate],  [DeptId], [AttId], [RuleId], [WeekendId], [LastUpdatedUID],[LastUpdatedDate], [Comment]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }


        private DbMigrationMessage TransitionUserEx(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_UserEx";
            int pkeyNum = 1;
            string queryValue = "[UID], [Email], [Birthday], [Title], [RegisterDate], [IDNumber], [HomeAddress], [PhoneNumber]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }


        /// <summary>
        /// Keyed on DIN and BackupNumber; no column here is remapped, so enrolment rows keep their
        /// source DIN.
        /// </summary>
        private DbMigrationMessage TransitionEnroll(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_Enroll";
            int pkeyNum = 2;
            string queryValue = "[DIN], [BackupNumber], [Privilege], [Password], [Fingerprint], [Enable], [AccessTimeZone], [ValidDate], [InvalidDate], [UnlockGroup] ";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }


        private DbMigrationMessage TransitionAttType(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_AttType";
            int pkeyNum = 1;
            string queryValue = "[TypeId], [TypeName], [Remark] ";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }
        private DbMigrationMessage TransitionAttTypeItem(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_AttTypeItem";
            int pkeyNum = 1;
            string queryValue = " [ItemId],[TypeId], ItemName, [Unit], MiniCalcValue, RoundType, Symbol, [Remark], [CreateDate], [LastUpdatedDate], [LastUpdatedUID]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }

        /// <summary>
        /// Keyed on DIN and Clock.
        /// </summary>
        private DbMigrationMessage TransitionAttRecord(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_AttRecord";
            int pkeyNum = 2;
            string queryValue = "[DIN],[Clock],[DN],[VerifyMode],[AttTypeId],[CollectDate],[LastUpdatedUID],[LastUpdatedDate],[Remark]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }

        /// <summary>
        /// Keyed on UID and FromDate; UID goes through the uid map.
        /// </summary>
        private DbMigrationMessage TransitionAttLeaveRecord(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_AttLeaveRecord";
            int pkeyNum = 2;
            string queryValue = " [UID],[FromDate],[ToDate],[AttTypeId],[ResultTime],[LastUpdatedUID],[LastUpdatedDate],[Remark]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }
        /// <summary>
        /// Keyed on UID and AttDate.
        /// </summary>
        private DbMigrationMessage TransitionAttResultRecord(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_AttResultRecord";
            int pkeyNum = 2;
            string queryValue = "[UID],[AttDate],[AttId] ,[TimeString] ,[Remark] ,[A01],[B01] ,[B02] ,[B03],[C01],[D01],[D02],[D03] ,[D04],[D05],[D06],[D07],[E01],[F01],[G01],[G02] ,[G03]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }

        /// <summary>
        /// Keyed on ID and DN.
        /// </summary>
        private DbMigrationMessage TransitionAreaTime(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_AreaTime";
            int pkeyNum = 2;
            string queryValue = "[ID], [DN], [ItemName], [Sunday], [Monday], [Tuesday], [Wednesday], [Thursday], [Friday], [Saturday], [Remark] ";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }
        private DbMigrationMessage TransitionPassTime(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_PassTime";
            int pkeyNum = 2;
            string queryValue = "[ID], [DN], [ItemName], [StartTime], [EndTime], [Remark]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }
        private DbMigrationMessage TransitionGroupTime(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_GroupTime";
            int pkeyNum = 2;
            string queryValue = "[ID], [DN], [ItemName], [PassTime0], [PassTime1], [PassTime2],[PassTime3], [PassTime4], [PassTime5], [PassTime6], [PassTime7], [PassTime8], [PassTime9], [Remark]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }

        /// <summary>
        /// DeptId is translated through the department map.
        /// </summary>
        private DbMigrationMessage TransitionPlace(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_Place";
            int pkeyNum = 1;
            string queryValue = "[PlaceId], [PlaceName], [DeptId], [LastUpdatedDate], [LastUpdatedUID], [Remark]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }
        /// <summary>
        /// All three columns form the key, so an update only rewrites the same values.
        /// </summary>
        private DbMigrationMessage TransitionEnrollDevice(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_EnrollDevice";
            int pkeyNum = 3;
            string queryValue = "[DIN] ,[BackupNumber],[DN]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }

        /// <summary>
        /// ID must stay first and ImageData second, since the ImageData case rewrites parameter 0
        /// with the mapped uid.
        /// </summary>
        private DbMigrationMessage TransitionImageBin(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_ImageBin";
            int pkeyNum = 1;
            string queryValue = "[ID],[ImageData],[ImageName],[ImageType],[ImageLength] ,[CreateDate],[LastUpdatedUID],[LastUpdatedDate],[Remark]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }
        

        /// <summary>
        /// Keyed on Item alone.
        /// </summary>
        private DbMigrationMessage TransitionSysSettings(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_SysSettings";
            int pkeyNum = 1;
            string queryValue = "[Item],[ItemValue],[LastUpdatedDate],[LastUpdatedUID]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }
        /// <summary>
        /// Keyed on CreateDate.
        /// </summary>
        private DbMigrationMessage TransitionAccessConctorlSettings(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_AccessControlSettings";
            int pkeyNum = 1;
            string queryValue = "[CreateDate] ,[OpenDoorTime],[OpenAlarmTime] ,[ForceOpenTime] ,[InputAlarm1] ,[InputAlarm2]  ,[ForceAlarmFlag] ,[ForceAlarmAct] ,[VrefyMode] ,[UserPeriod] ,[Weigand],[AntiPassback]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }

        private DbMigrationMessage TransitionDevice(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_Device";
            int pkeyNum = 1;
            string queryValue = "[DN],[Communication],[Baudrate],[ComPort] ,[Password] ,[IpPort] ,[IpAddress] , [SN]  ,[Use] ,[Model],[CreateDate]  ,[LastUpdatedDate] ,[LastUpdatedUID]  ,[PlaceId] ,[Label]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }

        private DbMigrationMessage TransitionLogType(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_LogType";
            int pkeyNum = 1;
            string queryValue = " [TypeId], [TypeName]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }
        /// <summary>
        /// Keyed on LogTypeId and LogDate.
        /// </summary>
        private DbMigrationMessage TransitionLog(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_Log";
            int pkeyNum = 2;
            string queryValue = "[LogTypeId], [LogDate], [OperateUID], [LogContent], [OperateResult]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }

        /// <summary>
        /// Keyed on SegmentId; the rest of the list mixes bracketed and bare names, which matters
        /// only for key entries.
        /// </summary>
        private DbMigrationMessage TransitionShfitSegment(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_ShiftSegment";
            int pkeyNum = 1;
            string queryValue = " [SegmentId], [SegmentName], [TypeId], BeginAttTime, EndAttTime, StartWorkTime, OffWorkTime, ToPunchIn, ToPunchOut,  CalcBeLate, CalcLeaveEarly, CalcAbsence, CalcStayAway, ResultHours, ResultDays, DeductMinutes, Color, Remark, [CrossDays]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }
        private DbMigrationMessage TransitionShfit(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_Shift";
            int pkeyNum = 1;
            string queryValue = " [ShiftId], [ShiftName], [Remark]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }
        private DbMigrationMessage TransitionSegmentList(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_SegmentList";
            int pkeyNum = 2;
            string queryValue = "[SegmentId],[ShiftId]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }
        private DbMigrationMessage TransitionShiftGroup(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_ShiftGroup";
            int pkeyNum = 1;
            string queryValue = "[GroupId], [GroupName], [Remark]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }
        private DbMigrationMessage TransitionShfitList(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_ShiftList";
            int pkeyNum = 2;
            string queryValue = " [ShiftId],[GroupId]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }

        private DbMigrationMessage TransitionResources(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_Resources";
            int pkeyNum = 1;
            string queryValue = "[TypeId],[ResourceName],[Remark]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }
        /// <summary>
        /// Keyed on RoleName.
        /// </summary>
        private DbMigrationMessage TransitionRoles(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_Roles";
            int pkeyNum = 1;
            string queryValue = " [RoleName],[Remark]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }
        private DbMigrationMessage TransitionRoleResources(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_RoleResources";
            int pkeyNum = 2;
            string queryValue = " [RoleId],[ResourceId],[OperLevel]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }
        private DbMigrationMessage TransitionUserRoles(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_UserRoles";
            int pkeyNum = 2;
            string queryValue = " [UID],[RoleId]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }

        /// <summary>
        /// Three key columns: UID, ReportId and ColumnName.
        /// </summary>
        private DbMigrationMessage TransitionUserColumns(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_UserColumns";
            int pkeyNum = 3;
            string queryValue = "[UID] ,[ReportId],[ColumnName],[Width],[Visible]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }
        /// <summary>
        /// Keyed on UID and Item.
        /// </summary>
        private DbMigrationMessage TransitionUserSettings(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_UserSettings";
            int pkeyNum = 2;
            string queryValue = "[UID] ,[Item],[ItemValue],[LastUpdatedDate]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }
        private DbMigrationMessage TransitionUserDeptst(bool update)
        {
            DbMigrationMessage result = new DbMigrationMessage();
            string tableName = "lorviro_UserDepts";
            int pkeyNum = 2;
            string queryValue = " [UID],[DeptId]";
            result = TransitionTable(tableName, pkeyNum, queryValue, update);
            return result;
        }
    }
}
