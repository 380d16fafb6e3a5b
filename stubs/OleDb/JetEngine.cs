// Stand-in for the Jet engine's replication objects (JRO, the COM class JRO.JetEngine), part of
// the Jet/ACE engine the OLE DB stand-in replaces: CompactDatabase writes a compacted copy of an
// Access database to a new file. The databases are SQLite files (see OleDbConnection), so the
// copy is SQLite's VACUUM INTO, which leaves out the space of deleted rows.
using System;
using System.Data.Common;
using System.Data.OleDb;
using Mono.Data.Sqlite;

namespace JRO
{
    public sealed class JetEngine
    {
        /// <summary>
        /// Copies the database of the source connection string, compacted, to the data source of
        /// the destination connection string; like Jet, it refuses a destination that exists.
        /// </summary>
        public void CompactDatabase(string source, string destination)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = destination;
            object file;
            builder.TryGetValue("Data Source", out file);
            string path = OleDbConnection.MapPath(Convert.ToString(file).Trim());
            using (OleDbConnection connection = new OleDbConnection(source))
            {
                connection.Open();
                using (SqliteCommand command = connection.Inner.CreateCommand())
                {
                    command.CommandText = "VACUUM INTO @destination";
                    command.Parameters.AddWithValue("@destination", path);
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (SqliteException ex)
                    {
                        throw new OleDbException("Could not compact the database into '" + path + "': " + ex.Message, ex);
                    }
                }
            }
        }
    }
}
