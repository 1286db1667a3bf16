using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace AccesDadesClassic.DataLayer
{
    /// <summary>
    /// Shared work of the TableAdapters: each call opens its own connection from the named
    /// connection string, through the System.Data.Common factory of its providerName.
    /// </summary>
    public abstract class TableAdapterBase
    {
        #region Constant Atributes
        private const string cConnectionName = "BBDDVehiclesConnectionString";
        #endregion

        private readonly DbProviderFactory _factory;
        private readonly string _connectionString;

        protected TableAdapterBase()
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[cConnectionName];
            _factory = DbProviderFactories.GetFactory(settings.ProviderName);
            _connectionString = settings.ConnectionString;
        }

        /// <summary>
        /// A command whose values go as the parameters @p0, @p1... in their order.
        /// </summary>
        protected DbCommand CreateCommand(string commandText, params object[] values)
        {
            DbCommand command = _factory.CreateCommand();
            command.CommandText = commandText;
            for (int i = 0; i < values.Length; i++)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@p" + i;
                parameter.Value = values[i] ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }//for
            return command;
        }

        /// <summary>
        /// Runs an insert, update or delete and returns the rows affected.
        /// </summary>
        protected int Execute(string commandText, params object[] values)
        {
            using (DbConnection connection = OpenConnection())
            using (DbCommand command = CreateCommand(commandText, values))
            {
                command.Connection = connection;
                return command.ExecuteNonQuery();
            }
        }

        protected T Fill<T>(T table, DbCommand command) where T : DataTable
        {
            using (DbConnection connection = OpenConnection())
            using (DbDataAdapter adapter = _factory.CreateDataAdapter())
            {
                command.Connection = connection;
                adapter.SelectCommand = command;
                adapter.Fill(table);
            }
            return table;
        }

        private DbConnection OpenConnection()
        {
            DbConnection connection = _factory.CreateConnection();
            connection.ConnectionString = _connectionString;
            connection.Open();
            return connection;
        }
    }
}
