// Stand-in for the Access OLE DB provider over SQLite: the command and its positional parameters.
// Each run translates the Access SQL (AccessSql) and hands it to a Mono.Data.Sqlite command.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Integer = 3,
        VarWChar = 202
    }

    public sealed class OleDbCommand : DbCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand() { }

        public OleDbCommand(string commandText) { CommandText = commandText; }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public override string CommandText { get; set; }

        /// <summary>
        /// Stored but never applied to the SQLite command; OleDbCommand defaults to 30 seconds,
        /// this one to 0.
        /// </summary>
        public override int CommandTimeout { get; set; }

        /// <summary>
        /// Any value runs CommandText as translated SQL text; OleDbCommand also honours
        /// StoredProcedure and TableDirect.
        /// </summary>
        public override CommandType CommandType { get; set; } = CommandType.Text;

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new OleDbConnection Connection { get; set; }

        public new OleDbTransaction Transaction { get; set; }

        public new OleDbParameterCollection Parameters { get { return parameters; } }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (OleDbConnection)value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return Transaction; }
            set { Transaction = (OleDbTransaction)value; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        protected override DbParameter CreateDbParameter() { return new OleDbParameter(); }

        /// <summary>
        /// Cancel and Prepare do nothing here; OleDbCommand.Cancel asks the provider to stop a
        /// running command and Prepare needs an open connection.
        /// </summary>
        public override void Cancel() { }

        public override void Prepare() { }

        public new OleDbDataReader ExecuteReader() { return (OleDbDataReader)ExecuteDbDataReader(CommandBehavior.Default); }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Run(command => new OleDbDataReader(command.ExecuteReader(behavior), command));
        }

        public override int ExecuteNonQuery() { return Run(command => command.ExecuteNonQuery()); }

        public override object ExecuteScalar() { return Run(command => OleDbDataReader.AccessValue(command.ExecuteScalar())); }

        // As OleDb: the connection must be open, and a command on a connection with a pending transaction
        // must carry it. A [MS Access;DATABASE=path] source is attached for the run.
        private T Run<T>(Func<SqliteCommand, T> execute)
        {
            if (Connection == null || Connection.sqlite == null) throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
            OleDbTransaction transaction = Transaction != null && Transaction.Connection != null ? Transaction : null;
            if (transaction != Connection.transaction)
            {
                throw new InvalidOperationException(transaction == null
                    ? "Execute requires the command to have a transaction when the connection assigned to the command is in a pending local transaction. The Transaction property of the command has not been initialized."
                    : "The transaction is either not associated with the current connection or has been completed.");
            }
            string externalBase;
            string sql = AccessSql.Translate(CommandText ?? "", out externalBase);
            if (Regex.IsMatch(sql, @"^\s*(CREATE|ALTER|DROP)\s", RegexOptions.IgnoreCase)) Connection.DropValueTriggers();
            else if (Regex.IsMatch(sql, @"^\s*(INSERT|UPDATE)\s", RegexOptions.IgnoreCase)) Connection.EnsureValueTriggers();
            SqliteCommand command = new SqliteCommand(sql, Connection.sqlite, transaction == null ? null : transaction.Sqlite);
            for (int i = 0; i < parameters.Count; i++)
            {
                object value = parameters[i].Value ?? DBNull.Value;
                if (value is DateTime) value = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                command.Parameters.Add(new SqliteParameter("@p" + i, value));
            }
            if (externalBase != null)
            {
                Connection.DetachExternal();
                SqliteCommand attach = new SqliteCommand("ATTACH DATABASE @file AS " + AccessSql.ExternalSchema, Connection.sqlite);
                attach.Parameters.Add(new SqliteParameter("@file", OleDbConnection.FullPath(externalBase)));
                attach.ExecuteNonQuery();
                Connection.externalAttached = true;
            }
            try
            {
                T result = execute(command);
                if (!(result is OleDbDataReader)) command.Dispose();
                return result;
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e.Message, -2147217900);
            }
            finally
            {
                Connection.DetachExternal();
            }
        }
    }

    public sealed class OleDbParameter : DbParameter
    {
        public OleDbParameter() { }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public OleDbType OleDbType { get; set; }

        /// <summary>
        /// DbType and OleDbType are only stored: setting Value infers neither, as OleDbParameter
        /// does, and the value goes to SQLite as it is, a DateTime as 'yyyy-MM-dd HH:mm:ss' text.
        /// </summary>
        public override DbType DbType { get; set; }

        /// <summary>
        /// Direction is never read: every parameter is sent as input and no output value is written
        /// back.
        /// </summary>
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;

        public override bool IsNullable { get; set; }

        public override string ParameterName { get; set; }

        public override int Size { get; set; }

        public override string SourceColumn { get; set; }

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;

        public override object Value { get; set; }

        public override void ResetDbType() { }
    }

    // Parameters bind by position (to the ? marks in order); their names are not used.
    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> items = new List<OleDbParameter>();

        public new OleDbParameter this[int index] { get { return items[index]; } }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter parameter = new OleDbParameter(parameterName, value);
            items.Add(parameter);
            return parameter;
        }

        public OleDbParameter Add(string parameterName, OleDbType oleDbType)
        {
            OleDbParameter parameter = new OleDbParameter(parameterName, null) { OleDbType = oleDbType };
            items.Add(parameter);
            return parameter;
        }

        public override int Add(object value)
        {
            items.Add((OleDbParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values) Add(value);
        }

        public override void Clear() { items.Clear(); }

        public override bool Contains(object value) { return items.Contains((OleDbParameter)value); }

        public override bool Contains(string value) { return IndexOf(value) >= 0; }

        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }

        public override int Count { get { return items.Count; } }

        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }

        protected override DbParameter GetParameter(int index) { return items[index]; }

        /// <summary>
        /// A name not in the collection gives index -1 and so an ArgumentOutOfRangeException from
        /// the list, where OleDbParameterCollection throws IndexOutOfRangeException.
        /// </summary>
        protected override DbParameter GetParameter(string parameterName) { return items[IndexOf(parameterName)]; }

        public override int IndexOf(object value) { return items.IndexOf((OleDbParameter)value); }

        public override int IndexOf(string parameterName) { return items.FindIndex(p => p.ParameterName == parameterName); }

        public override void Insert(int index, object value) { items.Insert(index, (OleDbParameter)value); }

        public override bool IsFixedSize { get { return false; } }

        public override bool IsReadOnly { get { return false; } }

        public override bool IsSynchronized { get { return false; } }

        public override void Remove(object value) { items.Remove((OleDbParameter)value); }

        public override void RemoveAt(int index) { items.RemoveAt(index); }

        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }

        protected override void SetParameter(int index, DbParameter value) { items[index] = (OleDbParameter)value; }

        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = (OleDbParameter)value; }

        public override object SyncRoot { get { return items; } }
    }
}
