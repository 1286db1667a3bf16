// Stand-in glue for SQL Server (SQLite): what Mono's Entity Framework needs to run on
// System.Data.SQLite. Install() is called once per process, before the first context.
using System;
using System.Data;
using System.Data.SQLite;
using System.Reflection;

namespace SqlServerStandIn
{
    public static class EntityFrameworkSQLite
    {
        private static bool installed;

        public static void Install()
        {
            if (installed) return;
            installed = true;
            // Mono's System.Data.Entity lacks its EDM schema resources; EntityFramework 6's
            // assembly carries them under the same names.
            AppDomain.CurrentDomain.ResourceResolve += (sender, args) =>
                args.Name.StartsWith("System.Data.Resources.") ? Assembly.Load("EntityFramework") : null;
            SQLiteConnection.Changed += OnConnectionChanged;
        }

        private static void OnConnectionChanged(object sender, ConnectionEventArgs e)
        {
            SQLiteConnection connection = sender as SQLiteConnection;
            if (connection == null || e.EventType != SQLiteConnectionEventType.Opened) return;
            // The entity keys are Int32, SQLite's INTEGER reads as Int64 otherwise.
            connection.Flags |= SQLiteConnectionFlags.UseConnectionTypes;
            connection.AddTypeMapping("INTEGER", DbType.Int32, false);
            // SQLite.Linq reads identity keys back through this function after an insert.
            connection.BindFunction(new SQLiteFunctionAttribute("last_rows_affected", 0, FunctionType.Scalar),
                new LastRowsAffected(connection));
        }

        private sealed class LastRowsAffected : SQLiteFunction
        {
            private readonly SQLiteConnection connection;

            public LastRowsAffected(SQLiteConnection connection)
            {
                this.connection = connection;
            }

            public override object Invoke(object[] args)
            {
                return connection.Changes;
            }
        }
    }
}
