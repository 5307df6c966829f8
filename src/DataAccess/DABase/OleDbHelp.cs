using Microsoft.Data.Sqlite;

namespace pos.ClientDataAccess.DABase
{
    /// <summary>
    /// The local database of the POS. The client once reached it over OleDb; here it is one SQLite
    /// file. NewConstructor opens the connection that the POS shares while it runs, DeConStructor
    /// closes it; a database with no tables gets the schema file's tables when it is opened.
    /// </summary>
    public static class OleDbHelp
    {
        /// <summary>
        /// The format in which dates are stored, so that text comparison orders them.
        /// </summary>
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// The connection string of the database file.
        /// </summary>
        public static string ConnectionString = "Data Source=pos.db";

        private static SqliteConnection sharedConnection;

        /// <summary>
        /// The shared connection while it is open, else null.
        /// </summary>
        public static SqliteConnection SharedConnection
        {
            get { return sharedConnection; }
        }

        public static void NewConstructor()
        {
            if (sharedConnection == null)
                sharedConnection = Open();
        }

        public static void DeConStructor()
        {
            if (sharedConnection != null)
            {
                sharedConnection.Dispose();
                sharedConnection = null;
            }
        }

        /// <summary>
        /// Opens a connection of its own to the database, creating the tables first where the
        /// database has none.
        /// </summary>
        public static SqliteConnection Open()
        {
            SqliteConnection connection = new SqliteConnection(ConnectionString);
            connection.Open();
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table'";
                if ((long)command.ExecuteScalar() == 0)
                {
                    command.CommandText = pos.ClientDataModel.SchemaDataSet.SchemaText;
                    command.ExecuteNonQuery();
                }
            }
            return connection;
        }
    }
}
