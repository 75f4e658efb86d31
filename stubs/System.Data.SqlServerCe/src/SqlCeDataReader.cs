// Stand-in for System.Data.SqlServerCe.SqlCeDataReader (SQL Server Compact 3.5): reads the
// SQLite rows and gives each value in the type the column has on the server.
using System.Collections;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeDataReader : DbDataReader
    {
        private readonly SqliteCommand _command;
        private readonly SqliteDataReader _reader;
        private readonly string _sql;
        private readonly SqliteConnection _connection;
        private Type[] _types;

        internal protected SqlCeDataReader(SqliteCommand command, SqliteDataReader reader, string sql, SqliteConnection connection)
        {
            _command = command;
            _reader = reader;
            _sql = sql;
            _connection = connection;
        }

        /// <summary>
        /// Server types of the columns: from the declared column type, else from the expression.
        /// </summary>
        private Type[] Types
        {
            get
            {
                if (_types == null)
                {
                    Type[] types = null;
                    _types = new Type[_reader.FieldCount];
                    for (int i = 0; i < _types.Length; i++)
                    {
                        _types[i] = TSqlTranslator.MapType(_reader.GetDataTypeName(i));
                        if (_types[i] == null)
                        {
                            if (types == null)
                                types = TSqlTranslator.ExpressionTypes(_sql, _connection, _types.Length);
                            _types[i] = types[i];
                        }
                    }
                }
                return _types;
            }
        }

        public override object GetValue(int ordinal)
        {
            object value = _reader.GetValue(ordinal);
            Type type = Types[ordinal];
            if (type == null && value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
                return (int)(long)value;
            return TSqlTranslator.ToType(value, type);
        }

        public override object this[int ordinal]
        {
            get { return GetValue(ordinal); }
        }

        public override object this[string name]
        {
            get { return GetValue(GetOrdinal(name)); }
        }

        public override int FieldCount
        {
            get { return _reader.FieldCount; }
        }

        public override int Depth
        {
            get { return 0; }
        }

        public override bool HasRows
        {
            get { return _reader.HasRows; }
        }

        public override bool IsClosed
        {
            get { return _reader.IsClosed; }
        }

        public override int RecordsAffected
        {
            get { return _reader.RecordsAffected; }
        }

        public override bool Read()
        {
            return _reader.Read();
        }

        public override bool NextResult()
        {
            _types = null;
            return _reader.NextResult();
        }

        public override void Close()
        {
            _reader.Close();
            _command.Dispose();
        }

        public override string GetName(int ordinal)
        {
            return _reader.GetName(ordinal);
        }

        /// <summary>
        /// Column names match exactly first, else without regard to case, as on the server.
        /// </summary>
        public override int GetOrdinal(string name)
        {
            for (int i = 0; i < FieldCount; i++)
                if (GetName(i) == name)
                    return i;
            for (int i = 0; i < FieldCount; i++)
                if (string.Compare(GetName(i), name, StringComparison.OrdinalIgnoreCase) == 0)
                    return i;
            throw new IndexOutOfRangeException(name);
        }

        public override string GetDataTypeName(int ordinal)
        {
            // This gives the .NET type name of the column, for example "Int32", and not a SQL
            // Server type name such as "int" or "nvarchar".
            return GetFieldType(ordinal).Name;
        }

        public override Type GetFieldType(int ordinal)
        {
            return Types[ordinal] ?? _reader.GetFieldType(ordinal);
        }

        public override DataTable GetSchemaTable()
        {
            // Only DataType is replaced with the server type. Every other schema column, such as
            // sizes and provider types, is as SQLite reports it.
            DataTable schema = _reader.GetSchemaTable();
            foreach (DataRow row in schema.Rows)
                row["DataType"] = GetFieldType(Convert.ToInt32(row["ColumnOrdinal"]));
            return schema;
        }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++)
                values[i] = GetValue(i);
            return count;
        }

        public override bool IsDBNull(int ordinal)
        {
            return _reader.IsDBNull(ordinal);
        }

        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(GetValue(ordinal)); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }
        public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal)); }
        public override DateTime GetDateTime(int ordinal) { return (DateTime)TSqlTranslator.ToType(GetValue(ordinal), typeof(DateTime)); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal)); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal)); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal)); }
        public override Guid GetGuid(int ordinal) { return (Guid)TSqlTranslator.ToType(GetValue(ordinal), typeof(Guid)); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal)); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }
        public override string GetString(int ordinal) { return (string)GetValue(ordinal); }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            byte[] data = (byte[])GetValue(ordinal);
            if (buffer == null)
                return data.Length;
            int count = (int)Math.Min(length, data.Length - dataOffset);
            Array.Copy(data, dataOffset, buffer, bufferOffset, count);
            return count;
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            string data = GetString(ordinal);
            if (buffer == null)
                return data.Length;
            int count = (int)Math.Min(length, data.Length - dataOffset);
            data.CopyTo((int)dataOffset, buffer, bufferOffset, count);
            return count;
        }

        public override IEnumerator GetEnumerator()
        {
            return new DbEnumerator(this, false);
        }
    }
}
