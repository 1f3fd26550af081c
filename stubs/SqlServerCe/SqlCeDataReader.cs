// Stand-in for SQL Server Compact (System.Data.SqlServerCe) over SQLite: the reader wraps a
// Mono.Data.Sqlite SqliteDataReader. SQLite keeps few storage types, so each typed getter converts
// what SQLite hands back into the type asked for (LINQ to SQL reads an int column with GetInt32, a
// float column with GetDouble, a datetime stored as text with GetDateTime, and so on).
using System.Collections;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeDataReader : DbDataReader
    {
        private readonly SqliteDataReader inner;

        internal SqlCeDataReader(SqliteDataReader inner)
        {
            this.inner = inner;
        }

        public override int Depth { get { return inner.Depth; } }
        public override int FieldCount { get { return inner.FieldCount; } }
        public override bool HasRows { get { return inner.HasRows; } }
        public override bool IsClosed { get { return inner.IsClosed; } }
        public override int RecordsAffected { get { return inner.RecordsAffected; } }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public override bool Read() { return inner.Read(); }
        public override bool NextResult() { return inner.NextResult(); }
        public override void Close() { inner.Close(); }
        public override DataTable GetSchemaTable() { return inner.GetSchemaTable(); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        public override string GetName(int ordinal) { return inner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
        public override Type GetFieldType(int ordinal) { return inner.GetFieldType(ordinal); }
        public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }

        // The value in the type GetFieldType reports, so a DataTable filled from this reader gets
        // DateTime values in a datetime column even though SQLite stores them as text.
        public override object GetValue(int ordinal)
        {
            if (inner.IsDBNull(ordinal))
                return DBNull.Value;
            Type type = GetFieldType(ordinal);
            object value = Raw(ordinal);
            if (type == typeof(DateTime))
                return ToDateTime(value);
            if (type != null && type != typeof(object) && value.GetType() != type && value is IConvertible && type.IsPrimitive)
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            return value;
        }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++)
                values[i] = GetValue(i);
            return count;
        }

        /// <summary>
        /// Text counts as true only when, trimmed, it is "1" or "true" in any case, so " True "
        /// gives true and "yes" gives false without an error; the real reader refuses to read a
        /// non-bit column with GetBoolean.
        /// </summary>
        public override bool GetBoolean(int ordinal)
        {
            object v = Raw(ordinal);
            if (v is string)
            {
                string s = ((string)v).Trim();
                return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
            }
            return Convert.ToBoolean(v, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// These typed getters convert whatever value is stored, for example a long read through
        /// GetInt32; the real SqlCeDataReader throws InvalidCastException when the column is not of
        /// the type asked for.
        /// </summary>
        public override byte GetByte(int ordinal) { return Convert.ToByte(Raw(ordinal), CultureInfo.InvariantCulture); }
        public override char GetChar(int ordinal) { return Convert.ToChar(Raw(ordinal), CultureInfo.InvariantCulture); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(Raw(ordinal), CultureInfo.InvariantCulture); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(Raw(ordinal), CultureInfo.InvariantCulture); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(Raw(ordinal), CultureInfo.InvariantCulture); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(Raw(ordinal), CultureInfo.InvariantCulture); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(Raw(ordinal), CultureInfo.InvariantCulture); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(Raw(ordinal), CultureInfo.InvariantCulture); }
        public override DateTime GetDateTime(int ordinal) { return ToDateTime(Raw(ordinal)); }
        public override Guid GetGuid(int ordinal) { return inner.GetGuid(ordinal); }

        /// <summary>
        /// A DateTime value comes back as text in the 'yyyy-MM-dd HH:mm:ss' form; the real reader
        /// throws InvalidCastException when GetString is used on a datetime column.
        /// </summary>
        public override string GetString(int ordinal)
        {
            object v = Raw(ordinal);
            if (v is DateTime)
                return SqlCeDialect.FormatDate((DateTime)v);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        // The value as Mono.Data.Sqlite reads it for the declared column type; text it cannot read
        // as that type (say a datetime column holding some other text) comes back as the text.
        private object Raw(int ordinal)
        {
            if (inner.IsDBNull(ordinal))
                throw new InvalidCastException("The column " + GetName(ordinal) + " holds NULL.");
            try
            {
                return inner.GetValue(ordinal);
            }
            catch (FormatException)
            {
                return inner.GetString(ordinal);
            }
        }

        private static DateTime ToDateTime(object value)
        {
            if (value is DateTime)
                return (DateTime)value;
            string text = value as string;
            DateTime date;
            if (text != null && SqlCeDialect.TryParseDate(text, out date))
                return date;
            return Convert.ToDateTime(value, CultureInfo.InvariantCulture);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
