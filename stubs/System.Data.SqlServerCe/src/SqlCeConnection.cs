// Stand-in for System.Data.SqlServerCe.SqlCeConnection (SQL Server Compact 3.5): the database
// file named by "Data Source" is a SQLite file opened through Mono.Data.Sqlite.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : DbConnection
    {
        private string _connectionString = string.Empty;
        private SqliteConnection _inner;

        public SqlCeConnection()
        {
        }

        public SqlCeConnection(string connectionString)
        {
            _connectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        public override string Database
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// The database file as given in the connection string.
        /// </summary>
        public override string DataSource
        {
            get { return GetDataSource(_connectionString); }
        }

        public override string ServerVersion
        {
            get { return "3.5.8080.0"; }
        }

        public override ConnectionState State
        {
            get { return _inner == null ? ConnectionState.Closed : _inner.State; }
        }

        internal SqliteConnection Inner
        {
            get { return _inner; }
        }

        /// <summary>
        /// The SQLite file behind this connection; a derived stand-in maps its own connection strings.
        /// </summary>
        protected virtual string GetDatabaseFile()
        {
            return DataSource;
        }

        internal static string GetDataSource(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            foreach (string key in new string[] { "Data Source", "DataSource", "Server", "Address" })
                if (builder.ContainsKey(key))
                    return ((string)builder[key]).Trim().Trim('\'', '"');
            return string.Empty;
        }

        public override void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("The connection is already open.");
            string file = GetDatabaseFile();
            if (!File.Exists(file))
                throw new SqlCeException(string.Format("The database file cannot be found. Check the path to the database. [ File name = {0} ]", file));
            _inner = new SqliteConnection("Data Source=" + file + ";Version=3;");
            _inner.Open();
            using (SqliteCommand pragma = new SqliteCommand("PRAGMA busy_timeout = 30000", _inner))
                pragma.ExecuteNonQuery();
        }

        public override void Close()
        {
            if (_inner != null)
            {
                _inner.Close();
                _inner.Dispose();
                _inner = null;
            }
        }

        public new SqlCeCommand CreateCommand()
        {
            return new SqlCeCommand(string.Empty, this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // The isolation level is ignored and the SQLite transaction is returned as is, not a
            // SqlCeTransaction. On a closed connection _inner is null, so this gives
            // NullReferenceException rather than the InvalidOperationException of SQL Server
            // Compact.
            return _inner.BeginTransaction();
        }

        public override void ChangeDatabase(string databaseName)
        {
            // SQL Server Compact lets an open connection switch to another database file, but this
            // stub always throws.
            throw new NotSupportedException();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }
}
