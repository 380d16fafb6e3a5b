// Stand-in for the Jet/ACE OLE DB engine (Microsoft.Jet.OLEDB.4.0 / Microsoft.ACE.OLEDB.12.0),
// which does not exist here: an Access data source is served by SQLite through Mono.Data.Sqlite.
// Mono's own System.Data.OleDb factory throws and its DbProviderFactories ignores a registration
// in app.config, so the program reaches this factory through OleDbFactory.Instance.
using System;
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbFactory : DbProviderFactory
    {
        public static readonly OleDbFactory Instance = new OleDbFactory();

        private OleDbFactory()
        {
        }

        public override DbCommand CreateCommand()
        {
            return new OleDbCommand();
        }

        public override DbConnection CreateConnection()
        {
            return new OleDbConnection();
        }

        public override DbParameter CreateParameter()
        {
            return new OleDbParameter();
        }

        public override DbDataAdapter CreateDataAdapter()
        {
            return new OleDbDataAdapter();
        }
    }
}
