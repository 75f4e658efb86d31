// Stand-in for System.Data.SqlClient.SqlDataAdapter (SQL Server), as JalvoNix.Home.Database uses
// it: fills data sets through the stand-in's SqlCommand.
using System.Data.SqlServerCe;

namespace JalvoNix.Home.Database
{
    internal class SqlDataAdapter : SqlCeDataAdapter
    {
        public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection) : base(new SqlCommand(selectCommandText, selectConnection))
        {
        }
    }
}
