// Stand-in for SQL Server Compact (System.Data.SqlServerCe) over SQLite: a data adapter whose
// select command is a SqlCeCommand, so Fill reads through SqlCeDataReader.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeDataAdapter : DbDataAdapter
    {
        public SqlCeDataAdapter() { }

        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection selectConnection)
            : this(new SqlCeCommand(selectCommandText, selectConnection)) { }

        public new SqlCeCommand SelectCommand
        {
            get { return (SqlCeCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }
    }
}
