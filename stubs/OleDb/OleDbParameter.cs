// Stand-in for the Jet/ACE OLE DB engine (Microsoft.Jet.OLEDB.4.0 / Microsoft.ACE.OLEDB.12.0),
// which does not exist here: an Access data source is served by SQLite through Mono.Data.Sqlite.
// A parameter is matched to the statement by its position, as Jet does; ParameterName is kept
// but not used for binding.
using System;
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbParameter : DbParameter
    {
        private DbType _dbType = DbType.String;
        private bool _dbTypeSet;
        private string _parameterName = string.Empty;
        private string _sourceColumn = string.Empty;
        private object _value;

        public OleDbParameter()
        {
            Direction = ParameterDirection.Input;
            SourceVersion = DataRowVersion.Current;
        }

        public override DbType DbType
        {
            get
            {
                if (!_dbTypeSet && _value != null && !(_value is DBNull))
                    return TypeOf(_value);
                return _dbType;
            }
            set
            {
                _dbType = value;
                _dbTypeSet = true;
            }
        }

        public override ParameterDirection Direction { get; set; }

        public override bool IsNullable { get; set; }

        public override string ParameterName
        {
            get { return _parameterName; }
            set { _parameterName = value ?? string.Empty; }
        }

        public override int Size { get; set; }

        public override string SourceColumn
        {
            get { return _sourceColumn; }
            set { _sourceColumn = value ?? string.Empty; }
        }

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; }

        public override object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public override void ResetDbType()
        {
            _dbType = DbType.String;
            _dbTypeSet = false;
        }

        public override string ToString()
        {
            return ParameterName;
        }

        private static DbType TypeOf(object value)
        {
            // A value whose type is not listed here, such as a Guid, SByte, UInt16 or UInt32,
            // gives DbType.String. The real OleDbParameter infers Guid, SByte, UInt16 or UInt32
            // for these values.
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Boolean: return DbType.Boolean;
                case TypeCode.Byte: return DbType.Byte;
                case TypeCode.Int16: return DbType.Int16;
                case TypeCode.Int32: return DbType.Int32;
                case TypeCode.Int64: return DbType.Int64;
                case TypeCode.UInt64: return DbType.UInt64;
                case TypeCode.Single: return DbType.Single;
                case TypeCode.Double: return DbType.Double;
                case TypeCode.Decimal: return DbType.Decimal;
                case TypeCode.DateTime: return DbType.DateTime;
            }
            if (value is byte[])
                return DbType.Binary;
            return DbType.String;
        }
    }
}
