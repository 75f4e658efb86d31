// Stand-in for System.Data.SqlServerCe.SqlCeParameter (SQL Server Compact 3.5): a named value
// handed to the SQLite statement.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public class SqlCeParameter : DbParameter
    {
        private object _value;
        private DbType _dbType = DbType.Object;

        public SqlCeParameter()
        {
        }

        public SqlCeParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            _value = value;
        }

        public override DbType DbType
        {
            get { return _dbType; }
            set { _dbType = value; }
        }

        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = string.Empty;
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = string.Empty;
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;

        /// <summary>
        /// Setting Value leaves DbType as it was in this stub (Object unless set), unlike
        /// SqlCeParameter, which infers DbType from the value.
        /// </summary>
        public override object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public override void ResetDbType()
        {
            _dbType = DbType.Object;
        }
    }
}
