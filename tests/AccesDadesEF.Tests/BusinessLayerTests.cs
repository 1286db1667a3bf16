/*
 * Runs the same scenarios against the Entity Framework business classes, whose methods return
 * entity objects instead of DataTables. Users are registered through BLUsuaris, and their codes
 * come from ValidateUser. A further test checks that registration does not store passwords as
 * given.
 */
using System.Linq;
using AccesDadesEF.Business_Layer;
using AccesDadesEF.DataLayer;
using Xunit;

namespace AccesDadesEF.Tests
{
    public class BusinessLayerTests : FreshDatabase
    {
        private readonly BLVehicle vehicles = new BLVehicle();
        private readonly BLOferta ofertes = new BLOferta();

        /// <summary>
        /// Registers with password "pw" and returns the code that ValidateUser gives for those
        /// credentials.
        /// </summary>
        private int AddUser(string name)
        {
            BLUsuaris usuaris = new BLUsuaris();
            usuaris.AddUser(name, "pw", name + "@example.com");
            return usuaris.ValidateUser(name, "pw");
        }

        private int AddVehicle(int codUsuari, int codModel, string nom, int km, int preu, string combustible, int portes)
        {
            Assert.True(vehicles.AddVehicle(codModel, codUsuari, nom, "/Images/" + nom + ".jpg", 2010, "M-" + nom, km, preu, combustible, portes));
            // Single throws if the user already has a vehicle with this name.
            return vehicles.GetVehiclesByUser(codUsuari).Single(v => v.Nom == nom).CodVehicle;
        }

        [Fact]
        public void MakesAndTheirModels()
        {
            // Not sorted, so the expected order is the order the store returns.
            Assert.Equal(new[] { "Seat", "Renault", "Volkswagen", "Ford", "Toyota" }, new BLMarca().GetAllMarca().Select(m => m.Nom));
            Assert.Equal(new[] { "Clio", "Megane", "Laguna" }, new BLModel().GetModelsByMarca(2).Select(m => m.Nom));
        }

        [Fact]
        public void ValidateUserGivesTheCodeOrZeroOnAWrongPasswordAndNoPasswordIsStored()
        {
            BLUsuaris usuaris = new BLUsuaris();
            // AddUser returns 1 for each successful registration.
            Assert.Equal(1, usuaris.AddUser("anna", "secret", "anna@example.com"));
            Assert.Equal(1, usuaris.AddUser("joan", "secret", "joan@example.com"));
            Assert.True(usuaris.ValidateUser("anna", "secret") > 0);
            // A wrong password yields 0, while a right one yields a positive user code.
            Assert.Equal(0, usuaris.ValidateUser("anna", "wrong"));

            using (BBDDVehiclesEntities bd = new BBDDVehiclesEntities())
            {
                string[] stored = bd.Usuaris.Select(u => u.Password).ToArray();
                Assert.All(stored, password => Assert.DoesNotContain("secret", password));
                // Both users registered the same password, yet their stored values differ, so the
                // stored value depends on more than the password itself.
                Assert.NotEqual(stored[0], stored[1]);
            }
        }

        [Fact]
        public void AddedVehicleIsListedForItsUserAndByCode()
        {
            int anna = AddUser("anna"), joan = AddUser("joan");
            int cod = AddVehicle(anna, 1, "ibiza", 90000, 4500, "Gasolina", 3);
            AddVehicle(joan, 4, "clio", 40000, 7000, "Diesel", 5);

            Assert.Equal(new[] { "ibiza" }, vehicles.GetVehiclesByUser(anna).Select(v => v.Nom));
            var vehicle = vehicles.GetVehicleByCode(cod);
            Assert.Equal(new object[] { 1, anna, 2010, "M-ibiza", 90000, 4500, "Gasolina", 3 },
                new object[] { vehicle.CodModel, vehicle.CodUsuari, vehicle.Any_matriculacio, vehicle.Matricula, vehicle.Km, vehicle.Preu, vehicle.Combustible, vehicle.Portes });
        }

