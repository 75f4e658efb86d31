// Stand-in for System.Data.SqlServerCe.SqlCeException (SQL Server Compact 3.5).
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public class SqlCeException : DbException
    {
        public SqlCeException(string message) : base(message)
        {
        }

        public SqlCeException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
