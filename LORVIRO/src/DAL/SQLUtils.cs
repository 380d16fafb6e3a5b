using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace LORVIRO.DAL
{
    /// <summary>
    /// SQL Server mode: connection strings, checks, server and database lists, creating,
    /// attaching, backing up and restoring the database, and running the embedded update scripts.
    /// Every member returns false (or an empty result) instead of throwing when the server cannot
    /// be reached.
    /// </summary>
    public class SQLUtils
    {
        private const int ConnectTimeout = 5;

        /// <summary>
        /// The SQL Server connection string the program is set to: the "connectstring" setting,
        /// stored encrypted (plain text is taken as it is). Empty when none is set.
        /// </summary>
        public static string GetDefaultConnectiongString()
        {
            string stored = Utils.GetAccessSettingsValue("connectstring");
            if (string.IsNullOrEmpty(stored)) return string.Empty;
            try
            {
                string plain = LORVIRO.Core.Encrypt.DecryptString(stored);
                if (!string.IsNullOrEmpty(plain) && plain.IndexOf('=') > 0) return plain;
            }
            catch (Exception)
            {
            }
            return stored;
        }

        /// <summary>
        /// The database (Initial Catalog) of the program's connection string.
        /// </summary>
        public static string GetDefaultDatabase()
        {
            return GetDefaultDatabase(GetDefaultConnectiongString());
        }

        /// <summary>
        /// The database (Initial Catalog) named in a connection string, "" when there is none.
        /// </summary>
        public static string GetDefaultDatabase(string connectionString)
        {
            try
            {
                return new SqlConnectionStringBuilder(connectionString ?? string.Empty).InitialCatalog;
            }
            catch (ArgumentException)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// A connection string for the server and database: SQL Server login when a user is
        /// given, Windows authentication otherwise.
        /// </summary>
        public static string PackConnectString(string server, string database, string user, string password)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = (server ?? string.Empty).Trim();
            builder.InitialCatalog = string.IsNullOrEmpty(database) ? "master" : database.Trim();
            if (string.IsNullOrEmpty(user))
            {
                builder.IntegratedSecurity = true;
            }
            else
            {
                builder.UserID = user.Trim();
                builder.Password = password ?? string.Empty;
            }
            builder.ConnectTimeout = ConnectTimeout;
            return builder.ConnectionString;
        }

        /// <summary>
        /// True when the connection opens and its database is the program's: lorviro_SysSettings
        /// holds systemname RAMS (the update scripts write it at start).
        /// </summary>
        public static bool CheckDatabase(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString)) return false;
            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                using (SqlCommand command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT [ItemValue] FROM lorviro_SysSettings WHERE [Item] = @item";
                    command.Parameters.AddWithValue("@item", "systemname");
                    connection.Open();
                    string name = command.ExecuteScalar() as string;
                    return string.Equals(name, "RAMS", StringComparison.OrdinalIgnoreCase);
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True when a connection with this string opens.
        /// </summary>
        private static bool CanConnect(string connectionString)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True when the server of the connection string is this machine (".", "(local)",
        /// localhost, this machine's name or one of its addresses, with or without an instance),
        /// so its files are paths on this machine.
        /// </summary>
        public static bool IsHost(string connectionString)
        {
            string server;
            try
            {
                server = new SqlConnectionStringBuilder(connectionString ?? string.Empty).DataSource;
            }
            catch (ArgumentException)
            {
                return false;
            }
            if (string.IsNullOrEmpty(server)) return false;
            server = server.Trim();
            if (server.StartsWith("tcp:", StringComparison.OrdinalIgnoreCase)) server = server.Substring(4);
            int cut = server.IndexOfAny(new char[] { '\\', ',' });
            if (cut >= 0) server = server.Substring(0, cut);
            server = server.Trim().ToLowerInvariant();
            if (server == "." || server == "(local)" || server == "localhost" || server == "(localdb)") return true;
            if (server == Dns.GetHostName().ToLowerInvariant() || server == Environment.MachineName.ToLowerInvariant()) return true;
            IPAddress address;
            if (IPAddress.TryParse(server, out address))
            {
                if (IPAddress.IsLoopback(address)) return true;
                try
                {
                    foreach (IPAddress local in Dns.GetHostAddresses(Dns.GetHostName()))
                    {
                        if (local.Equals(address)) return true;
                    }
                }
                catch (Exception)
                {
                }
            }
            return false;
        }

        /// <summary>
        /// True when the server accepts the login (a connection to master opens).
        /// </summary>
        public static bool ConnectLocalServer(string server, string user, string password)
        {
            return CanConnect(PackConnectString(server, "master", user, password));
        }

        /// <summary>
        /// True when the database on the server opens with the login.
        /// </summary>
        public static bool ConnectDatabase(string server, string database, string user, string password)
        {
            return CanConnect(PackConnectString(server, database, user, password));
        }

        /// <summary>
        /// The SQL Server instances visible on the network, "server" or "server\instance",
        /// joined with '@'; empty when none is found or the lookup is not available.
        /// </summary>
        public static string GetServers()
        {
            List<string> servers = new List<string>();
            try
            {
                DataTable table = SqlDataSourceEnumerator.Instance.GetDataSources();
                foreach (DataRow row in table.Rows)
                {
                    string server = Convert.ToString(row["ServerName"]);
                    string instance = table.Columns.Contains("InstanceName") ? Convert.ToString(row["InstanceName"]) : string.Empty;
                    if (string.IsNullOrEmpty(server)) continue;
                    string name = string.IsNullOrEmpty(instance) ? server : server + "\\" + instance;
                    if (!servers.Contains(name)) servers.Add(name);
                }
            }
            catch (Exception)
            {
            }
            return string.Join("@", servers.ToArray());
        }

        /// <summary>
        /// The user databases of the server (not master, model, msdb, tempdb), by name.
        /// </summary>
        public static List<string> GetServerDatabases(string server, string user, string password)
        {
            List<string> databases = new List<string>();
            try
            {
                using (SqlConnection connection = new SqlConnection(PackConnectString(server, "master", user, password)))
                using (SqlCommand command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT name FROM sys.databases WHERE database_id > 4 ORDER BY name";
                    connection.Open();
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read()) databases.Add(reader.GetString(0));
                    }
                }
            }
            catch (Exception)
            {
            }
            return databases;
        }

        /// <summary>
        /// A database name as a bracketed identifier.
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        private static bool Execute(string connectionString, string sql, params SqlParameter[] parameters)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                using (SqlCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    command.CommandTimeout = 0;
                    command.Parameters.AddRange(parameters);
                    connection.Open();
                    command.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception ex)
            {
                LORVIRO.Att.Utils.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Creates an empty database on the server of the (master) connection string.
        /// </summary>
        public static bool CreateNewDatabase(string connectionString, string name)
        {
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(name.Trim())) return false;
            return Execute(connectionString, "CREATE DATABASE " + QuoteName(name.Trim()));
        }

        /// <summary>
        /// Attaches the database file (.mdf, a path on the server's machine) under the name.
        /// </summary>
        public static bool AppendSqlDatabase(string connectionString, string name, string path)
        {
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(path)) return false;
            return Execute(connectionString, "EXEC sp_attach_single_file_db @dbname = @name, @physname = @path",
                new SqlParameter("@name", name.Trim()), new SqlParameter("@path", path.Trim()));
        }

        /// <summary>
        /// Backs the program's database up to path, a .bak path on the server's machine. A
        /// folder (ending with a separator) or an empty path gets the file name
        /// RAMS_AutoBackup_yyyyMMddHHmmssfff.bak (empty: the server's backup folder). With log,
        /// the backup is logged (LD04) with its path, which the restore list offers.
        /// </summary>
        public static bool BackUpDatabase(string path, bool log)
        {
            string connectionString = GetDefaultConnectiongString();
            string database = GetDefaultDatabase(connectionString);
            if (string.IsNullOrEmpty(database)) return false;
            string file = path ?? string.Empty;
            if (file.Length == 0 || file.EndsWith("\\") || file.EndsWith("/"))
                file = file + "RAMS_AutoBackup_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".bak";
            // The server writes the file; on this machine its folder can be made first.
            if (IsHost(connectionString) && Path.IsPathRooted(file))
            {
                try
                {
                    string folder = Path.GetDirectoryName(file);
                    if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder)) Directory.CreateDirectory(folder);
                }
                catch (Exception ex)
                {
                    LORVIRO.Att.Utils.WriteLog(ex.Message);
                }
            }
            bool result = Execute(connectionString, "BACKUP DATABASE @db TO DISK = @file WITH INIT",
                new SqlParameter("@db", database), new SqlParameter("@file", file));
            if (log)
                LORVIRO.Att.Utils.LogBackup(file, result);
            return result;
        }

        /// <summary>
        /// Restores the program's database from a .bak file on the server's machine, replacing
        /// it; other connections are closed for the restore.
        /// </summary>
        public static bool RestoreDatabase(string file)
        {
            string connectionString = GetDefaultConnectiongString();
            string database = GetDefaultDatabase(connectionString);
            if (string.IsNullOrEmpty(database) || string.IsNullOrEmpty(file)) return false;
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString);
            builder.InitialCatalog = "master";
            builder.Pooling = false;
            SqlConnection.ClearAllPools();
            string quoted = QuoteName(database);
            string sql = "ALTER DATABASE " + quoted + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE; "
                + "RESTORE DATABASE @db FROM DISK = @file WITH REPLACE; "
                + "ALTER DATABASE " + quoted + " SET MULTI_USER;";
            bool result = Execute(builder.ConnectionString, sql, new SqlParameter("@db", database), new SqlParameter("@file", file));
            if (!result)
                Execute(builder.ConnectionString, "ALTER DATABASE " + quoted + " SET MULTI_USER");
            return result;
        }

        /// <summary>
        /// Compacts the database of the connection string (shrinks it). The name passed is used
        /// only when the connection string names no database: the caller takes the last value of
        /// the connection string, which need not be the database.
        /// </summary>
        public static bool RepairDatabase(string connectionString, string database)
        {
            string name = GetDefaultDatabase(connectionString);
            if (string.IsNullOrEmpty(name)) name = (database ?? string.Empty).Trim();
            if (string.IsNullOrEmpty(name)) return false;
            return Execute(connectionString, "DBCC SHRINKDATABASE (" + QuoteName(name) + ")");
        }

        /// <summary>
        /// Runs a script embedded in the program ("Database.Script.X.sql", the resource name
        /// below the root namespace) against the database, creating the database first when the
        /// server lacks it. The script is split into batches at lines holding only GO. False
        /// when the script is missing or a batch fails.
        /// </summary>
        public static bool ExecuteFileSql(string masterConnectionString, string database, string scriptName)
        {
            string script = ReadEmbeddedScript(scriptName);
            if (script == null || string.IsNullOrEmpty(database)) return false;
            try
            {
                using (SqlConnection connection = new SqlConnection(masterConnectionString))
                {
                    connection.Open();
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        command.CommandTimeout = 0;
                        command.CommandText = "IF DB_ID(@db) IS NULL EXEC('CREATE DATABASE ' + @quoted)";
                        command.Parameters.AddWithValue("@db", database);
                        command.Parameters.AddWithValue("@quoted", QuoteName(database));
                        command.ExecuteNonQuery();
                    }
                    connection.ChangeDatabase(database);
                    foreach (string batch in Regex.Split(script, @"^\s*GO\s*(?:--.*)?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    {
                        if (batch.Trim().Length == 0) continue;
                        using (SqlCommand command = connection.CreateCommand())
                        {
                            command.CommandTimeout = 0;
                            command.CommandText = batch;
                            command.ExecuteNonQuery();
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LORVIRO.Att.Utils.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The text of the embedded script whose resource name ends with scriptName, or null.
        /// </summary>
        private static string ReadEmbeddedScript(string scriptName)
        {
            Assembly assembly = typeof(SQLUtils).Assembly;
            foreach (string name in assembly.GetManifestResourceNames())
            {
                if (!name.EndsWith(scriptName, StringComparison.OrdinalIgnoreCase)) continue;
                using (Stream stream = assembly.GetManifestResourceStream(name))
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8, true))
                {
                    return reader.ReadToEnd();
                }
            }
            return null;
        }
    }
}
