// Stand-in for the Jet/ACE OLE DB engine (Microsoft.Jet.OLEDB.4.0 / Microsoft.ACE.OLEDB.12.0),
// which does not exist here: an Access data source is served by SQLite through Mono.Data.Sqlite.
// The adapter is DbDataAdapter over OleDbCommand: Fill and FillSchema read through the
// command's OleDbDataReader.
using System;
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }
    }
}
