// Stand-in for the Access OLE DB provider over SQLite (Mono.Data.Sqlite): the connection, its transaction,
// the connection-string builder, the exception and the schema GUIDs, and the SQLite functions that give
// Access's case-insensitive text comparison and its culture-formatted numbers and dates.
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(AccessNoCase));
            SqliteFunction.RegisterFunction(typeof(AccessLike));
            SqliteFunction.RegisterFunction(typeof(AccessValue));
        }

        internal SqliteConnection sqlite;
        internal OleDbTransaction transaction;
        internal bool externalAttached;
        private long triggersVersion = -1;
        private string connectionString = "";

        public OleDbConnection() { }

        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString
        {
            get { return connectionString; }
            // The string can be replaced while open and is not checked here; OleDbConnection
            // refuses a new string on an open connection and rejects a malformed one when it is
            // set.
            set { connectionString = value ?? ""; }
        }

        public override string Database { get { return ""; } }

        public override string DataSource { get { return new OleDbConnectionStringBuilder(connectionString).DataSource; } }

        /// <summary>
        /// A fixed value even while closed; OleDbConnection reports the provider's version and
        /// throws when the connection is closed.
        /// </summary>
        public override string ServerVersion { get { return "12.0"; } }

        public override ConnectionState State { get { return sqlite == null ? ConnectionState.Closed : ConnectionState.Open; } }

        // |DataDirectory| is the AppDomain's DataDirectory, else the program's folder; \ works as / and a
        // relative path is taken from the current directory.
        internal static string FullPath(string path)
        {
            string dataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
            path = Regex.Replace(path.Trim(), @"\|DataDirectory\|", dataDirectory.Replace("$", "$$"), RegexOptions.IgnoreCase);
            return Path.GetFullPath(path.Replace('\\', '/'));
        }

        public override void Open()
        {
            if (sqlite != null) throw new InvalidOperationException("The connection is already open.");
            // The Provider keyword is never read, so any provider or none opens the file;
            // OleDbConnection throws on Open when no provider is named.
            OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder(connectionString);
            string file = FullPath(builder.DataSource);
            if (!File.Exists(file)) throw new OleDbException("Could not find file '" + file + "'.", -2147467259);
            string properties = builder.ContainsKey("Extended Properties") ? builder["Extended Properties"].ToString() : "";
            bool excel = properties.IndexOf("Excel", StringComparison.OrdinalIgnoreCase) >= 0;
            SqliteConnection connection = new SqliteConnection("Data Source=" + (excel ? ":memory:" : file));
            try
            {
                connection.Open();
                new SqliteCommand("PRAGMA busy_timeout = 10000", connection).ExecuteNonQuery();
                if (excel) OleDbExcel.Load(connection, file);
            }
            catch (Exception e)
            {
                connection.Dispose();
                throw new OleDbException(e.Message, -2147467259);
            }
            sqlite = connection;
            triggersVersion = -1;
        }

        public override void Close()
        {
            if (sqlite == null) return;
            if (transaction != null) transaction.Rollback();
            sqlite.Dispose();
            sqlite = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        public new OleDbTransaction BeginTransaction() { return (OleDbTransaction)BeginDbTransaction(IsolationLevel.Unspecified); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (sqlite == null) throw new InvalidOperationException("BeginTransaction requires an open and available Connection.");
            if (transaction != null) throw new InvalidOperationException("OleDbConnection does not support parallel transactions.");
            transaction = new OleDbTransaction(this, sqlite.BeginTransaction());
            return transaction;
        }

        public new OleDbCommand CreateCommand() { return new OleDbCommand("", this); }

        protected override DbCommand CreateDbCommand() { return CreateCommand(); }

        public override DataTable GetSchema(string collectionName) { return GetSchema(collectionName, null); }

        // Only the "Tables" collection: one row per user table (TABLE_TYPE "TABLE"), in name order.
        public override DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            if (!string.Equals(collectionName, "Tables", StringComparison.OrdinalIgnoreCase)) throw new NotSupportedException(collectionName);
            DataTable tables = new DataTable("Tables");
            foreach (string column in new[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "TABLE_TYPE" }) tables.Columns.Add(column);
            // Only the fourth restriction, TABLE_TYPE, filters, and any value but TABLE gives no
            // rows; OleDbConnection also filters by catalog, schema and table name.
            if (restrictionValues != null && restrictionValues.Length > 3 && restrictionValues[3] != null && restrictionValues[3] != "TABLE") return tables;
            foreach (string name in TableNames()) tables.Rows.Add(null, null, name, "TABLE");
            return tables;
        }

        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            // The schema GUID is ignored, so every GUID returns the table list; OleDbConnection
            // returns a different schema rowset for each GUID.
            return GetSchema("Tables", restrictions == null ? null : Array.ConvertAll(restrictions, r => r as string));
        }

        private List<string> TableNames()
        {
            List<string> names = new List<string>();
            SqliteDataReader reader = new SqliteCommand("SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite!_%' ESCAPE '!' ORDER BY name", sqlite).ExecuteReader();
            while (reader.Read()) names.Add(reader.GetString(0));
            reader.Close();
            return names;
        }

        // An attached [MS Access;DATABASE=path] file cannot be detached inside a transaction: it is then
        // detached when the transaction ends.
        internal void DetachExternal()
        {
            if (!externalAttached || sqlite == null) return;
            try
            {
                new SqliteCommand("DETACH DATABASE " + AccessSql.ExternalSchema, sqlite).ExecuteNonQuery();
                externalAttached = false;
            }
            catch (SqliteException) { }
        }

        // Before a DDL statement: drops this connection's value triggers (SQLite refuses to drop a
        // column that a trigger names); they are made anew before the next write.
        internal void DropValueTriggers()
        {
            List<string> names = new List<string>();
            SqliteDataReader reader = new SqliteCommand("SELECT name FROM sqlite_temp_master WHERE type = 'trigger' AND name LIKE 'oledb!_%' ESCAPE '!'", sqlite).ExecuteReader();
            while (reader.Read()) names.Add(reader.GetString(0));
            reader.Close();
            foreach (string name in names) new SqliteCommand("DROP TRIGGER temp.[" + name + "]", sqlite).ExecuteNonQuery();
            triggersVersion = -1;
        }

        // Before a write: TEMP triggers store culture-formatted text written into number columns as
        // numbers and text written into DATETIME columns as ISO 'yyyy-MM-dd HH:mm:ss', as Access
        // converts them. They are made again whenever the file's schema has changed.
        internal void EnsureValueTriggers()
        {
            long version = Convert.ToInt64(new SqliteCommand("PRAGMA main.schema_version", sqlite).ExecuteScalar());
            if (version == triggersVersion) return;
            DropValueTriggers();
            foreach (string table in TableNames())
            {
                List<string> columns = new List<string>(), sets = new List<string>(), tests = new List<string>();
                SqliteDataReader reader = new SqliteCommand("PRAGMA table_info([" + table + "])", sqlite).ExecuteReader();
                while (reader.Read())
                {
                    string name = "[" + reader.GetString(1) + "]", type = reader.GetString(2).ToUpperInvariant();
                    string kind = type.Contains("DATE") || type.Contains("TIME") ? "D" : type.Contains("INT") ? "I"
                        : type.Contains("DOUB") || type.Contains("REAL") || type.Contains("FLOA") || type.Contains("NUM") || type.Contains("DEC") ? "N" : null;
                    if (kind == null) continue;
                    columns.Add(name);
                    sets.Add(name + " = oledb_value(" + name + ", '" + kind + "')");
                    tests.Add("typeof(" + name + ") = 'text'");
                }
                reader.Close();
                if (columns.Count == 0) continue;
                string body = " ON main.[" + table + "] BEGIN UPDATE [" + table + "] SET " + string.Join(", ", sets)
                    + " WHERE rowid = NEW.rowid AND (" + string.Join(" OR ", tests) + "); END";
                new SqliteCommand("CREATE TEMP TRIGGER [oledb_i_" + table + "] AFTER INSERT" + body, sqlite).ExecuteNonQuery();
                new SqliteCommand("CREATE TEMP TRIGGER [oledb_u_" + table + "] AFTER UPDATE OF " + string.Join(", ", columns) + body, sqlite).ExecuteNonQuery();
            }
            triggersVersion = version;
        }
    }

    public sealed class OleDbTransaction : DbTransaction
    {
        private OleDbConnection connection;
        private readonly SqliteTransaction sqlite;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction sqlite)
        {
            this.connection = connection;
            this.sqlite = sqlite;
        }

        internal SqliteTransaction Sqlite { get { return sqlite; } }

        // Null once the transaction is committed or rolled back.
        public new OleDbConnection Connection { get { return connection; } }

        protected override DbConnection DbConnection { get { return connection; } }

        /// <summary>
        /// The level asked for at BeginTransaction is dropped and ReadCommitted is always reported,
        /// where OleDbTransaction reports the level it was begun with.
        /// </summary>
        public override IsolationLevel IsolationLevel { get { return IsolationLevel.ReadCommitted; } }

        public override void Commit()
        {
            if (connection == null) throw new InvalidOperationException("This OleDbTransaction has completed; it is no longer usable.");
            sqlite.Commit();
            connection.transaction = null;
            connection.DetachExternal();
            connection = null;
        }

        public override void Rollback()
        {
            if (connection == null) throw new InvalidOperationException("This OleDbTransaction has completed; it is no longer usable.");
            connection.transaction = null;
            sqlite.Rollback();
            connection.DetachExternal();
            connection = null;
        }
    }

    public sealed class OleDbConnectionStringBuilder : DbConnectionStringBuilder
    {
        public OleDbConnectionStringBuilder() { }

        public OleDbConnectionStringBuilder(string connectionString) { ConnectionString = connectionString; }

        public string Provider
        {
            get { return ContainsKey("Provider") ? this["Provider"].ToString() : ""; }
            set { this["Provider"] = value; }
        }

        public string DataSource
        {
            get { return ContainsKey("Data Source") ? this["Data Source"].ToString() : ""; }
            set { this["Data Source"] = value; }
        }

        public bool PersistSecurityInfo
        {
            get { return ContainsKey("Persist Security Info") && Convert.ToBoolean(this["Persist Security Info"]); }
            set { this["Persist Security Info"] = value; }
        }
    }

    public sealed class OleDbException : DbException
    {
        /// <summary>
        /// A public constructor taking only a message and error code, with no Errors collection;
        /// the real OleDbException has no public constructor and carries the provider's error
        /// records.
        /// </summary>
        public OleDbException(string message, int errorCode) : base(message, errorCode) { }
    }

    /// <summary>
    /// Only Tables is defined; OleDbSchemaGuid has fields for many other schema rowsets.
    /// </summary>
    public sealed class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    // Access compares text without case for every alphabet: NOCASE (the collation of the schema's text
    // columns) orders by the current culture, ignoring case.
    [SqliteFunction(Name = "NOCASE", FuncType = FunctionType.Collation)]
    internal sealed class AccessNoCase : SqliteFunction
    {
        public override int Compare(string x, string y)
        {
            int result = CultureInfo.CurrentCulture.CompareInfo.Compare(x, y, CompareOptions.IgnoreCase);
            return result != 0 ? result : string.Compare(x, y, StringComparison.OrdinalIgnoreCase);
        }
    }

    // X LIKE Y with Access wildcards (* ? # [...]), without case for every alphabet.
    [SqliteFunction(Name = "like", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal sealed class AccessLike : SqliteFunction
    {
        private static readonly Dictionary<string, Regex> patterns = new Dictionary<string, Regex>();

        public override object Invoke(object[] args)
        {
            if (args[0] is DBNull || args[1] is DBNull) return DBNull.Value;
            string pattern = Convert.ToString(args[0], CultureInfo.InvariantCulture);
            Regex regex;
            lock (patterns)
            {
                if (!patterns.TryGetValue(pattern, out regex))
                {
                    string expression = Regex.Replace(pattern, @"\[!?[^\]]*\]|.", m =>
                        m.Value == "*" ? ".*" : m.Value == "?" ? "." : m.Value == "#" ? "[0-9]"
                        : m.Value.Length > 1 ? m.Value.Replace("[!", "[^") : Regex.Escape(m.Value), RegexOptions.Singleline);
                    regex = patterns[pattern] = new Regex("^" + expression + "$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline);
                }
            }
            return regex.IsMatch(Convert.ToString(args[1], CultureInfo.InvariantCulture)) ? 1 : 0;
        }
    }

    // oledb_value(value, kind) for the value triggers: text in a number column (kind N or I) that the
    // current culture reads as a number becomes that number; text in a DATETIME column (kind D) becomes
    // ISO text (m-d-yyyy as Access's #date#, else the current culture's form).
    [SqliteFunction(Name = "oledb_value", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal sealed class AccessValue : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            string text = args[0] as string, kind = (string)args[1];
            if (text == null) return args[0];
            if (kind == "D")
            {
                DateTime date;
                if (Regex.IsMatch(text, @"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$")) return text;
                bool parsed = Regex.IsMatch(text, @"^\d{4}-")
                    ? DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                    : Regex.IsMatch(text, @"^\d{1,2}-\d{1,2}-\d{4}")
                    ? DateTime.TryParseExact(text, new[] { "M-d-yyyy", "M-d-yyyy H:m:s", "M-d-yyyy H:m" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                    : DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date);
                return parsed ? date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : text;
            }
            double number;
            if (!double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out number)) return text;
            if (kind == "I" && number == Math.Floor(number) && Math.Abs(number) < long.MaxValue) return (long)number;
            return number;
        }
    }
}
