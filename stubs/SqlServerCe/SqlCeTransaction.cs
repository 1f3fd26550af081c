// Stand-in for SQL Server Compact (System.Data.SqlServerCe) over SQLite: the transaction wraps a
// Mono.Data.Sqlite SqliteTransaction but reports the SqlCeConnection it was started on.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection connection;
        private readonly SqliteTransaction inner;
        private readonly IsolationLevel isolationLevel;

        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction inner, IsolationLevel isolationLevel)
        {
            this.connection = connection;
            this.inner = inner;
            this.isolationLevel = isolationLevel == IsolationLevel.Unspecified ? IsolationLevel.ReadCommitted : isolationLevel;
        }

        internal SqliteTransaction Inner { get { return inner; } }

        // Like the other ADO.NET providers, a finished transaction no longer has a connection.
        public new SqlCeConnection Connection { get { return inner.Connection == null ? null : connection; } }
        protected override DbConnection DbConnection { get { return Connection; } }
        public override IsolationLevel IsolationLevel { get { return isolationLevel; } }

        public override void Commit() { inner.Commit(); }
        public override void Rollback() { inner.Rollback(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
