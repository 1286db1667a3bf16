// Stand-in for the WCF Data Services server of the BBDDVehicles OData service, which Mono has only
// as an empty shell and no package serves. It serves the entity sets of AccesDadesEFDataLayer's
// BBDDVehiclesEntities in the Atom format that System.Data.Services.Client reads and writes, doing
// the work through that EF context, on 127.0.0.1 only.
//   ODataService.exe PORT DATA_DIRECTORY   (the folder that holds BBDDVehicles.db)
using System;
using System.IO;
using System.Net;

namespace ODataService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            AppDomain.CurrentDomain.SetData("DataDirectory", Path.GetFullPath(args[1]));
            SqlServerStandIn.EntityFrameworkSQLite.Install();

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("OData stand-in on http://127.0.0.1:" + port + AtomService.ServicePath);
            while (listener.IsListening)
                AtomService.Handle(listener.GetContext());
        }
    }
}
