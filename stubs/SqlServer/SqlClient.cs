// Stand-in for System.Data.SqlClient (SqlConnection, SqlCommand) over Microsoft.Data.Sqlite, on the file the
// SQL Server-shaped connection string maps to. A stored procedure is the <name>.sql file beside this assembly.
using System.Data;
using Microsoft.Data.Sqlite;
using SqlServer;

namespace System.Data.SqlClient
{
    public class SqlConnection : SqliteConnection
    {
        public SqlConnection(string connectionString) : base(SqliteFile.Map(connectionString)) { }

        public override void Open()
        {
            SqliteFile.Opening(this);
            base.Open();
            SqliteFile.Opened(this);
        }

        public override void Close()
        {
            if (!AmbientTransaction.HoldClose(this))
                base.Close();
        }

        public override SqlCommand CreateCommand() => new SqlCommand { Connection = this, Transaction = Transaction };
    }

    public class SqlCommand : SqliteCommand
    {
        private bool _storedProcedure;

        /// <summary>StoredProcedure: the command text names a .sql file, whose text is run instead.</summary>
        public override CommandType CommandType
        {
            get => _storedProcedure ? CommandType.StoredProcedure : CommandType.Text;
            set
            {
                if (value == CommandType.StoredProcedure && !_storedProcedure && !string.IsNullOrEmpty(base.CommandText))
                    base.CommandText = ProcedureText(base.CommandText);
                _storedProcedure = value == CommandType.StoredProcedure;
            }
        }

        public override string CommandText
        {
            get => base.CommandText;
            set => base.CommandText = _storedProcedure ? ProcedureText(value) : value;
        }

        private static string ProcedureText(string name)
            => File.ReadAllText(Path.Combine(SqliteFile.Folder, name.Replace("[", "").Replace("]", "").Replace("dbo.", "") + ".sql"));
    }
}
