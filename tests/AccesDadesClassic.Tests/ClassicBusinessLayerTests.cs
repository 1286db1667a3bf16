/*
 * Checks the DataTable-based vehicle, offer, make and model business classes against a new
 * database for each test, since each instance's FreshDatabase constructor rebuilds it from the
 * schema file. Vehicles are added through a helper that reads back the new code. Row lists are
 * reduced to sorted names, so the assertions do not depend on the order the queries return rows
 * in.
 */
using System.Data;
using System.Linq;
using AccesDadesClassic.Business_Layer;
using AccesDadesEF.Tests;
using Xunit;

namespace AccesDadesClassic.Tests
{
    public class ClassicBusinessLayerTests : FreshDatabase
    {
        private readonly BLVehicle vehicles = new BLVehicle();
        private readonly BLOferta ofertes = new BLOferta();

        /// <summary>
        /// The business method takes the model before the user, the reverse of this helper's order.
        /// Photo path and plate are built from the name, so "ibiza" is stored with
        /// "/Images/ibiza.jpg", plate "M-ibiza" and year 2010. The new code is found by listing the
        /// user's vehicles and taking the single row with that name, so names must be unique per
        /// user within a test.
        /// </summary>
        private int AddVehicle(int codUsuari, int codModel, string nom, int km, int preu, string combustible, int portes)
        {
            Assert.True(vehicles.AddVehicle(codModel, codUsuari, nom, "/Images/" + nom + ".jpg", 2010, "M-" + nom, km, preu, combustible, portes));
            return vehicles.GetVehiclesByUser(codUsuari).Rows.Cast<DataRow>().Where(r => (string)r["Nom"] == nom).Select(r => (int)r["CodVehicle"]).Single();
        }

        /// <summary>
        /// Sorting makes the comparison independent of row order. The EF tests instead assert the
        /// store's own order.
        /// </summary>
        private static string[] Noms(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(r => r["Nom"].ToString()).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void MakesAndTheModelsOfAMake()
        {
            // Makes and the models of make 2 come from the data the schema file loads, since this
            // test adds none.
            Assert.Equal(new[] { "Ford", "Renault", "Seat", "Toyota", "Volkswagen" }, Noms(new BLMarca().GetAllMarca()));
            Assert.Equal(new[] { "Clio", "Laguna", "Megane" }, Noms(new BLModel().GetModelsByMarca(2)));
        }

        [Fact]
        public void AddedVehicleIsListedForItsUserAndReadByCode()
        {
            int cod = AddVehicle(1, 1, "ibiza", 90000, 4500, "Gasolina", 3);
            AddVehicle(2, 4, "clio", 40000, 7000, "Diesel", 5);

            Assert.Equal(new[] { "ibiza" }, Noms(vehicles.GetVehiclesByUser(1)));
            DataRow row = vehicles.GetVehicleByCode(cod).Rows.Cast<DataRow>().Single();
            // The DataRow indexer falls back to a case-insensitive column match, so "Any
            // Matriculacio" here and "Any matriculacio" below reach the same column.
            Assert.Equal(new object[] { 1, 2010, "M-ibiza", 90000, 4500, "Gasolina", 3, "/Images/ibiza.jpg" },
                new[] { row["CodModel"], row["Any Matriculacio"], row["Matricula"], row["Km"], row["Preu"], row["Combustible"], row["Portes"], row["Foto"] });
        }

        [Fact]
        public void UpdateWithoutPhotoKeepsItAndWithPhotoWritesIt()
        {
            int cod = AddVehicle(1, 1, "ibiza", 90000, 4500, "Gasolina", 3);

            // An empty photo argument leaves the stored "/Images/ibiza.jpg" in place, while the
            // other fields change.
            Assert.True(vehicles.UpdateVehicle(cod, "ibiza sport", string.Empty, 2011, "B-1", 91000, 4300, "Diesel", 5));
            DataRow row = vehicles.GetVehicleByCode(cod).Rows[0];
            Assert.Equal(new object[] { "ibiza sport", 2011, "B-1", 91000, 4300, "Diesel", 5, "/Images/ibiza.jpg" },
                new[] { row["Nom"], row["Any matriculacio"], row["Matricula"], row["Km"], row["Preu"], row["Combustible"], row["Portes"], row["Foto"] });

            Assert.True(vehicles.UpdateVehicle(cod, "ibiza sport", "/Images/new.jpg", 2011, "B-1", 91000, 4300, "Diesel", 5));
            Assert.Equal("/Images/new.jpg", vehicles.GetVehicleByCode(cod).Rows[0]["Foto"]);
        }

        [Fact]
        public void DeleteVehicleRemovesItsOffersFirst()
        {
            int cod = AddVehicle(1, 1, "ibiza", 90000, 4500, "Gasolina", 3);
            Assert.True(ofertes.AddOffer(cod, 4000, "Joan", "600", "joan@example.com"));

            Assert.True(vehicles.DeleteVehicle(cod));
            Assert.Equal(0, vehicles.GetVehiclesByUser(1).Rows.Count);
            Assert.Equal(0, ofertes.GetOffers(1).Rows.Count);
            // The offer went with the vehicle, and a second delete of the same code affects
            // nothing, so it reports false.
            Assert.False(vehicles.DeleteVehicle(cod));
        }

        [Fact]
        public void OffersAreListedOnlyForTheOwnersCarsAndDeletedByCode()
        {
            int ibiza = AddVehicle(1, 1, "ibiza", 90000, 4500, "Gasolina", 3);
            int clio = AddVehicle(2, 4, "clio", 40000, 7000, "Diesel", 5);
            Assert.True(ofertes.AddOffer(ibiza, 4000, "Pere", "600", "pere@example.com"));
            Assert.True(ofertes.AddOffer(clio, 6500, "Marta", "611", "marta@example.com"));

            // GetOffers takes the owner's user code and lists only offers on that user's cars.
            // User 1 sees Pere's offer on the ibiza, not Marta's on user 2's clio.
            DataRow offer = ofertes.GetOffers(1).Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { ibiza, 4000, "Pere", "600", "pere@example.com" },
                new[] { offer["CodVehicle"], offer["Preu_Oferta"], offer["Nom_Comprador"], offer["Tfno_Comprador"], offer["E_mail_Comprador"] });
            Assert.True(ofertes.DeleteOffer((int)offer["CodOferta"]));
            Assert.False(ofertes.DeleteOffer((int)offer["CodOferta"]));
            Assert.Equal(0, ofertes.GetOffers(1).Rows.Count);
            Assert.Equal(1, ofertes.GetOffers(2).Rows.Count);
        }

