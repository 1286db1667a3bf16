// Stand-in for SQL Server (SQLite): creates a database file from the schema file
// BBDDVehicles.sql that is copied beside this assembly.
using System;
using System.Data.SQLite;
using System.IO;

namespace SqlServerStandIn
{
    public static class BBDDVehiclesDatabase
    {
        public static void Create(string databasePath)
        {
            string schema = File.ReadAllText(Path.Combine(Path.GetDirectoryName(new Uri(typeof(BBDDVehiclesDatabase).Assembly.CodeBase).LocalPath), "BBDDVehicles.sql"));
            if (File.Exists(databasePath)) File.Delete(databasePath);
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + databasePath))
            {
                connection.Open();
                using (SQLiteCommand command = new SQLiteCommand(schema, connection))
                    command.ExecuteNonQuery();
            }
        }
    }
}
