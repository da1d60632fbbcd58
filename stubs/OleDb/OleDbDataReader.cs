// Stand-in for the Access OLE DB provider over SQLite: the data reader. It hands on Mono.Data.Sqlite's
// values with SQLite's 64-bit integers narrowed to Int32, the type of Access's Long and AutoNumber.
using System.Collections;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : DbDataReader
    {
        private readonly SqliteDataReader sqlite;
        private readonly SqliteCommand command;

        internal OleDbDataReader(SqliteDataReader sqlite, SqliteCommand command)
        {
            this.sqlite = sqlite;
            this.command = command;
        }

        /// <summary>
        /// The cast is unchecked, so a SQLite integer past Int32.MaxValue wraps: 2147483648 comes
        /// back as -2147483648.
        /// </summary>
        internal static object AccessValue(object value) { return value is long ? (object)(int)(long)value : value; }

        private static Type AccessType(Type type) { return type == typeof(long) ? typeof(int) : type; }

        public override object this[int ordinal] { get { return GetValue(ordinal); } }

        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public override int Depth { get { return 0; } }

        public override int FieldCount { get { return sqlite.FieldCount; } }

        public override bool HasRows { get { return sqlite.HasRows; } }

        public override bool IsClosed { get { return sqlite.IsClosed; } }

        public override int RecordsAffected { get { return sqlite.RecordsAffected; } }

        public override void Close()
        {
            sqlite.Close();
            // Closing also disposes the SQLite command that made the reader, which the real
            // OleDbDataReader leaves to its caller.
            command.Dispose();
        }

        public override bool Read() { return sqlite.Read(); }

        public override bool NextResult() { return sqlite.NextResult(); }

        public override string GetName(int ordinal) { return sqlite.GetName(ordinal); }

        public override int GetOrdinal(string name) { return sqlite.GetOrdinal(name); }

        public override Type GetFieldType(int ordinal) { return AccessType(sqlite.GetFieldType(ordinal)); }

        public override string GetDataTypeName(int ordinal) { return sqlite.GetDataTypeName(ordinal); }

        public override object GetValue(int ordinal) { return AccessValue(sqlite.GetValue(ordinal)); }

        public override int GetValues(object[] values)
        {
            int count = sqlite.GetValues(values);
            for (int i = 0; i < count; i++) values[i] = AccessValue(values[i]);
            return count;
        }

        public override bool IsDBNull(int ordinal) { return sqlite.IsDBNull(ordinal); }

        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(GetValue(ordinal)); }

        public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return sqlite.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }

        public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal)); }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return sqlite.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }

        public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(GetValue(ordinal)); }

        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal)); }

        public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal)); }

        public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal)); }

        public override Guid GetGuid(int ordinal) { return sqlite.GetGuid(ordinal); }

        public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal)); }

        public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal)); }

        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }

        public override string GetString(int ordinal) { return Convert.ToString(GetValue(ordinal)); }

        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        // For OleDbCommandBuilder: Int32 for the key, and the table named without SQLite's "main" catalog.
        public override DataTable GetSchemaTable()
        {
            DataTable schema = sqlite.GetSchemaTable();
            foreach (DataRow row in schema.Rows)
            {
                row["DataType"] = AccessType((Type)row["DataType"]);
                row["BaseCatalogName"] = DBNull.Value;
            }
            return schema;
        }
    }
}
