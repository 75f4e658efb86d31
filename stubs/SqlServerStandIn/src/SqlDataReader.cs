// Stand-in for System.Data.SqlClient.SqlDataReader (SQL Server), as JalvoNix.Home.Database uses
// it: the SQL Server Compact stand-in's reader.
using System.Data.SqlServerCe;
using Mono.Data.Sqlite;

namespace JalvoNix.Home.Database
{
    internal class SqlDataReader : SqlCeDataReader
    {
        internal SqlDataReader(SqliteCommand command, SqliteDataReader reader, string sql, SqliteConnection connection) : base(command, reader, sql, connection)
        {
        }
    }
}
