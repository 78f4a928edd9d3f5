// Stand-in for System.Data.OleDb (the .NET Framework's OLE DB provider, which Mono does not implement)
// as used with the Microsoft Jet 4.0 provider: the database file named by the connection string's
// "Data Source" is an SQLite database reached through Mono.Data.Sqlite; JetSql translates the Jet SQL.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Empty = 0, SmallInt = 2, Integer = 3, Single = 4, Double = 5, Currency = 6, Date = 7, BSTR = 8,
        Error = 10, Boolean = 11, Variant = 12, Decimal = 14, TinyInt = 16, UnsignedTinyInt = 17,
        BigInt = 20, Binary = 128, Char = 129, WChar = 130, Numeric = 131, DBDate = 133, DBTime = 134,
        DBTimeStamp = 135, VarChar = 200, LongVarChar = 201, VarWChar = 202, LongVarWChar = 203,
        VarBinary = 204, LongVarBinary = 205
    }

    public sealed class OleDbException : DbException
    {
        internal OleDbException(string message, Exception inner) : base(message, inner) { }
    }

    public sealed class OleDbConnection : DbConnection
    {
        internal SqliteConnection Inner;
        string connectionString = "";

        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { this.connectionString = connectionString; }

        public override string ConnectionString { get { return connectionString; } set { connectionString = value; } }
        public override string Database { get { return ""; } }
        public override string DataSource { get { return JetSql.DataSource(connectionString); } }
        public override string ServerVersion { get { return "04.00.0000"; } }
        public override ConnectionState State { get { return Inner != null ? ConnectionState.Open : ConnectionState.Closed; } }
        public override void ChangeDatabase(string databaseName) { }

        /// <summary>Like Jet, the database file must exist; the password is accepted and not checked.</summary>
        public override void Open()
        {
            if (Inner != null) throw new InvalidOperationException("The connection is already open.");
            string path = DataSource;
            if (!File.Exists(path)) throw new OleDbException("Could not find file '" + path + "'.", null);
            var c = new SqliteConnection("Data Source=" + path + ";Version=3;");
            c.Open();
            using (var cmd = c.CreateCommand()) { cmd.CommandText = "PRAGMA foreign_keys = ON;"; cmd.ExecuteNonQuery(); }
            Inner = c;
        }

        public override void Close()
        {
            if (Inner != null) { Inner.Close(); Inner.Dispose(); Inner = null; }
        }

        public new OleDbTransaction BeginTransaction() { return (OleDbTransaction)BeginDbTransaction(IsolationLevel.Unspecified); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (Inner == null) throw new InvalidOperationException("The connection is not open.");
            return new OleDbTransaction(this, Inner.BeginTransaction());
        }
        public new OleDbCommand CreateCommand() { return new OleDbCommand(null, this); }
        protected override DbCommand CreateDbCommand() { return CreateCommand(); }
        protected override void Dispose(bool disposing) { if (disposing) Close(); base.Dispose(disposing); }
    }

    public sealed class OleDbTransaction : DbTransaction
    {
        readonly OleDbConnection connection;
        internal SqliteTransaction Inner;
        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner) { this.connection = connection; Inner = inner; }
        public new OleDbConnection Connection { get { return connection; } }
        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return IsolationLevel.ReadCommitted; } }
        public override void Commit() { JetSql.Wrap(() => Inner.Commit()); }
        public override void Rollback() { JetSql.Wrap(() => Inner.Rollback()); }
    }

    public sealed class OleDbParameter : DbParameter
    {
        OleDbType oleDbType = OleDbType.Variant;
        public OleDbParameter() { }
        public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }
        public OleDbParameter(string name, OleDbType type) { ParameterName = name; oleDbType = type; }
        public OleDbType OleDbType { get { return oleDbType; } set { oleDbType = value; } }
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = "";
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override void ResetDbType() { oleDbType = OleDbType.Variant; }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        readonly List<OleDbParameter> items = new List<OleDbParameter>();
        public new OleDbParameter this[int index] { get { return items[index]; } set { items[index] = value; } }
        public new OleDbParameter this[string name] { get { return items[IndexOf(name)]; } set { items[IndexOf(name)] = value; } }
        public OleDbParameter Add(OleDbParameter value) { items.Add(value); return value; }
        public OleDbParameter Add(string name, OleDbType type) { return Add(new OleDbParameter(name, type)); }
        public OleDbParameter Add(string name, OleDbType type, int size, string sourceColumn) { return Add(new OleDbParameter(name, type) { Size = size, SourceColumn = sourceColumn }); }
        public OleDbParameter AddWithValue(string name, object value) { return Add(new OleDbParameter(name, value)); }
        public override int Add(object value) { items.Add((OleDbParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains((OleDbParameter)value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override int Count { get { return items.Count; } }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return this[parameterName]; }
        public override int IndexOf(object value) { return items.IndexOf((OleDbParameter)value); }
        public override int IndexOf(string parameterName) { return items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase)); }
        public override void Insert(int index, object value) { items.Insert(index, (OleDbParameter)value); }
        public override void Remove(object value) { items.Remove((OleDbParameter)value); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
        protected override void SetParameter(int index, DbParameter value) { items[index] = (OleDbParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = (OleDbParameter)value; }
        public override object SyncRoot { get { return items; } }
    }

    public sealed class OleDbCommand : DbCommand
    {
        readonly OleDbParameterCollection parameters = new OleDbParameterCollection();
        public OleDbCommand() { }
        public OleDbCommand(string cmdText) { CommandText = cmdText; }
        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; Connection = connection; }
        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction) { CommandText = cmdText; Connection = connection; Transaction = transaction; }

        public override string CommandText { get; set; } = "";
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OleDbConnection Connection { get; set; }
        public new OleDbTransaction Transaction { get; set; }
        public new OleDbParameterCollection Parameters { get { return parameters; } }
        protected override DbConnection DbConnection { get { return Connection; } set { Connection = (OleDbConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        protected override DbTransaction DbTransaction { get { return Transaction; } set { Transaction = (OleDbTransaction)value; } }
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new OleDbParameter(); }

        /// <summary>The SQLite command for this Jet command, or null when Jet's statement needs no SQLite work.</summary>
        SqliteCommand Build()
        {
            if (Connection == null || Connection.Inner == null) throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
            string sql = CommandType == CommandType.StoredProcedure ? JetSql.ProcedureText(Connection.Inner, CommandText) : CommandText;
            sql = JetSql.Translate(Connection.Inner, sql);
            if (sql == null) return null;
            var cmd = Connection.Inner.CreateCommand();
            cmd.CommandText = sql;
            if (Transaction != null) cmd.Transaction = Transaction.Inner;
            for (int i = 0; i < parameters.Count; i++)
                cmd.Parameters.Add(new SqliteParameter("@p" + i, JetSql.ToSqlite(parameters[i].Value, parameters[i].OleDbType)));
            return cmd;
        }

        public override int ExecuteNonQuery()
        {
            return JetSql.Wrap(() => { using (var cmd = Build()) return cmd == null ? 0 : cmd.ExecuteNonQuery(); });
        }

        public override object ExecuteScalar()
        {
            using (var r = ExecuteReader()) return r.Read() && r.FieldCount > 0 ? r.GetValue(0) : null;
        }

        public new OleDbDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }
        public new OleDbDataReader ExecuteReader(CommandBehavior behavior) { return (OleDbDataReader)ExecuteDbDataReader(behavior); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return JetSql.Wrap(() =>
            {
                var cmd = Build() ?? Connection.Inner.CreateCommand();
                if (string.IsNullOrEmpty(cmd.CommandText)) cmd.CommandText = "SELECT 0 WHERE 0";
                return new OleDbDataReader(cmd.ExecuteReader(behavior & ~CommandBehavior.CloseConnection),
                    (behavior & CommandBehavior.CloseConnection) != 0 ? Connection : null) { QualifyRepeats = cmd.CommandText.Contains(".*") || Regex.IsMatch(cmd.CommandText, @"^\s*SELECT\s+\*.*\bJOIN\b", RegexOptions.IgnoreCase | RegexOptions.Singleline) };
            });
        }
    }

    /// <summary>Gives Jet's column types: INTEGER as Int32, MONEY as Decimal, BIT as Boolean, DATETIME as DateTime.</summary>
    public sealed class OleDbDataReader : DbDataReader
    {
        readonly SqliteDataReader inner;
        readonly OleDbConnection closeWith;
        internal OleDbDataReader(SqliteDataReader inner, OleDbConnection closeWith) { this.inner = inner; this.closeWith = closeWith; }

        public override int Depth { get { return 0; } }
        public override int FieldCount { get { return inner.FieldCount; } }
        public override bool HasRows { get { return inner.HasRows; } }
        public override bool IsClosed { get { return inner.IsClosed; } }
        public override int RecordsAffected { get { return inner.RecordsAffected; } }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override bool Read() { return JetSql.Wrap(() => inner.Read()); }
        public override bool NextResult() { return inner.NextResult(); }
        public override void Close() { inner.Close(); if (closeWith != null) closeWith.Close(); }
        // A join that selects Table.* or * gives a column that several tables hold as "Table.Column" (SQLite gives the bare name each time).
        internal bool QualifyRepeats;
        string[] names;
        string[] Names()
        {
            if (names != null || !QualifyRepeats) return names ?? (names = Enumerable.Range(0, inner.FieldCount).Select(inner.GetName).ToArray());
            var bare = Enumerable.Range(0, inner.FieldCount).Select(inner.GetName).ToArray();
            DataTable schema = null;
            Func<string, string> B = n => Regex.Replace(n, @":\d+$", ""); // SQLite's "Column:k" of a derived table's repeats
            return names = bare.Select((n, i) => bare.Count(b => string.Equals(B(b), B(n), StringComparison.OrdinalIgnoreCase)) < 2 ? n
                : (schema = schema ?? inner.GetSchemaTable()).Rows[i]["BaseTableName"] + "." + B(n)).ToArray();
        }
        public override string GetName(int ordinal) { return Names()[ordinal]; }
        public override int GetOrdinal(string name) { int i = Array.FindIndex(Names(), n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)); return i >= 0 ? i : inner.GetOrdinal(name); }
        public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
        public override Type GetFieldType(int ordinal) { return JetSql.ClrType(inner.GetDataTypeName(ordinal)) ?? typeof(object); }
        public override DataTable GetSchemaTable() { return inner.GetSchemaTable(); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }

        public override object GetValue(int ordinal)
        {
            if (inner.IsDBNull(ordinal)) return DBNull.Value;
            object v = inner.GetValue(ordinal);
            Type t = JetSql.ClrType(inner.GetDataTypeName(ordinal));
            if (t == null) return v is long && (long)v >= int.MinValue && (long)v <= int.MaxValue ? (int)(long)v : v;
            if (t.IsInstanceOfType(v)) return v;
            if (t == typeof(DateTime) && v is string) return DateTime.Parse((string)v, CultureInfo.InvariantCulture);
            if (t == typeof(byte[])) return v is string ? System.Text.Encoding.UTF8.GetBytes((string)v) : v;
            if (t == typeof(string)) return Convert.ToString(v, CultureInfo.InvariantCulture);
            return Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
        }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(GetValue(ordinal)); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }
        public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal)); }
        public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override Guid GetGuid(int ordinal) { return new Guid(GetString(ordinal)); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal)); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }
        public override string GetString(int ordinal) { return Convert.ToString(GetValue(ordinal), CultureInfo.InvariantCulture); }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            var b = (byte[])GetValue(ordinal);
            if (buffer == null) return b.Length;
            int n = (int)Math.Max(0, Math.Min(length, b.Length - dataOffset));
            Array.Copy(b, dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            string s = GetString(ordinal);
            if (buffer == null) return s.Length;
            int n = (int)Math.Max(0, Math.Min(length, s.Length - dataOffset));
            s.CopyTo((int)dataOffset, buffer, bufferOffset, n);
            return n;
        }
    }

    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter() { }
        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection) { SelectCommand = new OleDbCommand(selectCommandText, selectConnection); }
        public new OleDbCommand SelectCommand { get { return (OleDbCommand)base.SelectCommand; } set { base.SelectCommand = value; } }
        public new OleDbCommand UpdateCommand { get { return (OleDbCommand)base.UpdateCommand; } set { base.UpdateCommand = value; } }
        internal OleDbCommandBuilder Builder;
        /// <summary>A row that has no command of its kind gets the one its command builder makes.</summary>
        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            if (value.Command == null && Builder != null) value.Command = Builder.Command(value.StatementType, value.Row);
        }
    }

    /// <summary>Makes the INSERT, UPDATE and DELETE commands that its adapter lacks, from the adapter's SELECT
    /// of one table; a row is found by the table's primary key (SQLite's table_info) with its original value.</summary>
    public sealed class OleDbCommandBuilder : Component
    {
        readonly OleDbDataAdapter adapter;
        public OleDbCommandBuilder(OleDbDataAdapter adapter) { this.adapter = adapter; adapter.Builder = this; }

        internal OleDbCommand Command(StatementType type, DataRow row)
        {
            OleDbCommand select = adapter.SelectCommand;
            Match m = Regex.Match(select.CommandText, @"^\s*SELECT\s.*?\sFROM\s+(\w+)\s*(?:(?:WHERE|ORDER)\s.*)?;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!m.Success) throw new InvalidOperationException("Dynamic SQL generation is not supported against multiple base tables.");
            string table = m.Groups[1].Value;
            var keys = new List<string>();
            using (var c = select.Connection.Inner.CreateCommand())
            {
                c.CommandText = "PRAGMA table_info(\"" + table + "\");";
                using (var r = c.ExecuteReader()) while (r.Read()) if (Convert.ToInt32(r["pk"]) > 0) keys.Add(Convert.ToString(r["name"]));
            }
            var columns = row.Table.Columns.Cast<DataColumn>().Select(col => col.ColumnName).ToList();
            if (keys.Count == 0 || keys.Any(k => !columns.Contains(k, StringComparer.OrdinalIgnoreCase)))
                throw new InvalidOperationException("Dynamic SQL generation for the " + type + "Command is not supported against a SelectCommand that does not return any key column information.");
            var values = columns.Where(col => !keys.Contains(col, StringComparer.OrdinalIgnoreCase)).ToList();
            var cmd = new OleDbCommand(null, select.Connection, select.Transaction);
            string where = " WHERE " + string.Join(" AND ", keys.Select(k => k + " = ?"));
            if (type == StatementType.Insert)
                cmd.CommandText = "INSERT INTO " + table + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", columns.Select(col => "?")) + ");";
            else if (type == StatementType.Update)
                cmd.CommandText = "UPDATE " + table + " SET " + string.Join(", ", values.Select(col => col + " = ?")) + where + ";";
            else
                cmd.CommandText = "DELETE FROM " + table + where + ";";
            foreach (string col in type == StatementType.Insert ? columns : type == StatementType.Update ? values : new List<string>())
                cmd.Parameters.Add(new OleDbParameter(col, row[col, DataRowVersion.Current]));
            if (type != StatementType.Insert)
                foreach (string k in keys) cmd.Parameters.Add(new OleDbParameter(k, row[k, DataRowVersion.Original]));
            return cmd;
        }
    }
}
