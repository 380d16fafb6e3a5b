// Stand-in for the Jet/ACE OLE DB engine (Microsoft.Jet.OLEDB.4.0 / Microsoft.ACE.OLEDB.12.0),
// which does not exist here: an Access data source is served by SQLite through Mono.Data.Sqlite.
// The reader gives values as Jet would: Long/int columns as Int32, YesNo/bit as Boolean, dates
// (kept as yyyy-MM-dd HH:mm:ss text, or a number as Jet keeps dates) as DateTime. SQLite keeps
// any value in any column, so the typed getters convert what is stored instead of failing on
// the storage class (an integer read with GetString, a text number read with GetInt32).
using System;
using System.Collections;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : DbDataReader
    {
        private readonly SqliteCommand _command;
        private readonly SqliteDataReader _inner;

        internal OleDbDataReader(SqliteCommand command, SqliteDataReader inner)
        {
            _command = command;
            _inner = inner;
        }

        public override int Depth
        {
            get { return 0; }
        }

        public override int FieldCount
        {
            get { return _inner.FieldCount; }
        }

        public override bool HasRows
        {
            get { return _inner.HasRows; }
        }

        public override bool IsClosed
        {
            get { return _inner.IsClosed; }
        }

        public override int RecordsAffected
        {
            get { return _inner.RecordsAffected; }
        }

        public override object this[int ordinal]
        {
            get { return GetValue(ordinal); }
        }

        public override object this[string name]
        {
            get { return GetValue(GetOrdinal(name)); }
        }

        public override bool Read()
        {
            try
            {
                return _inner.Read();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(string.Join(": ", ex.Message.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)), ex);
            }
        }

        public override bool NextResult()
        {
            try
            {
                return _inner.NextResult();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(string.Join(": ", ex.Message.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)), ex);
            }
        }

        public override void Close()
        {
            _inner.Close();
            _command.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }

        public override DataTable GetSchemaTable()
        {
            DataTable table = _inner.GetSchemaTable();
            if (table != null && table.Columns.Contains("DataType") && table.Columns.Contains("ColumnOrdinal"))
            {
                foreach (DataRow row in table.Rows)
                {
                    int ordinal = Convert.ToInt32(row["ColumnOrdinal"], CultureInfo.InvariantCulture);
                    if (ordinal >= 0 && ordinal < FieldCount && IsJetLong(ordinal))
                        row["DataType"] = typeof(int);
                }
            }
            return table;
        }

        public override string GetName(int ordinal)
        {
            return _inner.GetName(ordinal);
        }

        public override int GetOrdinal(string name)
        {
            return _inner.GetOrdinal(name);
        }

        public override string GetDataTypeName(int ordinal)
        {
            return _inner.GetDataTypeName(ordinal);
        }

        public override Type GetFieldType(int ordinal)
        {
            if (IsJetLong(ordinal))
                return typeof(int);
            return _inner.GetFieldType(ordinal);
        }

        public override bool IsDBNull(int ordinal)
        {
            return _inner.IsDBNull(ordinal);
        }

        public override object GetValue(int ordinal)
        {
            object raw = Raw(ordinal);
            if (raw is DBNull)
                return raw;
            Type type = GetFieldType(ordinal);
            try
            {
                if (type == typeof(int))
                    return GetInt32(ordinal);
                if (type == typeof(DateTime))
                    return GetDateTime(ordinal);
                if (type == typeof(bool))
                    return GetBoolean(ordinal);
            }
            catch (InvalidCastException)
            {
            }
            catch (OverflowException)
            {
            }
            // A value that does not convert to the column's type comes back as stored: text in an
            // INTEGER column, for example, stays a string. With the real Jet provider, every value
            // in a column has that column's type.
            return raw;
        }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++)
                values[i] = GetValue(i);
            return count;
        }

        public override bool GetBoolean(int ordinal)
        {
            // Booleans are read from text ("YES", "on", " false ", "0", "2.5") and from any number
            // here, non-zero meaning true. The real OleDbDataReader throws InvalidCastException
            // unless the column is a Boolean (YesNo) column.
            object raw = Checked(ordinal);
            if (raw is bool)
                return (bool)raw;
            string s = raw as string;
            if (s != null)
            {
                switch (s.Trim().ToUpperInvariant())
                {
                    case "TRUE":
                    case "YES":
                    case "ON":
                        return true;
                    case "FALSE":
                    case "NO":
                    case "OFF":
                    case "":
                        return false;
                }
                double number;
                if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    return number != 0;
                throw Cast(ordinal, raw, "Boolean");
            }
            if (raw is byte[])
                throw Cast(ordinal, raw, "Boolean");
            return Convert.ToDouble(raw, CultureInfo.InvariantCulture) != 0;
        }

        public override DateTime GetDateTime(int ordinal)
        {
            // Text that JetSql.TryParseDate accepts, and numbers taken as OLE Automation dates,
            // become DateTime values here. The real OleDbDataReader throws InvalidCastException
            // for a column that is not a date column.
            object raw = Checked(ordinal);
            if (raw is DateTime)
                return (DateTime)raw;
            string s = raw as string;
            if (s != null)
            {
                DateTime date;
                if (JetSql.TryParseDate(s, out date))
                    return date;
                throw Cast(ordinal, raw, "DateTime");
            }
            if (raw is long || raw is int || raw is double || raw is decimal)
            {
                // Jet keeps a date as a number of days since 1899-12-30.
                return DateTime.FromOADate(Convert.ToDouble(raw, CultureInfo.InvariantCulture));
            }
            throw Cast(ordinal, raw, "DateTime");
        }

        public override string GetString(int ordinal)
        {
            // Numbers and dates come back as text here: numbers in the invariant culture, dates in
            // JetSql.DateFormat. The real OleDbDataReader throws InvalidCastException when the
            // column is not a text column.
            object raw = Checked(ordinal);
            string s = raw as string;
            if (s != null)
                return s;
            if (raw is byte[])
                throw Cast(ordinal, raw, "String");
            if (raw is DateTime)
                return ((DateTime)raw).ToString(JetSql.DateFormat, CultureInfo.InvariantCulture);
            return Convert.ToString(raw, CultureInfo.InvariantCulture);
        }

        public override short GetInt16(int ordinal)
        {
            return Convert.ToInt16(Number(ordinal, "Int16"), CultureInfo.InvariantCulture);
        }

        public override int GetInt32(int ordinal)
        {
            return Convert.ToInt32(Number(ordinal, "Int32"), CultureInfo.InvariantCulture);
        }

        public override long GetInt64(int ordinal)
        {
            return Convert.ToInt64(Number(ordinal, "Int64"), CultureInfo.InvariantCulture);
        }

        public override byte GetByte(int ordinal)
        {
            return Convert.ToByte(Number(ordinal, "Byte"), CultureInfo.InvariantCulture);
        }

        public override float GetFloat(int ordinal)
        {
            return Convert.ToSingle(Number(ordinal, "Single"), CultureInfo.InvariantCulture);
        }

        public override double GetDouble(int ordinal)
        {
            return Convert.ToDouble(Number(ordinal, "Double"), CultureInfo.InvariantCulture);
        }

        public override decimal GetDecimal(int ordinal)
        {
            object raw = Number(ordinal, "Decimal");
            if (raw is double)
                return (decimal)(double)raw;
            return Convert.ToDecimal(raw, CultureInfo.InvariantCulture);
        }

        public override Guid GetGuid(int ordinal)
        {
            // A blob or a text value is turned into a Guid here. The real OleDbDataReader throws
            // InvalidCastException unless the column holds a Guid.
            object raw = Checked(ordinal);
            if (raw is Guid)
                return (Guid)raw;
            if (raw is byte[])
                return new Guid((byte[])raw);
            return new Guid(Convert.ToString(raw, CultureInfo.InvariantCulture));
        }

        public override char GetChar(int ordinal)
        {
            string s = GetString(ordinal);
            if (s.Length == 0)
                throw Cast(ordinal, s, "Char");
            return s[0];
        }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            byte[] data = Checked(ordinal) as byte[];
            if (data == null)
                throw Cast(ordinal, Raw(ordinal), "Byte[]");
            if (buffer == null)
                return data.Length;
            int count = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            Array.Copy(data, dataOffset, buffer, bufferOffset, count);
            return count;
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            string s = GetString(ordinal);
            if (buffer == null)
                return s.Length;
            int count = (int)Math.Max(0, Math.Min(length, s.Length - dataOffset));
            s.CopyTo((int)dataOffset, buffer, bufferOffset, count);
            return count;
        }

        public override IEnumerator GetEnumerator()
        {
            return new DbEnumerator(this);
        }

        /// <summary>Access Long, Integer and AutoNumber columns, which Jet hands out as Int32.</summary>
        private bool IsJetLong(int ordinal)
        {
            string declared = (_inner.GetDataTypeName(ordinal) ?? string.Empty).Trim().ToUpperInvariant();
            if (declared.Length == 0 || _inner.GetFieldType(ordinal) != typeof(long))
                return false;
            return declared == "LONG" || declared == "INT" || declared == "INTEGER" || declared == "SMALLINT"
                || declared == "COUNTER" || declared == "AUTOINCREMENT" || declared.StartsWith("INT ") || declared.StartsWith("LONG ");
        }

        /// <summary>
        /// The stored value: as Mono.Data.Sqlite gives it for the declared type, or, where the
        /// stored value does not fit that type, as it is stored (text, integer, real or blob).
        /// </summary>
        private object Raw(int ordinal)
        {
            if (_inner.IsDBNull(ordinal))
                return DBNull.Value;
            try
            {
                return _inner.GetValue(ordinal);
            }
            catch (FormatException)
            {
            }
            catch (InvalidCastException)
            {
            }
            catch (OverflowException)
            {
            }
            try
            {
                return _inner.GetString(ordinal);
            }
            catch (InvalidCastException)
            {
            }
            try
            {
                return _inner.GetInt64(ordinal);
            }
            catch (InvalidCastException)
            {
            }
            try
            {
                return _inner.GetDouble(ordinal);
            }
            catch (InvalidCastException)
            {
            }
            return _inner.GetValue(ordinal);
        }

        private object Checked(int ordinal)
        {
            object raw = Raw(ordinal);
            if (raw is DBNull)
                throw new InvalidCastException("The value of column '" + GetName(ordinal) + "' is DBNull.");
            return raw;
        }

        private object Number(int ordinal, string type)
        {
            // Every numeric getter accepts text that parses as a decimal in the invariant culture,
            // and dates as OLE Automation day numbers (1900-01-01 gives 2). The real
            // OleDbDataReader throws InvalidCastException when the column's type is not the
            // getter's own.
            object raw = Checked(ordinal);
            string s = raw as string;
            if (s != null)
            {
                decimal number;
                if (decimal.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    return number;
                throw Cast(ordinal, raw, type);
            }
            if (raw is DateTime)
                return ((DateTime)raw).ToOADate();
            if (raw is byte[])
                throw Cast(ordinal, raw, type);
            return raw;
        }

        private InvalidCastException Cast(int ordinal, object raw, string type)
        {
            return new InvalidCastException("The value '" + raw + "' of column '" + GetName(ordinal) + "' can't be read as " + type + ".");
        }
    }
}
