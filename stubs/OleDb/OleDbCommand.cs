// Stand-in for the Jet/ACE OLE DB engine (Microsoft.Jet.OLEDB.4.0 / Microsoft.ACE.OLEDB.12.0),
// which does not exist here: an Access data source is served by SQLite through Mono.Data.Sqlite.
// A command runs one Access statement: JetSql rewrites it for SQLite, and the parameters are
// bound by position, as Jet binds them: the distinct @names (or ?) in order of first use take
// the parameters in the order they were added; their names are not looked at, and parameters
// beyond those the statement uses are ignored. Errors come out as OleDbException. On an Excel
// connection the statement goes to the connection's ExcelWorkbook instead.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand
    {
        private readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();
        private string _commandText = string.Empty;
        private CommandType _commandType = CommandType.Text;
        private OleDbConnection _connection;
        private int _commandTimeout = 30;

        public OleDbCommand()
        {
        }

        public override string CommandText
        {
            get { return _commandText; }
            set { _commandText = value ?? string.Empty; }
        }

        public override int CommandTimeout
        {
            get { return _commandTimeout; }
            // Unlike the real OleDbCommand, which throws ArgumentException for a negative timeout,
            // this stub takes any value, and nothing here uses it to limit a statement.
            set { _commandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return _commandType; }
            set { _commandType = value; }
        }

        public new OleDbConnection Connection
        {
            get { return _connection; }
            set { _connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
            set
            {
                if (value != null && !(value is OleDbConnection))
                    throw new InvalidCastException("Unable to cast object of type '" + value.GetType().FullName + "' to type 'System.Data.OleDb.OleDbConnection'.");
                _connection = (OleDbConnection)value;
            }
        }

        public new OleDbParameterCollection Parameters
        {
            get { return _parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return _parameters; }
        }

        /// <summary>
        /// The getter always gives null and a non-null value throws NotSupportedException, whereas
        /// the real command takes an OleDbTransaction of its connection.
        /// </summary>
        protected override DbTransaction DbTransaction
        {
            get { return null; }
            set
            {
                if (value != null)
                    throw new NotSupportedException("Transactions are not served by the OLE DB stand-in.");
            }
        }

        /// <summary>
        /// Defaults to false here; the real OleDbCommand starts out visible at design time (true).
        /// </summary>
        public override bool DesignTimeVisible { get; set; }

        /// <summary>
        /// Defaults to UpdateRowSource.None here, where the real command starts at Both and rejects
        /// values outside the enum.
        /// </summary>
        public override UpdateRowSource UpdatedRowSource { get; set; }

        /// <summary>
        /// Does nothing, unlike the real command, which asks the provider to stop a running
        /// statement.
        /// </summary>
        public override void Cancel()
        {
        }

        /// <summary>
        /// Does nothing, even on a closed connection, where the real Prepare throws.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new OleDbParameter();
        }

        public override int ExecuteNonQuery()
        {
            ExcelWorkbook workbook = OpenWorkbook("ExecuteNonQuery");
            if (workbook != null)
                return workbook.ExecuteNonQuery(_commandText, _parameters);
            SqliteConnection connection = OpenConnection("ExecuteNonQuery");
            int affected = -1;
            foreach (JetStatement statement in Translate())
            {
                using (SqliteCommand command = Build(connection, statement))
                {
                    try
                    {
                        if (statement.CheckOnly)
                        {
                            using (SqliteDataReader reader = command.ExecuteReader())
                            {
                            }
                            continue;
                        }
                        int count = command.ExecuteNonQuery();
                        if (IsDataChange(statement.Sql))
                            affected = count;
                    }
                    catch (SqliteException ex)
                    {
                        throw Wrap(ex, statement);
                    }
                }
            }
            return affected;
        }

        public override object ExecuteScalar()
        {
            using (DbDataReader reader = ExecuteDbDataReader(CommandBehavior.Default))
            {
                if (reader.Read() && reader.FieldCount > 0)
                    return reader.GetValue(0);
                return null;
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            ExcelWorkbook workbook = OpenWorkbook("ExecuteReader");
            if (workbook != null)
                return workbook.ExecuteReader(_commandText, _parameters);
            SqliteConnection connection = OpenConnection("ExecuteReader");
            List<JetStatement> statements = Translate();
            if (statements.Count != 1 || statements[0].CheckOnly)
            {
                // Data definition gives no rows; run it and hand back an empty reader.
                ExecuteNonQuery();
                statements = JetSql.Translate("SELECT 1 WHERE 0");
            }
            SqliteCommand command = Build(connection, statements[0]);
            try
            {
                return new OleDbDataReader(command, command.ExecuteReader(behavior));
            }
            catch (SqliteException ex)
            {
                command.Dispose();
                throw Wrap(ex, statements[0]);
            }
        }

        /// <summary>The workbook of an open Excel connection; null for any other connection.</summary>
        private ExcelWorkbook OpenWorkbook(string method)
        {
            if (_connection == null || _connection.Excel == null)
                return null;
            // StoredProcedure and TableDirect, which the real command supports, throw
            // NotSupportedException here.
            if (_commandType != CommandType.Text)
                throw new NotSupportedException("Only CommandType.Text is served by the OLE DB stand-in.");
            if (_commandText.Trim().Length == 0)
                throw new InvalidOperationException(method + ": CommandText property has not been initialized");
            return _connection.Excel;
        }

        private SqliteConnection OpenConnection(string method)
        {
            if (_connection == null)
                throw new InvalidOperationException(method + ": Connection property has not been initialized.");
            if (_connection.State != ConnectionState.Open || _connection.Inner == null)
                throw new InvalidOperationException(method + " requires an open and available Connection. The connection's current state is closed.");
            if (_commandType != CommandType.Text)
                throw new NotSupportedException("Only CommandType.Text is served by the OLE DB stand-in.");
            return _connection.Inner;
        }

        private List<JetStatement> Translate()
        {
            try
            {
                return JetSql.Translate(_commandText);
            }
            catch (InvalidOperationException)
            {
                throw;
            }
            catch (OleDbException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new OleDbException("Syntax error in query: " + _commandText, ex);
            }
        }

        /// <summary>Makes the SQLite command and binds the parameters by position.</summary>
        private SqliteCommand Build(SqliteConnection connection, JetStatement statement)
        {
            if (statement.ParameterCount > _parameters.Count)
                throw new OleDbException("No value given for one or more required parameters.");
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = statement.Sql;
            for (int i = 0; i < statement.ParameterCount; i++)
            {
                OleDbParameter parameter = _parameters[i];
                command.Parameters.Add(new SqliteParameter("@p" + i.ToString(CultureInfo.InvariantCulture), JetSql.ToStoreValue(parameter.Value)));
            }
            return command;
        }

        private static bool IsDataChange(string sql)
        {
            string head = sql.TrimStart();
            return head.StartsWith("INSERT", StringComparison.OrdinalIgnoreCase)
                || head.StartsWith("UPDATE", StringComparison.OrdinalIgnoreCase)
                || head.StartsWith("DELETE", StringComparison.OrdinalIgnoreCase);
        }

        private OleDbException Wrap(SqliteException ex, JetStatement statement)
        {
            // Mono.Data.Sqlite puts "SQLite error" on the first line and the cause on the next.
            string message = string.Join(": ", ex.Message.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            return new OleDbException(message + " (in: " + statement.Sql + ")", ex);
        }
    }
}
