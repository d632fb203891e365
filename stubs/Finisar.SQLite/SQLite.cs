// Stand-in for the Finisar.SQLite driver, which no package registry serves. It holds only the
// members that Cube.Data.DataAccess calls and hands the work on to Mono.Data.Sqlite.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Finisar.SQLite
{
    public class SQLiteConnection
    {
        internal SqliteConnection connection;

        /// <summary>
        /// Takes a Finisar connection string ("Data Source=…;Version=3;New=True;Compress=True;")
        /// and keeps the keys that Mono.Data.Sqlite knows; it creates a missing file on Open.
        /// </summary>
        public SQLiteConnection(string connectionString)
        {
            DbConnectionStringBuilder finisar = new DbConnectionStringBuilder();
            finisar.ConnectionString = connectionString;
            SqliteConnectionStringBuilder mono = new SqliteConnectionStringBuilder();
            mono.DataSource = finisar["Data Source"].ToString();
            mono.Version = int.Parse(finisar["Version"].ToString());
            connection = new SqliteConnection(mono.ConnectionString);
        }

        public void Open()
        {
            connection.Open();
        }

        public void Close()
        {
            connection.Close();
        }

        public SQLiteCommand CreateCommand()
        {
            return new SQLiteCommand(connection.CreateCommand());
        }
    }

    public class SQLiteCommand
    {
        private SqliteCommand command;

        internal SQLiteCommand(SqliteCommand command)
        {
            this.command = command;
        }

        public string CommandText
        {
            get { return command.CommandText; }
            set { command.CommandText = value; }
        }

        public int ExecuteNonQuery()
        {
            return command.ExecuteNonQuery();
        }
    }

    public class SQLiteDataAdapter
    {
        private SqliteDataAdapter adapter;

        public SQLiteDataAdapter(string query, SQLiteConnection connection)
        {
            adapter = new SqliteDataAdapter(query, connection.connection);
        }

        public int Fill(DataSet dataSet)
        {
            return adapter.Fill(dataSet);
        }
    }
}
