// Stand-in for the Jet/ACE OLE DB engine (Microsoft.Jet.OLEDB.4.0 / Microsoft.ACE.OLEDB.12.0),
// which does not exist here: an Access data source is served by SQLite through Mono.Data.Sqlite.
// The connection string is Jet's (Provider=...;Data Source=...\LORVIRO.mdb;Jet OLEDB:Database
// Password=...): the .mdb path names a SQLite file. Backslashes become '/', since native SQLite
// does not see Mono's MONO_IOMAP. Where the file is missing, it is made from the schema script
// LORVIRO.sql in the same folder. The password is not checked. An Excel data source (Extended
// Properties=Excel ...) is a workbook served by ExcelWorkbook (NPOI); it is written to its file
// when the connection closes.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        /// <summary>The schema script a missing database file is made from.</summary>
        internal const string SchemaScript = "LORVIRO.sql";

        // Connections are opened per call while background work writes; waits for a lock
        // instead of failing at once.
        private const int BusyTimeoutMilliseconds = 30000;

        private static readonly object CreateLock = new object();

        private string _connectionString = string.Empty;
        private string _dataSource = string.Empty;
        private SqliteConnection _inner;
        private ExcelWorkbook _excel;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                if (State != ConnectionState.Closed)
                    throw new InvalidOperationException("Not allowed to change the 'ConnectionString' property. The connection's current state is open.");
                _connectionString = value ?? string.Empty;
                _dataSource = string.Empty;
            }
        }

        public override string Database
        {
            get { return string.Empty; }
        }

        public override string DataSource
        {
            get { return _dataSource; }
        }

        public override string ServerVersion
        {
            get { return "04.00.0000"; }
        }

        public override ConnectionState State
        {
            get { return _excel != null || _inner != null && _inner.State == ConnectionState.Open ? ConnectionState.Open : ConnectionState.Closed; }
        }

        internal SqliteConnection Inner
        {
            get { return _inner; }
        }

        /// <summary>The workbook of an open Excel connection; null for an Access one.</summary>
        internal ExcelWorkbook Excel
        {
            get { return _excel; }
        }

        public override void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");

            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            try
            {
                builder.ConnectionString = _connectionString;
            }
            catch (ArgumentException ex)
            {
                throw new OleDbException("Format of the initialization string does not conform to the OLE DB specification.", ex);
            }
            string provider = Get(builder, "Provider");
            if (provider.Length == 0)
                throw new ArgumentException("An OLE DB Provider was not specified in the ConnectionString.  An example would be, 'Provider=SQLOLEDB;'.");
            if (provider.IndexOf("Microsoft.Jet.OLEDB", StringComparison.OrdinalIgnoreCase) < 0
                && provider.IndexOf("Microsoft.ACE.OLEDB", StringComparison.OrdinalIgnoreCase) < 0)
                throw new InvalidOperationException("The '" + provider + "' provider is not registered on the local machine.");

            string path = MapPath(Get(builder, "Data Source"));
            _dataSource = path;
            string extendedProperties = Get(builder, "Extended Properties");
            if (ExcelWorkbook.IsExcel(extendedProperties))
            {
                _excel = ExcelWorkbook.Open(path, extendedProperties);
                return;
            }
            if (!File.Exists(path))
                CreateFromScript(path);

            // Write-ahead logging lets a connection write while another one still reads (the
            // program nests connections, as Jet allows).
            SqliteConnection inner = new SqliteConnection("Data Source=" + path + ";Version=3;Journal Mode=Wal;");
            try
            {
                inner.Open();
                using (SqliteCommand pragma = inner.CreateCommand())
                {
                    pragma.CommandText = "PRAGMA busy_timeout = " + BusyTimeoutMilliseconds;
                    pragma.ExecuteNonQuery();
                }
            }
            catch (SqliteException ex)
            {
                inner.Dispose();
                throw new OleDbException("Could not use '" + path + "'; " + ex.Message, ex);
            }
            _inner = inner;
        }

        public override void Close()
        {
            if (_excel != null)
            {
                ExcelWorkbook workbook = _excel;
                _excel = null;
                workbook.Save();
            }
            if (_inner != null)
            {
                _inner.Dispose();
                _inner = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException("Jet databases have no catalog to change to.");
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new NotSupportedException("Transactions are not used by the program and not served by the OLE DB stand-in.");
        }

        /// <summary>
        /// The "Tables" schema of an Excel connection (the sheets); other schemas are not served.
        /// </summary>
        public override DataTable GetSchema(string collectionName)
        {
            return GetSchema(collectionName, null);
        }

        public override DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            if (State != ConnectionState.Open)
                throw new InvalidOperationException("Invalid operation. The connection is closed.");
            if (_excel != null && string.Equals(collectionName, "Tables", StringComparison.OrdinalIgnoreCase))
                return _excel.GetTables();
            throw new NotSupportedException("The schema '" + collectionName + "' is not served by the OLE DB stand-in.");
        }

        public new OleDbCommand CreateCommand()
        {
            OleDbCommand command = new OleDbCommand();
            command.Connection = this;
            return command;
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        protected override DbProviderFactory DbProviderFactory
        {
            get { return OleDbFactory.Instance; }
        }

        private static string Get(DbConnectionStringBuilder builder, string key)
        {
            object value;
            if (builder.TryGetValue(key, out value) && value != null)
                return value.ToString().Trim();
            return string.Empty;
        }

        /// <summary>
        /// Turns the Windows path of the data source into a path native SQLite can open:
        /// backslashes become '/', and where the path does not exist as spelled, existing folders
        /// and files are matched without regard to case (as MONO_IOMAP=all does for managed code).
        /// </summary>
        internal static string MapPath(string dataSource)
        {
            if (dataSource.Length == 0)
                throw new OleDbException("Could not find file ''.");
            string path = dataSource.Replace('\\', '/');
            if (File.Exists(path) || Directory.Exists(path))
                return path;

            string[] parts = path.Split('/');
            string current = path.StartsWith("/") ? "/" : Directory.GetCurrentDirectory();
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i];
                if (part.Length == 0 || part == ".")
                    continue;
                string next = Path.Combine(current, part);
                if (!File.Exists(next) && !Directory.Exists(next) && Directory.Exists(current))
                {
                    foreach (string entry in Directory.GetFileSystemEntries(current))
                    {
                        if (string.Equals(Path.GetFileName(entry), part, StringComparison.OrdinalIgnoreCase))
                        {
                            next = entry;
                            break;
                        }
                    }
                }
                current = next;
            }
            return current;
        }

        /// <summary>
        /// Makes the database file from the schema script beside it; a failed script leaves no file.
        /// </summary>
        private static void CreateFromScript(string path)
        {
            lock (CreateLock)
            {
                if (File.Exists(path))
                    return;
                string folder = Path.GetDirectoryName(path);
                string script = MapPath(Path.Combine(string.IsNullOrEmpty(folder) ? "." : folder, SchemaScript));
                if (!File.Exists(script))
                    throw new OleDbException("Could not find file '" + path + "'.");

                string temp = path + ".creating";
                if (File.Exists(temp))
                    File.Delete(temp);
                try
                {
                    using (SqliteConnection connection = new SqliteConnection("Data Source=" + temp + ";Version=3;"))
                    {
                        connection.Open();
                        using (SqliteCommand command = connection.CreateCommand())
                        {
                            command.CommandText = File.ReadAllText(script);
                            command.ExecuteNonQuery();
                        }
                    }
                    File.Move(temp, path);
                }
                catch (Exception ex)
                {
                    if (File.Exists(temp))
                        File.Delete(temp);
                    if (ex is OleDbException)
                        throw;
                    throw new OleDbException("Could not make the database '" + path + "' from " + script + ": " + ex.Message, ex);
                }
            }
        }
    }
}
