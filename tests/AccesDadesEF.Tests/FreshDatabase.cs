using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AccesDadesEF.Tests
{
    /// <summary>
    /// Each test runs on a new database made from the schema file.
    /// </summary>
    public abstract class FreshDatabase
    {
        protected FreshDatabase()
        {
            string folder = Path.Combine(Path.GetTempPath(), "AccesDadesEF.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            SqlServerStandIn.BBDDVehiclesDatabase.Create(Path.Combine(folder, "BBDDVehicles.db"));
            SqlServerStandIn.EntityFrameworkSQLite.Install();
        }
    }
}
