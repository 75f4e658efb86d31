// Stand-in for System.Data.SqlServerCe.SqlCeEngine (SQL Server Compact 3.5): CreateDatabase
// makes a new, empty SQLite file at the "Data Source" of the connection string.
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// CreateDatabase makes an empty SQLite file at the Data Source, not a SQL Server Compact
    /// database file.
    /// </summary>
    public class SqlCeEngine : IDisposable
    {
        private string _localConnectionString;

        public SqlCeEngine(string connectionString)
        {
            _localConnectionString = connectionString;
        }

        public string LocalConnectionString
        {
            get { return _localConnectionString; }
            set { _localConnectionString = value; }
        }

        public void CreateDatabase()
        {
            string file = SqlCeConnection.GetDataSource(_localConnectionString);
            if (file.Length == 0)
                throw new SqlCeException("The data source is not given in the connection string.");
            if (File.Exists(file))
                throw new SqlCeException(string.Format("The database file already exists. [ File name = {0} ]", file));
            SqliteConnection.CreateFile(file);
        }

        public void Dispose()
        {
        }
    }
}
