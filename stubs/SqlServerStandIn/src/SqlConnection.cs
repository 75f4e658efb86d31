// Stand-in for System.Data.SqlClient.SqlConnection (SQL Server), as JalvoNix.Home.Database uses
// it: the database "Initial Catalog" on server "Data Source" is the SQLite file
// <data folder>/<server>/<database>.db. The data folder is $JALVONIX_SQLSERVER_DATA, else
// JalvoNix.SqlServerStandIn in the local application data folder. master always exists.
using System;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.IO;
using Mono.Data.Sqlite;

namespace JalvoNix.Home.Database
{
    internal class SqlConnection : SqlCeConnection
    {
        public SqlConnection()
        {
        }

        public SqlConnection(string connectionString) : base(connectionString)
        {
        }

        /// <summary>
        /// With neither key in the connection string, this stub names master even before the
        /// connection is opened.
        /// </summary>
        public override string Database
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = ConnectionString;
                foreach (string key in new string[] { "Initial Catalog", "Database" })
                    if (builder.ContainsKey(key))
                        return (string)builder[key];
                return "master";
            }
        }

        public new SqlCommand CreateCommand()
        {
            return new SqlCommand(string.Empty, this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        /// <summary>
        /// The folder of the server's databases
        /// </summary>
        internal string ServerFolder
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("JALVONIX_SQLSERVER_DATA");
                if (string.IsNullOrEmpty(root))
                    root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "JalvoNix.SqlServerStandIn");
                string server = DataSource.Length > 0 ? DataSource : "(local)";
                foreach (char c in Path.GetInvalidFileNameChars())
                    server = server.Replace(c, '_');
                return Path.Combine(root, server);
            }
        }

        internal string GetDatabaseFile(string database)
        {
            return Path.Combine(ServerFolder, database + ".db");
        }

        protected override string GetDatabaseFile()
        {
            string file = GetDatabaseFile(Database);
            if (string.Compare(Database, "master", StringComparison.OrdinalIgnoreCase) == 0 && !File.Exists(file))
            {
                Directory.CreateDirectory(ServerFolder);
                SqliteConnection.CreateFile(file);
            }
            return file;
        }
    }
}
