// Stand-in for System.Data.SqlClient.SqlCommand (SQL Server), as JalvoNix.Home.Database uses it:
// T-SQL runs as in the SQL Server Compact stand-in; "create database" makes the database's file.
using System.Data.SqlServerCe;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace JalvoNix.Home.Database
{
    internal class SqlCommand : SqlCeCommand
    {
        private static readonly Regex CreateDatabase = new Regex(@"^\s*create\s+database\s+(?:\[((?:[^\]]|\]\])+)\]|(\w+))", RegexOptions.IgnoreCase);

        public SqlCommand()
        {
        }

        public SqlCommand(string commandText) : base(commandText)
        {
        }

        public SqlCommand(string commandText, SqlConnection connection) : base(commandText, connection)
        {
        }

        public new SqlConnection Connection
        {
            get { return (SqlConnection)base.Connection; }
            set { base.Connection = value; }
        }

        public override int ExecuteNonQuery()
        {
            Match create = CreateDatabase.Match(CommandText);
            if (!create.Success)
                return base.ExecuteNonQuery();
            string name = create.Groups[1].Success ? create.Groups[1].Value.Replace("]]", "]") : create.Groups[2].Value;
            string file = Connection.GetDatabaseFile(name);
            // An existing database throws SqlCeException here, where SqlClient throws
            // SqlException.
            if (File.Exists(file))
                throw new SqlCeException(string.Format("Database '{0}' already exists. Choose a different database name.", name));
            // The database becomes an empty SQLite file and any clauses after its name are
            // ignored, unlike SQL Server, which applies them.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            SqliteConnection.CreateFile(file);
            return -1;
        }

        public new SqlDataReader ExecuteReader()
        {
            return (SqlDataReader)base.ExecuteReader();
        }

        protected override SqlCeDataReader CreateReader(SqliteCommand command, SqliteDataReader reader, string sql, SqliteConnection connection)
        {
            return new SqlDataReader(command, reader, sql, connection);
        }
    }
}
