/*
 * Uses BBDDVehiclesEntitiesConnectionSettings directly, adding rows through its AddTo methods. It
 * checks that saved keys read back and that navigation properties reach related rows.
 */
using System.Linq;
using AccesDadesEF.DataLayer;
using Xunit;

namespace AccesDadesEF.Tests
{
    public class ConnectionSettingsTests : FreshDatabase
    {
        [Fact]
        public void ContextReadsAndWritesThroughItsOwnSets()
        {
            using (BBDDVehiclesEntitiesConnectionSettings context = new BBDDVehiclesEntitiesConnectionSettings())
            {
                context.AddToUsuaris(new Usuari { Nom_Usuari = "anna", Password = "pw" });
                context.SaveChanges();
                // Single holds only because the new database has no other users. The saved user's
                // generated CodUsuari is read from here.
                Usuari anna = context.Usuaris.Single();
                context.AddToVehicle(new Vehicle { CodModel = 2, CodUsuari = anna.CodUsuari, Nom = "leon" });
                context.SaveChanges();

                Marca seat = context.Marca.Single(m => m.Nom == "Seat");
                Assert.Equal(new[] { "Ibiza", "Leon", "Toledo" }, context.Model.Where(m => m.CodMarca == seat.CodMarca).Select(m => m.Nom));
                // Loading the vehicle's Model through navigation gives "Leon" for CodModel 2.
                Assert.Equal("Leon", context.Vehicle.Single().Model.Nom);
            }
        }
    }
}
