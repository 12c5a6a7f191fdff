// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which runs on Windows alone: only the
// members that RMssqlceOrgSource calls, handing the work on to SQLite through Mono.Data.Sqlite.
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeEngine
    {
        private readonly string connectionString;

        public SqlCeEngine(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// Opening a SQLite connection creates the file. An existing file gives no error here,
        /// unlike SQL Server Compact, which throws.
        /// </summary>
        public void CreateDatabase()
        {
            using (SqliteConnection connection = new SqliteConnection(connectionString))
                connection.Open();
        }
    }

    public class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Connection;

        public SqlCeConnection(string connectionString)
        {
            Connection = new SqliteConnection(connectionString);
        }

        public void Open() { Connection.Open(); }

        public void Dispose() { Connection.Dispose(); }
    }

    public class SqlCeCommand : IDisposable
    {
        private readonly SqliteCommand command;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            command = new SqliteCommand(commandText, connection.Connection);
        }

        public SqliteParameterCollection Parameters { get { return command.Parameters; } }

        public int ExecuteNonQuery() { return command.ExecuteNonQuery(); }

        public object ExecuteScalar() { return command.ExecuteScalar(); }

        public IDataReader ExecuteReader() { return command.ExecuteReader(); }

        public void Dispose() { command.Dispose(); }
    }
}
