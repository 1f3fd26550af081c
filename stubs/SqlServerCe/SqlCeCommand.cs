// Stand-in for SQL Server Compact (System.Data.SqlServerCe) over SQLite: the command wraps a
// Mono.Data.Sqlite SqliteCommand and rewrites the SQL Server Compact SQL before SQLite sees it.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Runs SQL Server Compact command text on SQLite. Each Prepare or Execute call first rewrites
    /// the current text through SqlCeDialect, attaches the inner transaction and turns DateTime
    /// parameter values into text, then hands the work to the wrapped SqliteCommand. Readers come
    /// back wrapped in SqlCeDataReader.
    /// </summary>
    public sealed class SqlCeCommand : DbCommand
    {
        private readonly SqliteCommand inner = new SqliteCommand();
        private SqlCeConnection connection;
        private SqlCeTransaction transaction;
        private string commandText = "";

        public SqlCeCommand() { }

        public SqlCeCommand(string commandText) { CommandText = commandText; }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public override string CommandText
        {
            get { return commandText; }
            set { commandText = value ?? ""; }
        }

        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get { return inner.DesignTimeVisible; } set { inner.DesignTimeVisible = value; } }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }

        public new SqlCeConnection Connection
        {
            get { return connection; }
            set
            {
                connection = value;
                inner.Connection = value == null ? null : value.Inner;
            }
        }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (SqlCeConnection)value; }
        }

        public new SqlCeTransaction Transaction
        {
            get { return transaction; }
            set { transaction = value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return Transaction; }
            set { Transaction = (SqlCeTransaction)value; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }

        /// <summary>
        /// The parameters made here and held in Parameters are SQLite parameters, not the
        /// SqlCeParameter objects that System.Data.SqlServerCe hands out.
        /// </summary>
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }

        public override void Cancel() { inner.Cancel(); }

        public override void Prepare()
        {
            PrepareInner();
            inner.Prepare();
        }

        public override int ExecuteNonQuery()
        {
            PrepareInner();
            return inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            PrepareInner();
            return inner.ExecuteScalar();
        }

        public new SqlCeDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }

        public new SqlCeDataReader ExecuteReader(CommandBehavior behavior)
        {
            return (SqlCeDataReader)ExecuteDbDataReader(behavior);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            PrepareInner();
            return new SqlCeDataReader(inner.ExecuteReader(behavior));
        }

        // Hands the current SQL, transaction and parameters to the SQLite command. DateTime
        // parameters are written as text in the one date form the stand-in stores.
        private void PrepareInner()
        {
            inner.CommandText = SqlCeDialect.Rewrite(commandText);
            inner.Transaction = transaction == null || transaction.Connection == null ? null : transaction.Inner;
            foreach (DbParameter p in inner.Parameters)
            {
                if (p.Value is DateTime)
                {
                    p.DbType = DbType.String;
                    p.Value = SqlCeDialect.FormatDate((DateTime)p.Value);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
