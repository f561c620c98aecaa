// Stand-in for the Jet OLE DB provider (System.Data.OleDb) over SQLite, through Mono's
// Mono.Data.Sqlite: the command, its parameters and its reader. See OleDbConnection.cs.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Runs the Jet SQL that the DAL writes on SQLite: parameters are bound by their @names,
    /// "@@Identity" gives the key of the last row inserted, mid() is substr(), and a whole number
    /// comes back from ExecuteScalar as an int, as Jet's Long Integer does.
    /// </summary>
    internal sealed class OleDbCommand : DbCommand
    {
        private readonly OleDbParameterCollection _parametros = new OleDbParameterCollection();
        private OleDbConnection _conexao;
        private OleDbTransaction _transacao;

        public OleDbCommand()
        {
        }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            _conexao = connection;
        }

        public override string CommandText { get; set; }

        public override int CommandTimeout { get; set; }

        public override CommandType CommandType { get; set; } = CommandType.Text;

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new OleDbParameterCollection Parameters => _parametros;

        protected override DbParameterCollection DbParameterCollection => _parametros;

        protected override DbConnection DbConnection
        {
            get { return _conexao; }
            set { _conexao = (OleDbConnection)value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return _transacao; }
            set { _transacao = (OleDbTransaction)value; }
        }

        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter() => new OleDbParameter();

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand comando = ComandoSqlite())
            {
                return OleDbException.Traduzir(comando.ExecuteNonQuery);
            }
        }

        public override object ExecuteScalar()
        {
            using (SqliteCommand comando = ComandoSqlite())
            {
                object valor = OleDbException.Traduzir(comando.ExecuteScalar);
                return valor is long && (long)valor >= int.MinValue && (long)valor <= int.MaxValue ? (object)(int)(long)valor : valor;
            }
        }

        public new OleDbDataReader ExecuteReader() => (OleDbDataReader)ExecuteDbDataReader(CommandBehavior.Default);

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            SqliteCommand comando = ComandoSqlite();
            return new OleDbDataReader(OleDbException.Traduzir(() => comando.ExecuteReader(behavior)), comando);
        }

        private SqliteCommand ComandoSqlite()
        {
            string sql = Regex.Replace(CommandText, "@@Identity", "last_insert_rowid()", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bmid\s*\(", "substr(", RegexOptions.IgnoreCase);
            var comando = new SqliteCommand(sql, _conexao.Sqlite, _transacao == null ? null : _transacao.Sqlite);
            foreach (OleDbParameter parametro in _parametros)
            {
                comando.Parameters.Add(new SqliteParameter(parametro.ParameterName, parametro.Value));
            }
            return comando;
        }
    }

    /// <summary>
    /// SQLite takes each value's type from the value, so the OleDbType given is not kept.
    /// </summary>
    internal enum OleDbType
    {
        VarChar = 200
    }

    internal sealed class OleDbParameter : DbParameter
    {
        public override DbType DbType { get; set; }

        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;

        public override bool IsNullable { get; set; }

        public override string ParameterName { get; set; }

        public override int Size { get; set; }

        public override string SourceColumn { get; set; }

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; }

        public override object Value { get; set; }

        public override void ResetDbType()
        {
        }
    }

    internal sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> _itens = new List<OleDbParameter>();

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            var parametro = new OleDbParameter { ParameterName = parameterName, Value = value };
            _itens.Add(parametro);
            return parametro;
        }

        public OleDbParameter Add(string parameterName, OleDbType oleDbType) => AddWithValue(parameterName, null);

        public override int Count => _itens.Count;

        public override object SyncRoot => ((ICollection)_itens).SyncRoot;

        public override bool IsFixedSize => false;

        public override bool IsReadOnly => false;

        public override bool IsSynchronized => false;

        public override int Add(object value)
        {
            _itens.Add((OleDbParameter)value);
            return _itens.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
            {
                Add(value);
            }
        }

        public override void Clear() => _itens.Clear();

        public override bool Contains(object value) => _itens.Contains(value as OleDbParameter);

        public override bool Contains(string value) => IndexOf(value) >= 0;

        public override void CopyTo(Array array, int index) => ((ICollection)_itens).CopyTo(array, index);

        public override IEnumerator GetEnumerator() => _itens.GetEnumerator();

        public override int IndexOf(object value) => _itens.IndexOf(value as OleDbParameter);

        public override int IndexOf(string parameterName) =>
            _itens.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));

        public override void Insert(int index, object value) => _itens.Insert(index, (OleDbParameter)value);

        public override void Remove(object value) => _itens.Remove(value as OleDbParameter);

        public override void RemoveAt(int index) => _itens.RemoveAt(index);

        public override void RemoveAt(string parameterName) => RemoveAt(IndiceDe(parameterName));

        protected override DbParameter GetParameter(int index) => _itens[index];

        protected override DbParameter GetParameter(string parameterName) => _itens[IndiceDe(parameterName)];

        protected override void SetParameter(int index, DbParameter value) => _itens[index] = (OleDbParameter)value;

        protected override void SetParameter(string parameterName, DbParameter value) => _itens[IndiceDe(parameterName)] = (OleDbParameter)value;

        private int IndiceDe(string parameterName)
        {
            int indice = IndexOf(parameterName);
            if (indice < 0)
            {
                throw new IndexOutOfRangeException(string.Format("No parameter named '{0}' in this collection.", parameterName));
            }
            return indice;
        }
    }

    /// <summary>
    /// Reads SQLite's rows; closing it releases the command it came from.
    /// </summary>
    internal sealed class OleDbDataReader : DbDataReader
    {
        private readonly SqliteDataReader _leitor;
        private readonly SqliteCommand _comando;

        internal OleDbDataReader(SqliteDataReader leitor, SqliteCommand comando)
        {
            _leitor = leitor;
            _comando = comando;
        }

        public override void Close()
        {
            _leitor.Close();
            _comando.Dispose();
        }

        public override bool Read() => OleDbException.Traduzir(_leitor.Read);

        public override bool NextResult() => _leitor.NextResult();

        public override object this[int ordinal] => _leitor[ordinal];

        public override object this[string name] => _leitor[name];

        public override int Depth => _leitor.Depth;

        public override int FieldCount => _leitor.FieldCount;

        public override bool HasRows => _leitor.HasRows;

        public override bool IsClosed => _leitor.IsClosed;

        public override int RecordsAffected => _leitor.RecordsAffected;

        public override bool GetBoolean(int ordinal) => _leitor.GetBoolean(ordinal);

        public override byte GetByte(int ordinal) => _leitor.GetByte(ordinal);

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) =>
            _leitor.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);

        public override char GetChar(int ordinal) => _leitor.GetChar(ordinal);

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) =>
            _leitor.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);

        public override string GetDataTypeName(int ordinal) => _leitor.GetDataTypeName(ordinal);

        public override DateTime GetDateTime(int ordinal) => _leitor.GetDateTime(ordinal);

        public override decimal GetDecimal(int ordinal) => _leitor.GetDecimal(ordinal);

        public override double GetDouble(int ordinal) => _leitor.GetDouble(ordinal);

        public override IEnumerator GetEnumerator() => _leitor.GetEnumerator();

        public override Type GetFieldType(int ordinal) => _leitor.GetFieldType(ordinal);

        public override float GetFloat(int ordinal) => _leitor.GetFloat(ordinal);

        public override Guid GetGuid(int ordinal) => _leitor.GetGuid(ordinal);

        public override short GetInt16(int ordinal) => _leitor.GetInt16(ordinal);

        public override int GetInt32(int ordinal) => _leitor.GetInt32(ordinal);

        public override long GetInt64(int ordinal) => _leitor.GetInt64(ordinal);

        public override string GetName(int ordinal) => _leitor.GetName(ordinal);

        public override int GetOrdinal(string name) => _leitor.GetOrdinal(name);

        public override DataTable GetSchemaTable() => _leitor.GetSchemaTable();

        public override string GetString(int ordinal) => _leitor.GetString(ordinal);

        public override object GetValue(int ordinal) => _leitor.GetValue(ordinal);

        public override int GetValues(object[] values) => _leitor.GetValues(values);

        public override bool IsDBNull(int ordinal) => _leitor.IsDBNull(ordinal);
    }
}