        [Fact]
        public void FilterByMakeModelFuelDoorsAndInclusiveRanges()
        {
            AddVehicle(1, 1, "ibiza", 50000, 4500, "Gasolina", 3);
            AddVehicle(1, 2, "leon", 120000, 9000, "Diesel", 5);
            // The fuel value holds a single quote, and the filter below must still match it
            // exactly.
            AddVehicle(1, 4, "clio", 40000, 7000, "Gas'oil", 5);

            // Arguments are make, model, fuel, doors, then km and price as min and max. Make or
            // model 0, and fuel or doors null, leave that criterion out.
            Assert.Equal(new[] { "ibiza" }, Noms(vehicles.GetVehiclesByFilter(1, 1, null, null, 0, 300000, 0, 300000)));
            // Make 1 with model 0 gives both cars on models 1 and 2, so both models belong to make
            // 1.
            Assert.Equal(new[] { "ibiza", "leon" }, Noms(vehicles.GetVehiclesByFilter(1, 0, null, null, 0, 300000, 0, 300000)));
            Assert.Equal(new[] { "clio" }, Noms(vehicles.GetVehiclesByFilter(0, 0, "Gas'oil", null, 0, 300000, 0, 300000)));
            Assert.Equal(new[] { "ibiza" }, Noms(vehicles.GetVehiclesByFilter(0, 0, null, 3, 0, 300000, 0, 300000)));
            // Both ranges include their ends. The ibiza (50000 km, 4500) sits on the km maximum
            // and price minimum, the clio (40000, 7000) on the km minimum and price maximum. The
            // leon (120000 km) falls outside.
            Assert.Equal(new[] { "clio", "ibiza" }, Noms(vehicles.GetVehiclesByFilter(0, 0, null, null, 40000, 50000, 4500, 7000)));
        }
    }
}
