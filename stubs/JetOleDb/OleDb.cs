// Stand-in for the Jet OLE DB (Access) engine on SQLite: Mono's System.Data.OleDb cannot run, so these classes
// take the code's OleDb calls (global using aliases in Directory.Build.props) and do the work through
// Mono.Data.Sqlite. The .mdb path the code names is the SQLite file. Only the members the suite calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace JetOleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        static OleDbConnection() { JetFunctions.Register(); }
        internal SqliteConnection Sqlite;
        internal Dictionary<string, HashSet<string>> TextColumns; // table -> text columns (string '+' rule); null = reread
        string connectionString;

        public OleDbConnection(string connectionString) { this.connectionString = connectionString; }
        public override string ConnectionString { get => connectionString; set => connectionString = value; }
        public override string Database => "";
        public override string DataSource => new OleDbConnectionStringBuilder(connectionString).DataSource;
        public override string ServerVersion => "04.00.0000";
        public override ConnectionState State => Sqlite == null ? ConnectionState.Closed : ConnectionState.Open;
        public override void ChangeDatabase(string databaseName) { }

        public override void Open()
        {
            var c = new SqliteConnection("Data Source=" + FilePath(DataSource) + ";FailIfMissing=True");
            c.Open();
            Sqlite = c;
            TextColumns = null;
            // Another thread (statistics timer) may query while this one writes; table rebuilds rename tables.
            JetSql.Exec(this, "PRAGMA busy_timeout=30000; PRAGMA legacy_alter_table=ON");
        }

        internal static string FilePath(string dataSource) => dataSource.Replace('\\', '/');

        public override void Close()
        {
            if (Sqlite != null) { Sqlite.Close(); Sqlite = null; }
        }

        protected override void Dispose(bool disposing) { if (disposing) Close(); base.Dispose(disposing); }
        public new OleDbTransaction BeginTransaction() => (OleDbTransaction)BeginDbTransaction(IsolationLevel.Unspecified);
        /// <summary>
        /// The requested isolation level is ignored and every transaction is a plain SQLite one,
        /// unlike OleDbConnection, which hands the level to the provider.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => new OleDbTransaction(this, Sqlite.BeginTransaction());
        protected override DbCommand CreateDbCommand() => new OleDbCommand(null, this);
    }

    public sealed class OleDbTransaction : DbTransaction
    {
        readonly OleDbConnection connection;
        readonly SqliteTransaction transaction;
        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction transaction) { this.connection = connection; this.transaction = transaction; }
        public new OleDbConnection Connection => connection;
        protected override DbConnection DbConnection => connection;
        public override IsolationLevel IsolationLevel => IsolationLevel.ReadCommitted;
        public override void Commit() => transaction.Commit();
        public override void Rollback() => transaction.Rollback();
    }

    public sealed class OleDbCommand : DbCommand
    {
        public OleDbCommand() { }
        public OleDbCommand(string cmdText) { CommandText = cmdText; }
        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; Connection = connection; }
        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction) : this(cmdText, connection) { Transaction = transaction; }

        public override string CommandText { get; set; }
        /// <summary>
        /// CommandTimeout and CommandType are stored but never read here, unlike OleDbCommand,
        /// which applies both.
        /// </summary>
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OleDbConnection Connection { get; set; }
        public new OleDbTransaction Transaction { get; set; }
        public new OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();
        protected override DbConnection DbConnection { get => Connection; set => Connection = (OleDbConnection)value; }
        protected override DbTransaction DbTransaction { get => Transaction; set => Transaction = (OleDbTransaction)value; }
        protected override DbParameterCollection DbParameterCollection => Parameters;
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => new OleDbParameter();

        // Jet DDL is emulated (table rebuilds); everything else is translated to one SQLite statement.
        SqliteCommand Make()
        {
            object[] values = Parameters.Select(p => p.Value ?? DBNull.Value).ToArray();
            var k = Connection.Sqlite.CreateCommand();
            k.CommandText = JetSql.Translate(Connection, CommandText, values);
            foreach (object v in values) k.Parameters.Add(new SqliteParameter { Value = v }); // '?' in order, names ignored as Jet does
            return k;
        }

        public override int ExecuteNonQuery()
        {
            if (JetDdl.TryRun(Connection, CommandText)) return 0;
            using (var k = Make()) return Run(k, x => x.ExecuteNonQuery());
        }

        // Jet resolves T.col, where T is a table named only inside a derived table, to that derived table's col.
        static T Run<T>(SqliteCommand k, Func<SqliteCommand, T> run)
        {
            for (int tries = 0; ; tries++)
                try { return run(k); }
                catch (SqliteException e) when (tries < 8 && Regex.Match(e.Message, @"no such column: (\w+)\.(\w+)") is Match m && m.Success)
                {
                    k.CommandText = Regex.Replace(k.CommandText, @"\b" + m.Groups[1].Value + @"\.(" + m.Groups[2].Value + @")\b", "$1", RegexOptions.IgnoreCase);
                }
        }

        public override object ExecuteScalar()
        {
            using (var r = ExecuteReader()) return r.Read() ? r.GetValue(0) : null;
        }

        public new OleDbDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);
        public new OleDbDataReader ExecuteReader(CommandBehavior behavior) => (OleDbDataReader)ExecuteDbDataReader(behavior);

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            using (var k = Make())
            using (var r = Run(k, x => x.ExecuteReader()))
                return new OleDbDataReader(r, (behavior & CommandBehavior.CloseConnection) != 0 ? Connection : null);
        }
    }

    public sealed class OleDbParameter : DbParameter
    {
        public OleDbParameter() { }
        public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection, IEnumerable<OleDbParameter>
    {
        readonly List<OleDbParameter> list = new List<OleDbParameter>();
        public OleDbParameter AddWithValue(string name, object value) { var p = new OleDbParameter(name, value); list.Add(p); return p; }
        public OleDbParameter Add(OleDbParameter p) { list.Add(p); return p; }
        public override int Add(object value) { list.Add((OleDbParameter)value); return list.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() => list.Clear();
        public override bool Contains(object value) => list.Contains(value);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)list).CopyTo(array, index);
        public override int Count => list.Count;
        public override object SyncRoot => list;
        public override IEnumerator GetEnumerator() => list.GetEnumerator();
        IEnumerator<OleDbParameter> IEnumerable<OleDbParameter>.GetEnumerator() => list.GetEnumerator();
        protected override DbParameter GetParameter(int index) => list[index];
        protected override DbParameter GetParameter(string name) => list[IndexOf(name)];
        public override int IndexOf(object value) => list.IndexOf((OleDbParameter)value);
        public override int IndexOf(string name) => list.FindIndex(p => p.ParameterName == name);
        public override void Insert(int index, object value) => list.Insert(index, (OleDbParameter)value);
        public override void Remove(object value) => list.Remove((OleDbParameter)value);
        public override void RemoveAt(int index) => list.RemoveAt(index);
        public override void RemoveAt(string name) => list.RemoveAt(IndexOf(name));
        protected override void SetParameter(int index, DbParameter value) => list[index] = (OleDbParameter)value;
        protected override void SetParameter(string name, DbParameter value) => list[IndexOf(name)] = (OleDbParameter)value;
    }

    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection) : this(new OleDbCommand(selectCommandText, selectConnection)) { }
        public new OleDbCommand SelectCommand { get => (OleDbCommand)base.SelectCommand; set => base.SelectCommand = value; }
    }

    public sealed class OleDbConnectionStringBuilder : DbConnectionStringBuilder
    {
        public OleDbConnectionStringBuilder() { }
        public OleDbConnectionStringBuilder(string connectionString) { ConnectionString = connectionString; }
        public string DataSource { get => Get("Data Source"); set => this["Data Source"] = value; }
        public string Provider { get => Get("Provider"); set => this["Provider"] = value; }
        string Get(string key) => TryGetValue(key, out object v) ? (string)v : "";
    }

    /// <summary>Rows read at once and typed as Jet's provider gave them.</summary>
    public sealed class OleDbDataReader : DbDataReader
    {
        readonly string[] names;
        readonly Type[] types;
        readonly List<object[]> rows = new List<object[]>();
        readonly int affected;
        OleDbConnection closeWith;
        int pos = -1;
        bool closed;

        /// <summary>
        /// The whole result is read while the reader is built, unlike OleDbDataReader, which
        /// fetches rows as Read advances.
        /// </summary>
        internal OleDbDataReader(SqliteDataReader r, OleDbConnection closeWith)
        {
            this.closeWith = closeWith;
            int n = r.FieldCount;
            names = new string[n];
            types = new Type[n];
            var declared = new bool[n];
            DataTable schema = null;
            for (int i = 0; i < n; i++)
            {
                names[i] = Regex.Replace(r.GetName(i), @":\d+$", ""); // SQLite's "sid:1" for a column of a parenthesized join
                types[i] = JetSql.ClrType(r.GetDataTypeName(i));
                declared[i] = types[i] != null;
            }
            // Columns of the same name from two tables (T.* in joins) are named Table.Column, as Jet does.
            var plain = (string[])names.Clone();
            for (int i = 0; i < n; i++)
                if (declared[i] && plain.Count(x => string.Equals(x, plain[i], StringComparison.OrdinalIgnoreCase)) > 1
                    && (schema = schema ?? r.GetSchemaTable()).Rows[i]["BaseTableName"] is string t && t != "")
                    names[i] = t + "." + names[i];
            while (r.Read())
            {
                var row = new object[n];
                for (int i = 0; i < n; i++)
                {
                    object v = r.GetValue(i);
                    if (v is long l && !declared[i] && l >= int.MinValue && l <= int.MaxValue) v = (int)l; // COUNT, IIF...: Int32
                    if (declared[i] && !(v is DBNull) && v.GetType() != types[i])
                        try { v = Convert.ChangeType(v, types[i], CultureInfo.InvariantCulture); } catch (Exception) { }
                    row[i] = v;
                }
                rows.Add(row);
            }
            // Computed columns take the type of their values (object when there are none).
            for (int i = 0; i < n; i++)
                if (!declared[i])
                {
                    var seen = rows.Select(x => x[i]).Where(v => !(v is DBNull)).Select(v => v.GetType()).Distinct().ToList();
                    types[i] = seen.Count == 1 ? seen[0] : seen.All(x => x == typeof(int) || x == typeof(double)) && seen.Count > 0 ? typeof(double) : typeof(object);
                }
            affected = r.RecordsAffected;
        }

        public override int FieldCount => names.Length;
        public override bool HasRows => rows.Count > 0;
        public override bool IsClosed => closed;
        public override int RecordsAffected => affected;
        public override int Depth => 0;
        /// <summary>
        /// Only one result set is ever given; OleDbDataReader moves to the next one when a batch
        /// returns several.
        /// </summary>
        public override bool NextResult() => false;
        public override bool Read() => ++pos < rows.Count;
        public override object GetValue(int i) => rows[pos][i];
        public override int GetValues(object[] values) { int n = Math.Min(values.Length, names.Length); Array.Copy(rows[pos], values, n); return n; }
        public override string GetName(int i) => names[i];
        public override int GetOrdinal(string name) => Array.FindIndex(names, x => string.Equals(x, name, StringComparison.OrdinalIgnoreCase));
        public override Type GetFieldType(int i) => types[i];
        public override string GetDataTypeName(int i) => types[i].Name;
        public override object this[int i] => GetValue(i);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override bool IsDBNull(int i) => GetValue(i) is DBNull;
        public override bool GetBoolean(int i) => (bool)GetValue(i);
        public override byte GetByte(int i) => (byte)GetValue(i);
        public override char GetChar(int i) => ((string)GetValue(i))[0];
        public override DateTime GetDateTime(int i) => (DateTime)GetValue(i);
        public override decimal GetDecimal(int i) => Convert.ToDecimal(GetValue(i));
        public override double GetDouble(int i) => Convert.ToDouble(GetValue(i));
        public override float GetFloat(int i) => Convert.ToSingle(GetValue(i));
        public override Guid GetGuid(int i) => (Guid)GetValue(i);
        public override short GetInt16(int i) => Convert.ToInt16(GetValue(i));
        public override int GetInt32(int i) => Convert.ToInt32(GetValue(i));
        public override long GetInt64(int i) => Convert.ToInt64(GetValue(i));
        public override string GetString(int i) => (string)GetValue(i);
        /// <summary>
        /// Both stream readers throw here, unlike OleDbDataReader, which copies bytes or characters
        /// into the buffer.
        /// </summary>
        public override long GetBytes(int i, long offset, byte[] buffer, int bufferOffset, int length) => throw new NotSupportedException();
        public override long GetChars(int i, long offset, char[] buffer, int bufferOffset, int length) => throw new NotSupportedException();
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);

        public override DataTable GetSchemaTable()
        {
            var t = new DataTable("SchemaTable"); // the columns DataTable.Load reads; unknown ones stay DBNull
            foreach (string c in ("ColumnName ColumnOrdinal DataType AllowDBNull ColumnSize NumericPrecision NumericScale ProviderType IsLong IsUnique IsKey " +
                "IsRowVersion IsAutoIncrement IsReadOnly IsHidden IsExpression BaseServerName BaseCatalogName BaseSchemaName BaseTableName BaseColumnName").Split(' '))
                t.Columns.Add(c, typeof(object));
            // Every column is reported nullable with size -1, unlike the provider, which reports
            // each column's real values.
            for (int i = 0; i < names.Length; i++) t.Rows.Add(names[i], i, types[i], true, -1);
            return t;
        }

        public override void Close()
        {
            closed = true;
            closeWith?.Close();
            closeWith = null;
        }
    }
}
