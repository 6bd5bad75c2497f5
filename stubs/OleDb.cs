// Stand-in for System.Data.OleDb over SQLite (Mono.Data.Sqlite), because Mono's OleDb types throw
// NotImplementedException and there is no Access/Jet engine here. Compiled into the program, these
// types win over System.Data.dll's (warning CS0436). Only the types and members the program calls.
// - The "Data Source" of the Access connection string is the SQLite database file; the other keys
//   (Provider, Jet OLEDB:Database Password, ...) are ignored. As with Jet, the file must exist.
// - Parameters are positional as in OleDb: each "?" or "@name" outside quotes takes the next one.
// - The Access SQL the program uses that SQLite does not speak is translated here: SELECT @@IDENTITY,
//   SELECT TOP n, DatePart('yyyy'|'m'|'d', x).
// - Jet has no 64-bit integers, so SQLite's Int64 values come back as Int32.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        SmallInt = 2,
        Integer = 3,
        Double = 5,
        Date = 7,
        Boolean = 11,
        UnsignedTinyInt = 17,
        VarWChar = 202,
        LongVarWChar = 203
    }

    /// <summary>
    /// Unlike System.Data.OleDb's builder, this one adds no Provider, DataSource or FileName
    /// properties and checks no keys; it behaves as a plain DbConnectionStringBuilder.
    /// </summary>
    public sealed class OleDbConnectionStringBuilder : DbConnectionStringBuilder
    {
        public OleDbConnectionStringBuilder()
        {
        }

        public OleDbConnectionStringBuilder(string connectionString)
        {
            ConnectionString = connectionString;
        }
    }

    public sealed class OleDbException : ExternalException
    {
        internal OleDbException(string message, int errorCode, Exception inner) : base(message, inner)
        {
            HResult = errorCode;
        }

        // A broken constraint (a duplicate key) gets DB_E_ERRORSINCOMMAND, the code the program
        // tests for a duplicate amulet code; any other error is E_FAIL.
        internal static OleDbException From(SqliteException ex)
        {
            return new OleDbException(ex.Message, ex.ErrorCode == SQLiteErrorCode.Constraint ? -2147217900 : -2147467259, ex);
        }
    }

    public sealed class OleDbConnection : DbConnection
    {
        private string connectionString = string.Empty;
        internal readonly SqliteConnection Inner = new SqliteConnection();

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? string.Empty;
                object path;
                new DbConnectionStringBuilder { ConnectionString = connectionString }.TryGetValue("Data Source", out path);
                var file = Convert.ToString(path);
                if (Path.DirectorySeparatorChar == '/')
                    file = file.Replace('\\', '/');
                var sqlite = new DbConnectionStringBuilder();
                sqlite["Data Source"] = file;
                sqlite["Version"] = 3;
                sqlite["FailIfMissing"] = true;
                Inner.ConnectionString = sqlite.ConnectionString;
            }
        }

        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }

        public override void Open()
        {
            try { Inner.Open(); }
            catch (SqliteException ex) { throw OleDbException.From(ex); }
        }

        public override void Close()
        {
            Inner.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            Inner.ChangeDatabase(databaseName);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // The isolationLevel argument is ignored and a SqliteTransaction is returned, whereas
            // System.Data.OleDb passes the level to the provider and returns an OleDbTransaction.
            return Inner.BeginTransaction();
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OleDbCommand(null, this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class OleDbCommand : DbCommand
    {
        private static readonly Regex Top = new Regex(@"^\s*SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
        private static readonly Regex DatePart = new Regex(@"\bDatePart\s*\(\s*'(yyyy|m|d)'", RegexOptions.IgnoreCase);
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public override string CommandText { get; set; }
        /// <summary>
        /// CommandTimeout defaults to 0 here and is never handed to SQLite; in System.Data.OleDb it
        /// defaults to 30 seconds.
        /// </summary>
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OleDbConnection Connection { get; set; }
        public new OleDbParameterCollection Parameters { get { return parameters; } }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (OleDbConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        protected override DbTransaction DbTransaction { get; set; }

        /// <summary>
        /// Cancel and Prepare do nothing in this stub, unlike System.Data.OleDb, which forwards
        /// both to the provider.
        /// </summary>
        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new OleDbParameter();
        }

        public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return (OleDbDataReader)ExecuteDbDataReader(behavior);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            var command = ToSqlite();
            try { return new OleDbDataReader(command.ExecuteReader(behavior)); }
            catch (SqliteException ex) { throw OleDbException.From(ex); }
        }

        public override int ExecuteNonQuery()
        {
            using (var command = ToSqlite())
            {
                try { return command.ExecuteNonQuery(); }
                catch (SqliteException ex) { throw OleDbException.From(ex); }
            }
        }

        public override object ExecuteScalar()
        {
            using (var command = ToSqlite())
            {
                try { return OleDbDataReader.Narrow(command.ExecuteScalar()); }
                catch (SqliteException ex) { throw OleDbException.From(ex); }
            }
        }

        // The SQLite command for this one: translated text, parameters bound by position.
        private SqliteCommand ToSqlite()
        {
            int markers;
            var command = new SqliteCommand(Translate(CommandText, out markers), Connection.Inner, DbTransaction as SqliteTransaction);
            if (markers > parameters.Count)
                throw new OleDbException("No value given for one or more required parameters.", -2147467259, null);
            for (int i = 0; i < markers; i++)
            {
                var parameter = parameters[i];
                var value = parameter.Value ?? DBNull.Value;
                command.Parameters.Add(parameter.Typed ? new SqliteParameter("@p" + i, parameter.DbType) { Value = value } : new SqliteParameter("@p" + i, value));
            }
            return command;
        }

        private static string Translate(string sql, out int markers)
        {
            sql = sql ?? string.Empty;
            // OleCollectionManager: SELECT TOP 1 ... ORDER BY ... DESC.
            var top = Top.Match(sql);
            if (top.Success)
                sql = "SELECT " + sql.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[1].Value;
            // OleAmuletManager.GetList orders by DatePart('yyyy'|'m'|'d', date).
            sql = DatePart.Replace(sql, m => "strftime('%" + (m.Groups[1].Value.Length == 4 ? "Y" : m.Groups[1].Value.ToLowerInvariant()) + "'");

            var text = new StringBuilder();
            markers = 0;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'' || c == '"' || c == '[')
                {
                    int close = sql.IndexOf(c == '[' ? ']' : c, i + 1);
                    if (close < 0)
                        close = sql.Length - 1;
                    text.Append(sql, i, close - i + 1);
                    i = close;
                }
                else if (c == '?' || (c == '@' && i + 1 < sql.Length && (sql[i + 1] == '@' || IsWord(sql[i + 1]))))
                {
                    int end = i + 1;
                    bool global = c == '@' && sql[end] == '@';
                    if (global)
                        end++;
                    if (c == '@')
                        while (end < sql.Length && IsWord(sql[end]))
                            end++;
                    if (global && string.Equals(sql.Substring(i, end - i), "@@IDENTITY", StringComparison.OrdinalIgnoreCase))
                        text.Append("last_insert_rowid()");
                    else if (global)
                        text.Append(sql, i, end - i);
                    else
                        text.Append("@p").Append(markers++);
                    i = end - 1;
                }
                else
                {
                    text.Append(c);
                }
            }
            return text.ToString();
        }

        private static bool IsWord(char c)
        {
            return c == '_' || !(char.IsWhiteSpace(c) || char.IsPunctuation(c) || char.IsSymbol(c));
        }
    }

    public sealed class OleDbParameter : DbParameter
    {
        private OleDbType oleDbType;
        private DbType dbType = DbType.Object;

        public OleDbParameter()
        {
        }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public OleDbParameter(string name, OleDbType dataType, int size, string srcColumn)
        {
            ParameterName = name;
            OleDbType = dataType;
            Size = size;
            SourceColumn = srcColumn;
        }

        // False while the type is left to follow the value.
        internal bool Typed { get; private set; }

        public OleDbType OleDbType
        {
            get { return oleDbType; }
            set
            {
                oleDbType = value;
                Typed = true;
                switch (value)
                {
                    case OleDbType.SmallInt: dbType = DbType.Int16; break;
                    case OleDbType.Integer: dbType = DbType.Int32; break;
                    case OleDbType.Double: dbType = DbType.Double; break;
                    case OleDbType.Date: dbType = DbType.DateTime; break;
                    case OleDbType.Boolean: dbType = DbType.Boolean; break;
                    case OleDbType.UnsignedTinyInt: dbType = DbType.Byte; break;
                    default: dbType = DbType.String; break;
                }
            }
        }

        public override DbType DbType
        {
            get { return dbType; }
            set { dbType = value; Typed = true; }
        }

        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = string.Empty;
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = string.Empty;
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }

        public override void ResetDbType()
        {
            dbType = DbType.Object;
            Typed = false;
        }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> items = new List<OleDbParameter>();

        public new OleDbParameter this[int index]
        {
            get { return items[index]; }
            set { items[index] = value; }
        }

        public override int Count { get { return items.Count; } }
        public override object SyncRoot { get { return ((ICollection)items).SyncRoot; } }

        public OleDbParameter Add(OleDbParameter value)
        {
            items.Add(value);
            return value;
        }

        public OleDbParameter Add(string parameterName, OleDbType oleDbType, int size, string sourceColumn)
        {
            return Add(new OleDbParameter(parameterName, oleDbType, size, sourceColumn));
        }

        public override int Add(object value)
        {
            items.Add((OleDbParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (OleDbParameter value in values)
                items.Add(value);
        }

        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains(value as OleDbParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public override int IndexOf(object value) { return items.IndexOf(value as OleDbParameter); }
        public override int IndexOf(string parameterName) { return items.FindIndex(p => p.ParameterName == parameterName); }
        public override void Insert(int index, object value) { items.Insert(index, (OleDbParameter)value); }
        public override void Remove(object value) { items.Remove((OleDbParameter)value); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return items[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { items[index] = (OleDbParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = (OleDbParameter)value; }
    }

    public sealed class OleDbDataReader : DbDataReader
    {
        private readonly DbDataReader inner;

        internal OleDbDataReader(DbDataReader inner)
        {
            this.inner = inner;
        }

        internal static object Narrow(object value)
        {
            // A long outside the Int32 range makes Convert.ToInt32 throw OverflowException here
            // instead of returning a value.
            return value is long ? (object)Convert.ToInt32(value) : value;
        }

        public override int Depth { get { return inner.Depth; } }
        public override int FieldCount { get { return inner.FieldCount; } }
        public override bool HasRows { get { return inner.HasRows; } }
        public override bool IsClosed { get { return inner.IsClosed; } }
        public override int RecordsAffected { get { return inner.RecordsAffected; } }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public override bool GetBoolean(int ordinal) { return inner.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return inner.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return inner.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return inner.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return inner.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return inner.GetDouble(ordinal); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        public override Type GetFieldType(int ordinal) { var type = inner.GetFieldType(ordinal); return type == typeof(long) ? typeof(int) : type; }
        public override float GetFloat(int ordinal) { return inner.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return inner.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return inner.GetInt16(ordinal); }
        /// <summary>
        /// Converts whatever the column holds, so a double or numeric-string column also yields an
        /// int, where System.Data.OleDb throws InvalidCastException for a column that is not an
        /// integer.
        /// </summary>
        public override int GetInt32(int ordinal) { return Convert.ToInt32(inner.GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return inner.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return inner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public override string GetString(int ordinal) { return inner.GetString(ordinal); }
        public override object GetValue(int ordinal) { return Narrow(inner.GetValue(ordinal)); }
        public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }
        public override bool NextResult() { return inner.NextResult(); }
        public override bool Read() { return inner.Read(); }
        public override void Close() { inner.Close(); }

        public override int GetValues(object[] values)
        {
            int count = inner.GetValues(values);
            for (int i = 0; i < count; i++)
                values[i] = Narrow(values[i]);
            return count;
        }

        // OleManagerHelper.GetSchema reads IsNotNull and IsPrimaryKey besides the usual columns.
        public override DataTable GetSchemaTable()
        {
            var table = inner.GetSchemaTable();
            table.Columns.Add("IsNotNull", typeof(bool));
            table.Columns.Add("IsPrimaryKey", typeof(bool));
            foreach (DataRow row in table.Rows)
            {
                if (row["DataType"] as Type == typeof(long))
                    row["DataType"] = typeof(int);
                row["IsNotNull"] = Equals(row["AllowDBNull"], false);
                row["IsPrimaryKey"] = Equals(row["IsKey"], true);
            }
            return table;
        }
    }

    public sealed class OleDbRowUpdatedEventArgs : RowUpdatedEventArgs
    {
        public OleDbRowUpdatedEventArgs(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
            : base(dataRow, command, statementType, tableMapping)
        {
        }

        public new OleDbCommand Command { get { return (OleDbCommand)base.Command; } }
    }

    public delegate void OleDbRowUpdatedEventHandler(object sender, OleDbRowUpdatedEventArgs e);

    // Fill, Update, TableMappings and the per-row insert/update/delete work come from DbDataAdapter.
    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        /// <summary>
        /// Only RowUpdated is raised; this adapter has no RowUpdating event, unlike
        /// System.Data.OleDb's.
        /// </summary>
        public event OleDbRowUpdatedEventHandler RowUpdated;

        public new OleDbCommand SelectCommand { get { return (OleDbCommand)base.SelectCommand; } set { base.SelectCommand = value; } }
        public new OleDbCommand InsertCommand { get { return (OleDbCommand)base.InsertCommand; } set { base.InsertCommand = value; } }
        public new OleDbCommand UpdateCommand { get { return (OleDbCommand)base.UpdateCommand; } set { base.UpdateCommand = value; } }
        public new OleDbCommand DeleteCommand { get { return (OleDbCommand)base.DeleteCommand; } set { base.DeleteCommand = value; } }

        protected override RowUpdatedEventArgs CreateRowUpdatedEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
        {
            return new OleDbRowUpdatedEventArgs(dataRow, command, statementType, tableMapping);
        }

        protected override void OnRowUpdated(RowUpdatedEventArgs value)
        {
            var handler = RowUpdated;
            if (handler != null)
                handler(this, (OleDbRowUpdatedEventArgs)value);
        }
    }
}
