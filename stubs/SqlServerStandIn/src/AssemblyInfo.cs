// Stand-in for SQL Server: only the database part sees these classes, where they take the place
// of System.Data.SqlClient's.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("JalvoNix.Home.Database")]