        [Fact]
        public void UpdateKeepsTheStoredPhotoWhenTheNewOneIsEmpty()
        {
            int anna = AddUser("anna");
            int cod = AddVehicle(anna, 1, "ibiza", 90000, 4500, "Gasolina", 3);

            // Unlike the DataTable version, the update also takes the owning user's code. An empty
            // photo keeps "/Images/ibiza.jpg".
            Assert.True(vehicles.UpdateVehicle(cod, anna, "ibiza sport", string.Empty, 2011, "B-1", 91000, 4300, "Diesel", 5));
            var updated = vehicles.GetVehicleByCode(cod);
            Assert.Equal("ibiza sport", updated.Nom);
            Assert.Equal(91000, updated.Km);
            Assert.Equal("/Images/ibiza.jpg", updated.Foto);

            Assert.True(vehicles.UpdateVehicle(cod, anna, "ibiza sport", "/Images/new.jpg", 2011, "B-1", 91000, 4300, "Diesel", 5));
            Assert.Equal("/Images/new.jpg", vehicles.GetVehicleByCode(cod).Foto);
        }

        [Fact]
        public void DeleteVehicleRemovesItsOffersFirst()
        {
            int anna = AddUser("anna");
            int cod = AddVehicle(anna, 1, "ibiza", 90000, 4500, "Gasolina", 3);
            Assert.True(ofertes.AddOffer(cod, 4000, "Joan", "600", "joan@example.com"));

            Assert.True(vehicles.DeleteVehicle(cod));
            Assert.Empty(vehicles.GetVehiclesByUser(anna));
            Assert.Empty(ofertes.GetOffers(anna));
        }

        [Fact]
        public void OffersAreListedOnlyForTheOwnersCarsAndDeletedByCode()
        {
            int anna = AddUser("anna"), joan = AddUser("joan");
            int ibiza = AddVehicle(anna, 1, "ibiza", 90000, 4500, "Gasolina", 3);
            int clio = AddVehicle(joan, 4, "clio", 40000, 7000, "Diesel", 5);
            Assert.True(ofertes.AddOffer(ibiza, 4000, "Pere", "600", "pere@example.com"));
            Assert.True(ofertes.AddOffer(clio, 6500, "Marta", "611", "marta@example.com"));

            var offer = Assert.Single(ofertes.GetOffers(anna));
            Assert.Equal(new object[] { ibiza, 4000, "Pere", "600", "pere@example.com" },
                new object[] { offer.CodVehicle, offer.Preu_Oferta, offer.Nom_Comprador, offer.Tfno_Comprador, offer.E_mail_Comprador });
            Assert.True(ofertes.DeleteOffer(offer.CodOferta));
            Assert.False(ofertes.DeleteOffer(offer.CodOferta));
            Assert.Empty(ofertes.GetOffers(anna));
            Assert.Single(ofertes.GetOffers(joan));
        }

        [Fact]
        public void FilterByMakeModelFuelDoorsAndInclusiveRanges()
        {
            int anna = AddUser("anna");
            AddVehicle(anna, 1, "ibiza", 50000, 4500, "Gasolina", 3);
            AddVehicle(anna, 2, "leon", 120000, 9000, "Diesel", 5);
            AddVehicle(anna, 4, "clio", 40000, 7000, "Diesel", 5);

            // Sorts the found names, so each expected array is in alphabetical order.
            string[] Found(int marca, int model, string combustible, int? portes, int kmMin, int kmMax, int preuMin, int preuMax)
            {
                return vehicles.GetVehiclesByFilter(marca, model, combustible, portes, kmMin, kmMax, preuMin, preuMax).Select(v => v.Nom).OrderBy(n => n).ToArray();
            }

            Assert.Equal(new[] { "ibiza" }, Found(1, 1, null, null, 0, 300000, 0, 300000));
            Assert.Equal(new[] { "ibiza", "leon" }, Found(1, 0, null, null, 0, 300000, 0, 300000));
            // Make 0 with model 4 returns all three cars, including those on models 1 and 2. The
            // model is not applied when no make is given.
            Assert.Equal(new[] { "clio", "ibiza", "leon" }, Found(0, 4, null, null, 0, 300000, 0, 300000));
            Assert.Equal(new[] { "clio", "leon" }, Found(0, 0, "Diesel", null, 0, 300000, 0, 300000));
            Assert.Equal(new[] { "ibiza" }, Found(0, 0, null, 3, 0, 300000, 0, 300000));
            // The km range 40000 to 50000 includes both ends: clio sits at 40000 and ibiza at
            // 50000.
            Assert.Equal(new[] { "clio", "ibiza" }, Found(0, 0, null, null, 40000, 50000, 0, 300000));
            Assert.Equal(new[] { "clio", "ibiza" }, Found(0, 0, null, null, 0, 300000, 4500, 7000));
        }
    }
}
