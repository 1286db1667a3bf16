/*
 * Console walk-through of the AccesDadesEF business layer in a fixed order: a database file is
 * built in a temp folder first, the user code from ValidateUser then owns every vehicle and offer
 * call, and the first listed vehicle's code drives the lookup, update, offer and delete calls that
 * follow.
 */
using System;
using System.IO;
using System.Linq;
using AccesDadesEF.Business_Layer;
using AccesDadesEF.DataLayer;

namespace AccesDadesEF.Example
{
    /// <summary>
    /// Runs each call of the AccesDadesEF business layer on a fresh database and prints what comes back.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            string folder = Path.Combine(Path.GetTempPath(), "AccesDadesEF.Example");
            Directory.CreateDirectory(folder);
            // Set before the database is created and before any business call, so a connection
            // string that uses |DataDirectory| resolves to this folder.
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            // Both steps run before the first business-layer call below opens the database.
            SqlServerStandIn.BBDDVehiclesDatabase.Create(Path.Combine(folder, "BBDDVehicles.db"));
            SqlServerStandIn.EntityFrameworkSQLite.Install();

            var marques = new BLMarca().GetAllMarca();
            Console.WriteLine("GetAllMarca: " + string.Join(", ", marques.Select(m => m.CodMarca + " " + m.Nom)));
            var models = new BLModel().GetModelsByMarca(1);
            Console.WriteLine("GetModelsByMarca(1): " + string.Join(", ", models.Select(m => m.CodModel + " " + m.Nom)));

            BLUsuaris usuaris = new BLUsuaris();
            Console.WriteLine("AddUser(anna): " + usuaris.AddUser("anna", "secret", "anna@example.com"));
            // This code is reused as the owner for every vehicle and offer query below.
            int codUsuari = usuaris.ValidateUser("anna", "secret");
            Console.WriteLine("ValidateUser(anna, secret): " + codUsuari);
            // The wrong password prints what ValidateUser returns on a failed check.
            Console.WriteLine("ValidateUser(anna, wrong): " + usuaris.ValidateUser("anna", "wrong"));

            BLVehicle vehicles = new BLVehicle();
            Console.WriteLine("AddVehicle(Seat Ibiza): " + vehicles.AddVehicle(1, codUsuari, "Seat Ibiza 1.4", "/Images/ibiza.jpg", 2008, "1234ABC", 90000, 4500, "Gasolina", 3));
            Console.WriteLine("AddVehicle(Renault Clio): " + vehicles.AddVehicle(4, codUsuari, "Renault Clio dCi", "/Images/clio.jpg", 2012, "5678DEF", 40000, 7000, "Diesel", 5));
            Print("GetVehiclesByUser", vehicles.GetVehiclesByUser(codUsuari).ToArray());
            // First throws InvalidOperationException if the user has no vehicles; it takes
            // whichever vehicle the query lists first.
            int codVehicle = vehicles.GetVehiclesByUser(codUsuari).First().CodVehicle;
            Print("GetVehicleByCode(" + codVehicle + ")", vehicles.GetVehicleByCode(codVehicle));
            // Each filter call changes one or two arguments from the same baseline (0, 0, null,
            // null, 0, 300000, 0, 300000), and its label names what that change selects.
            Print("GetVehiclesByFilter(Seat, Ibiza)", vehicles.GetVehiclesByFilter(1, 1, null, null, 0, 300000, 0, 300000).ToArray());
            Print("GetVehiclesByFilter(Renault, any model)", vehicles.GetVehiclesByFilter(2, 0, null, null, 0, 300000, 0, 300000).ToArray());
            Print("GetVehiclesByFilter(Diesel)", vehicles.GetVehiclesByFilter(0, 0, "Diesel", null, 0, 300000, 0, 300000).ToArray());
            Print("GetVehiclesByFilter(3 doors)", vehicles.GetVehiclesByFilter(0, 0, null, 3, 0, 300000, 0, 300000).ToArray());
            Print("GetVehiclesByFilter(km 0-50000, price 5000-8000)", vehicles.GetVehiclesByFilter(0, 0, null, null, 0, 50000, 5000, 8000).ToArray());
            // Passes string.Empty as the photo; the GetVehicleByCode call after it prints which
            // photo the vehicle then has.
            Console.WriteLine("UpdateVehicle(empty photo): " + vehicles.UpdateVehicle(codVehicle, codUsuari, "Seat Ibiza 1.4 Sport", string.Empty, 2008, "1234ABC", 91000, 4300, "Gasolina", 3));
            Print("GetVehicleByCode(" + codVehicle + ")", vehicles.GetVehicleByCode(codVehicle));

            BLOferta ofertes = new BLOferta();
            Console.WriteLine("AddOffer: " + ofertes.AddOffer(codVehicle, 4000, "Joan", "600000000", "joan@example.com"));
            Console.WriteLine("AddOffer: " + ofertes.AddOffer(codVehicle, 4100, "Maria", "611111111", "maria@example.com"));
            var rebudes = ofertes.GetOffers(codUsuari);
            Console.WriteLine("GetOffers: " + string.Join(", ", rebudes.Select(o => o.CodOferta + " " + o.Nom_Comprador + " " + o.Preu_Oferta)));
            // rebudes[0] throws if GetOffers returned no offers; the offer removed is whichever
            // the list holds first.
            Console.WriteLine("DeleteOffer(" + rebudes[0].CodOferta + "): " + ofertes.DeleteOffer(rebudes[0].CodOferta));
            Console.WriteLine("GetOffers: " + ofertes.GetOffers(codUsuari).Count + " left");
            // One offer still exists on this vehicle, so this shows how DeleteVehicle treats a
            // vehicle with offers, and the last GetOffers count shows whether they went with it.
            Console.WriteLine("DeleteVehicle(" + codVehicle + ", with an offer): " + vehicles.DeleteVehicle(codVehicle));
            Print("GetVehiclesByUser", vehicles.GetVehiclesByUser(codUsuari).ToArray());
            Console.WriteLine("GetOffers: " + ofertes.GetOffers(codUsuari).Count + " left");
        }

        private static void Print(string call, params Vehicle[] found)
        {
            // A null Foto or Combustible prints as empty text, since string.Format writes null
            // arguments as empty strings.
            Console.WriteLine(call + ": " + string.Join("; ", found.Select(v => string.Format("{0} {1} ({2}, {3} km, {4} EUR, {5}, {6} doors, photo {7})",
                v.CodVehicle, v.Nom, v.Any_matriculacio, v.Km, v.Preu, v.Combustible, v.Portes, v.Foto))));
        }
    }
}
