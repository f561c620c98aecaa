// Stand-in for the Jet OLE DB provider (System.Data.OleDb) over SQLite, through Mono's
// Mono.Data.Sqlite: the DAL's Access classes run unchanged on the SQLite file that the Jet
// connection string names. Compiled into the DAL (no project of its own), internal to it.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Opens the file named by the Jet string's Data Source, which must exist, as Jet's does; a
    /// backslash in it stands for the directory separator. Relationships are enforced, as Jet
    /// enforces them.
    /// </summary>
    internal sealed class OleDbConnection : DbConnection
    {
        internal readonly SqliteConnection Sqlite = new SqliteConnection();

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString { get; set; }

        public override string DataSource
        {
            get
            {
                var jet = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
                return Convert.ToString(jet["Data Source"]).Replace('\\', Path.DirectorySeparatorChar);
            }
        }

        public override string Database => "";

        public override string ServerVersion => Sqlite.ServerVersion;

        public override ConnectionState State => Sqlite.State;

        public override void Open()
        {
            if (!File.Exists(DataSource))
            {
                throw new OleDbException(string.Format("Could not find file '{0}'.", DataSource), null);
            }
            Sqlite.ConnectionString = new SqliteConnectionStringBuilder { DataSource = DataSource }.ToString();
            OleDbException.Traduzir(() =>
            {
                Sqlite.Open();
                using (var pragma = new SqliteCommand("PRAGMA foreign_keys = ON", Sqlite))
                {
                    return pragma.ExecuteNonQuery();
                }
            });
        }

        public override void Close() => Sqlite.Close();

        public override void ChangeDatabase(string databaseName) => throw new NotSupportedException();

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) =>
            new OleDbTransaction(this, OleDbException.Traduzir(() => Sqlite.BeginTransaction()));

        protected override DbCommand CreateDbCommand() => new OleDbCommand(null, this);
    }

    internal sealed class OleDbTransaction : DbTransaction
    {
        private readonly OleDbConnection _conexao;
        internal readonly SqliteTransaction Sqlite;

        internal OleDbTransaction(OleDbConnection conexao, SqliteTransaction sqlite)
        {
            _conexao = conexao;
            Sqlite = sqlite;
        }

        protected override DbConnection DbConnection => _conexao;

        public override IsolationLevel IsolationLevel => Sqlite.IsolationLevel;

        public override void Commit() => OleDbException.Traduzir(() => { Sqlite.Commit(); return 0; });

        public override void Rollback() => Sqlite.Rollback();
    }

    /// <summary>
    /// An engine error: SQLite's, with its message.
    /// </summary>
    internal sealed class OleDbException : DbException
    {
        internal OleDbException(string message, Exception inner)
            : base(message, inner)
        {
        }

        internal static T Traduzir<T>(Func<T> acao)
        {
            try
            {
                return acao();
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e.Message, e);
            }
        }
    }
}
