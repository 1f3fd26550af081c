// Stand-in for SQL Server Compact (System.Data.SqlServerCe) over SQLite: the connection wraps a
// Mono.Data.Sqlite SqliteConnection. Only the "Data Source" of the connection string is used.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Opens the SQLite file named by the connection string's Data Source and drops every other key
    /// of that string. State changes of the inner connection are raised again as this connection's
    /// own.
    /// </summary>
    public sealed class SqlCeConnection : DbConnection
    {
        private readonly SqliteConnection inner = new SqliteConnection();
        private string connectionString = "";
        private string dataSource = "";

        public SqlCeConnection()
        {
            inner.StateChange += (s, e) => OnStateChange(e);
        }

        public SqlCeConnection(string connectionString) : this()
        {
            ConnectionString = connectionString;
        }

        internal SqliteConnection Inner { get { return inner; } }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? "";
                var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
                object source;
                // SQLite's native code does not see MONO_IOMAP, so Windows separators are turned
                // into '/' here.
                dataSource = builder.TryGetValue("Data Source", out source) ? Convert.ToString(source).Replace('\\', '/') : "";
                var sqlite = new DbConnectionStringBuilder();
                sqlite["Data Source"] = dataSource;
                sqlite["Version"] = "3";
                inner.ConnectionString = sqlite.ConnectionString;
            }
        }

        public override string Database { get { return dataSource; } }
        public override string DataSource { get { return dataSource; } }
        public override string ServerVersion { get { return inner.ServerVersion; } }
        public override ConnectionState State { get { return inner.State; } }

        public override void Open() { inner.Open(); }
        public override void Close() { inner.Close(); }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException("SQL Server Compact has one database per file.");
        }

        public new SqlCeTransaction BeginTransaction()
        {
            return (SqlCeTransaction)BeginDbTransaction(IsolationLevel.Unspecified);
        }

        public new SqlCeTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            return (SqlCeTransaction)BeginDbTransaction(isolationLevel);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // SQLite knows only serialized transactions; every requested level gets one.
            return new SqlCeTransaction(this, inner.BeginTransaction(IsolationLevel.Serializable), isolationLevel);
        }

        public new SqlCeCommand CreateCommand()
        {
            return new SqlCeCommand(null, this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        public override void EnlistTransaction(System.Transactions.Transaction transaction)
        {
            inner.EnlistTransaction(transaction);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
