// Stand-in for the Jet/ACE OLE DB engine (Microsoft.Jet.OLEDB.4.0 / Microsoft.ACE.OLEDB.12.0),
// which does not exist here: an Access data source is served by SQLite through Mono.Data.Sqlite.
// OleDbException carries every error of the engine (bad SQL, missing table or file, missing
// parameter value), as Jet's errors reach the program through OleDbException.
using System;
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbException : DbException
    {
        // E_FAIL, the code Jet gives for most statement errors.
        private const int JetErrorCode = unchecked((int)0x80004005);

        internal OleDbException(string message)
            : base(message, JetErrorCode)
        {
        }

        internal OleDbException(string message, Exception innerException)
            : base(message, innerException)
        {
            HResult = JetErrorCode;
        }
    }
}
