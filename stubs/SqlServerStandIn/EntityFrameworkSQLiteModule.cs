// Stand-in glue for SQL Server (SQLite): the web site's start sets up EntityFrameworkSQLite
// through this module, which Web.config registers.
using System.Web;

namespace SqlServerStandIn
{
    public class EntityFrameworkSQLiteModule : IHttpModule
    {
        public void Init(HttpApplication context)
        {
            EntityFrameworkSQLite.Install();
        }

        public void Dispose()
        {
        }
    }
}
