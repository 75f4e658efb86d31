// Stand-in for System.Data.SqlServerCe.SqlCeCommand (SQL Server Compact 3.5): the T-SQL text is
// translated (TSqlTranslator) and run by SQLite on the connection's file.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeCommand : DbCommand
    {
        private SqlCeConnection _connection;
        private readonly SqlCeParameterCollection _parameters = new SqlCeParameterCollection();

        public SqlCeCommand()
        {
        }

        public SqlCeCommand(string commandText)
        {
            CommandText = commandText;
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            _connection = connection;
        }

        public override string CommandText { get; set; } = string.Empty;
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new SqlCeConnection Connection
        {
            get { return _connection; }
            set { _connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
            set { _connection = (SqlCeConnection)value; }
        }

        public new SqlCeParameterCollection Parameters
        {
            get { return _parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return _parameters; }
        }

        protected override DbTransaction DbTransaction { get; set; }

        public override void Cancel()
        {
        }

        /// <summary>
        /// Prepare does nothing in this stub, and Cancel likewise has an empty body.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new SqlCeParameter();
        }

        /// <summary>
        /// The SQLite command for the translated text, or null when nothing is left to run.
        /// </summary>
        private SqliteCommand CreateInner(out string sql)
        {
            if (_connection == null || _connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The command requires an open and available connection.");
            // CommandType is never consulted, so a TableDirect command's text is translated and
            // run as SQL, whereas SQL Server Compact treats it as a table name to open.
            sql = TSqlTranslator.Translate(CommandText, _connection.Inner);
            if (sql.Trim().Length == 0)
                return null;
            SqliteCommand command = new SqliteCommand(sql, _connection.Inner);
            command.CommandTimeout = CommandTimeout;
            foreach (SqlCeParameter parameter in _parameters)
            {
                object value = parameter.Value ?? DBNull.Value;
                if (value is Enum)
                    value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
                command.Parameters.AddWithValue(parameter.ParameterName, value);
            }
            return command;
        }

        public override int ExecuteNonQuery()
        {
            string sql;
            using (SqliteCommand command = CreateInner(out sql))
            {
                if (command == null)
                    return 0;
                int count = Run(() => command.ExecuteNonQuery());
                TSqlTranslator.AfterExecute(sql, _connection.Inner);
                return count;
            }
        }

        public new SqlCeDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public new SqlCeDataReader ExecuteReader(CommandBehavior behavior)
        {
            string sql;
            SqliteCommand command = CreateInner(out sql);
            if (command == null)
                throw new SqlCeException("The command text is empty.");
            SqliteDataReader reader = Run(() => command.ExecuteReader(behavior));
            return CreateReader(command, reader, sql, _connection.Inner);
        }

        /// <summary>
        /// A derived stand-in gives its own reader type.
        /// </summary>
        protected virtual SqlCeDataReader CreateReader(SqliteCommand command, SqliteDataReader reader, string sql, SqliteConnection connection)
        {
            return new SqlCeDataReader(command, reader, sql, connection);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }

        /// <summary>
        /// The first column of the first row, or null when there is no row.
        /// </summary>
        public override object ExecuteScalar()
        {
            string sql;
            SqliteCommand command = CreateInner(out sql);
            if (command == null)
                return null;
            using (SqlCeDataReader reader = CreateReader(command, Run(() => command.ExecuteReader()), sql, _connection.Inner))
                return reader.Read() ? reader.GetValue(0) : null;
        }

        /// <summary>
        /// SQLite errors reach the callers as the engine's own exception type.
        /// </summary>
        private T Run<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (SqliteException ex)
            {
                // The message gains the command text in brackets, which SQL Server Compact does
                // not add to its own errors.
                throw new SqlCeException(ex.Message + " [" + CommandText + "]", ex);
            }
        }
    }
}
