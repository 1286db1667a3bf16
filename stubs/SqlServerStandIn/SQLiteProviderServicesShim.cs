// Stand-in glue for SQL Server (SQLite): System.Data.SQLite.Linq 1.0.115.5 builds its provider
// manifest through SQLiteConnection.ParseConnectionString(string, bool, bool), which
// System.Data.SQLite 2.0.4 no longer has. This DbProviderServices hands every call to the real
// SQLite.Linq services and builds the same manifest through 2.0.4's public ParseConnectionString.
using System;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.SQLite;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;

namespace SqlServerStandIn
{
    public sealed class SQLiteProviderServicesShim : DbProviderServices
    {
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

        // System.Data.SQLite's factory reads this field when Entity Framework asks it for its services.
        private static readonly SQLiteProviderServicesShim Instance = new SQLiteProviderServicesShim();

        private static readonly Assembly Linq = typeof(System.Data.SQLite.Linq.SQLiteProviderFactory).Assembly;

        private static readonly DbProviderServices Real = (DbProviderServices)Linq
            .GetType("System.Data.SQLite.Linq.SQLiteProviderServices").GetField("Instance", Hidden).GetValue(null);

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            return Real.CreateCommandDefinition(providerManifest, commandTree);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return Real.GetProviderManifestToken(connection);
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            Type manifestType = Linq.GetType("System.Data.SQLite.Linq.SQLiteProviderManifest");
            object manifest = FormatterServices.GetUninitializedObject(manifestType);
            XmlReader xml = (XmlReader)manifestType.GetMethod("GetProviderManifest", Hidden).Invoke(null, null);
            typeof(DbXmlEnabledProviderManifest).GetConstructor(Hidden, null, new[] { typeof(XmlReader) }, null)
                .Invoke(manifest, new object[] { xml });
            manifestType.GetMethod("SetFromOptions", Hidden)
                .Invoke(manifest, new object[] { SQLiteConnection.ParseConnectionString(null, manifestToken, false, true, false) });
            return (DbProviderManifest)manifest;
        }
    }
}
