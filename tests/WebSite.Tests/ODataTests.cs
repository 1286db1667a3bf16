/*
 * Tests ModelOData's business-layer classes directly against the OData service on port Port + 2,
 * and tests the OData Web Forms pages through the site. Before any call, the constructor rewrites
 * the ServiceURI setting in the site's assembly so the business objects use that service.
 * FindVehicle reads the same service through its client proxy to check what the pages stored. Each
 * instance draws its own random user code for direct calls, and the page tests register a fresh
 * user.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using ModelOData.Business_Layer;
using Xunit;

namespace WebSite.Tests
{
    /// <summary>
    /// ModelOData's business layer against the OData stand-in that the fixture started, and the
    /// OData pages through the running site.
    /// </summary>
    [Collection("site")]
    public class ODataTests : IDisposable
    {
        private readonly SiteFixture site;
        private readonly Browser browser;
        /// <summary>
        /// Random.Next excludes its upper bound, so codes run from 1000000 to 1999999.
        /// </summary>
        private readonly int codUsuari = new Random().Next(1000000, 2000000);
        private readonly BLVehicle vehicles = new BLVehicle();
        private readonly BLOferta ofertes = new BLOferta();

        public ODataTests(SiteFixture site)
        {
            this.site = site;
            browser = new Browser(site.BaseUrl);
            // The Settings type is loaded by name from the WebFormsCarSales assembly and its
            // static Default instance is fetched by reflection. Setting ServiceURI on it points
            // the business layer at the service on Port + 2 for this test process.
            ApplicationSettingsBase settings = (ApplicationSettingsBase)Type.GetType("ModelOData.Properties.Settings, WebFormsCarSales")
                .GetProperty("Default").GetValue(null, null);
            settings["ServiceURI"] = "http://127.0.0.1:" + (site.Port + 2) + "/BBDDVehicles.svc";
        }

        public void Dispose()
        {
            browser.Dispose();
        }

        /// <summary>
        /// Adds a model 4 vehicle with fixed values for this instance's user and returns the key
        /// the service assigned, found by name. Single throws if the user has two vehicles with
        /// that name.
        /// </summary>
        private int AddVehicle(string nom)
        {
            Assert.True(vehicles.AddVehicle(4, codUsuari, nom, "/Images/clio.gif", 2012, "M-" + nom, 40000, 7000, "Diesel", 5));
            return vehicles.GetVehiclesByUser(codUsuari).Single(v => v.Nom == nom).CodVehicle;
        }

        [Fact]
        public void MakesAndTheModelsOfAMake()
        {
            // Only the first five makes are compared, in the order the service returns them, while
            // make 2 must have exactly these three models.
            Assert.Equal(new[] { "Seat", "Renault", "Volkswagen", "Ford", "Toyota" }, new BLMarca().GetAllMarca().Select(m => m.Nom).Take(5));
            Assert.Equal(new[] { "Clio", "Megane", "Laguna" }, new BLModel().GetModelsByMarca(2).Select(m => m.Nom));
        }

        [Fact]
        public void AddedVehicleIsListedForItsUserOnly()
        {
            AddVehicle("clio");
            var vehicle = vehicles.GetVehiclesByUser(codUsuari).Single();
            Assert.Equal(new object[] { 4, "clio", "/Images/clio.gif", 2012, "M-clio", 40000, 7000, "Diesel", 5 },
                new object[] { vehicle.CodModel, vehicle.Nom, vehicle.Foto, vehicle.Any_matriculacio, vehicle.Matricula, vehicle.Km, vehicle.Preu, vehicle.Combustible, vehicle.Portes });
            // codUsuari + 1 must have no vehicles, so listing filters by user.
            Assert.Empty(vehicles.GetVehiclesByUser(codUsuari + 1));
        }

        [Fact]
        public void UpdateKeepsTheStoredPhotoWhenTheNewOneIsEmpty()
        {
            int cod = AddVehicle("clio");
            // An empty photo on update keeps the stored path, while the non-empty one below
            // replaces it.
            Assert.True(vehicles.UpdateVehicle(cod, codUsuari, "clio sport", string.Empty, 2013, "B-1", 41000, 6500, "Gasolina", 3));
            var vehicle = vehicles.GetVehiclesByUser(codUsuari).Single();
            Assert.Equal(new object[] { "clio sport", "/Images/clio.gif", 2013, "B-1", 41000, 6500, "Gasolina", 3 },
                new object[] { vehicle.Nom, vehicle.Foto, vehicle.Any_matriculacio, vehicle.Matricula, vehicle.Km, vehicle.Preu, vehicle.Combustible, vehicle.Portes });
            Assert.True(vehicles.UpdateVehicle(cod, codUsuari, "clio sport", "/Images/new.gif", 2013, "B-1", 41000, 6500, "Gasolina", 3));
            Assert.Equal("/Images/new.gif", vehicles.GetVehiclesByUser(codUsuari).Single().Foto);
        }

        [Fact]
        public void OffersAddListDeleteAndDeleteVehicleRemovesThemFirst()
        {
            // Before any vehicle exists, GetOffers returns null rather than an empty list, whereas
            // after the deletes below Assert.Empty needs it to return an empty sequence.
            Assert.Null(ofertes.GetOffers(codUsuari));
            int clio = AddVehicle("clio");
            int megane = AddVehicle("megane");
            Assert.True(ofertes.AddOffer(clio, 6000, "Joan", "600", "joan@example.com"));
            Assert.True(ofertes.AddOffer(megane, 6100, "Rosa", "611", "rosa@example.com"));

            var offer = ofertes.GetOffers(codUsuari).Single(o => o.CodVehicle == clio);
            Assert.Equal(new object[] { 6000, "Joan", "600", "joan@example.com" },
                new object[] { offer.Preu_Oferta, offer.Nom_Comprador, offer.Tfno_Comprador, offer.E_mail_Comprador });
            Assert.True(ofertes.DeleteOffer(offer.CodOferta));
            Assert.Equal(new[] { megane }, ofertes.GetOffers(codUsuari).Select(o => o.CodVehicle));

            // Deleting megane while it still has an offer must succeed and take the offer with it,
            // leaving only clio.
            Assert.True(vehicles.DeleteVehicle(megane));
            Assert.Empty(ofertes.GetOffers(codUsuari));
            Assert.Equal(new[] { "clio" }, vehicles.GetVehiclesByUser(codUsuari).Select(v => v.Nom));
        }

        [Fact]
        public void MyVehiclesPageAddsEditsAndDeletesAVehicleWithItsOffers()
        {
            string user = "o" + Guid.NewGuid().ToString("N").Substring(0, 10);
            browser.Register(user);
            browser.Get("/ModelOData/ManageVehicles.aspx").Post(new { ddlMarca = "4" }, target: "ddlMarca");
            Assert.Contains("<option value=\"11\">Focus</option>", browser.Html);
            // A .txt upload still saves the vehicle, but no file may be stored under the sent
            // name.
            browser.Post(new { ddlModel = "11", txtVehicle = user, txtMatricula = "4444DDD", txtAny = 2014, txtKm = 50000, txtPreu = 9000, ddlCombustible = "Diesel", ddlNumPortes = 5 }, button: "btnAccept",
                fileField: "fotoUpload", fileName: user + ".txt", file: new byte[] { 1 });
            Assert.Contains(user + " 4444DDD 2014 50000 9000 Diesel 5", browser.Text);
            Assert.False(File.Exists(Path.Combine(site.Root, "served", "Images", user + ".txt")));

            browser.Post(target: "gridMyVehicles", argument: "EditVehicle$0");
            Assert.Equal(user, browser.Value("txtVehicle"));
            // GUID bytes serve as photo content, so the stored file can be matched byte for byte.
            byte[] photo = Guid.NewGuid().ToByteArray();
            browser.Post(new { txtKm = 51000, txtPreu = 8800 }, button: "btnAccept", fileField: "fotoUpload", fileName: user + ".gif", file: photo);
            Assert.Contains(user + " 4444DDD 2014 51000 8800 Diesel 5", browser.Text);
            string foto = FindVehicle(user).Foto;
            // Foto is a site path such as /Images/..., appended directly to the served folder, and
            // it must not be built from the uploaded name.
            Assert.DoesNotContain(user, foto);
            Assert.Equal(photo, File.ReadAllBytes(Path.Combine(site.Root, "served") + foto));

            // The classic search page finds the vehicle added through the OData page, and the
            // offer made there is listed on the OData offers page, so the two page sets share one
            // store.
            browser.Get("/Model_Classic/SearchVehicles.aspx").Post(new { ddlMarca = "4" }, target: "ddlMarca");
            browser.Post(new { ddlModel = "11", ddlPreuMin = "8000", ddlPreuMax = "9000", ddlKmMin = "50000", ddlKmMax = "60000" }, button: "btnSearch");
            browser.Post(target: "gridSearchVehicles", argument: "OfferVehicle$" + browser.Row(user));
            browser.Post(new { txtOferta = 8000, txtNomComprador = "Rosa", txtTfnoComprador = "633", txtEmailComprador = "r@example.com" }, button: "btnConfirmOffer");
            Assert.Contains("8000 Rosa 633 r@example.com", browser.Get("/ModelOData/OfferVehicles.aspx").Text);

            // Opening the delete panel only exposes the offer key in ihCodOferta, and the delete
            // is not confirmed.
            string codOferta = browser.Post(target: "gridMyOffers", argument: "DeleteOffer$0").Value("ihCodOferta");
            using (Browser other = new Browser(site.BaseUrl))
            {
                other.Register(user + "x");
                // Another user sends the owner's vehicle and offer keys, and the assertions after
                // it require both to be unchanged.
                other.ConfirmChanges("/ModelOData/ManageVehicles.aspx", "/ModelOData/OfferVehicles.aspx", FindVehicle(user).CodVehicle.ToString(), codOferta);
            }
            Assert.Contains("8000 Rosa 633 r@example.com", browser.Get("/ModelOData/OfferVehicles.aspx").Text);
            Assert.Contains(user + " 4444DDD 2014 51000 8800 Diesel 5", browser.Get("/ModelOData/ManageVehicles.aspx").Text);

            // Deleting the vehicle through the OData page removes its offer too.
            browser.Get("/ModelOData/ManageVehicles.aspx").Post(target: "gridMyVehicles", argument: "DeleteVehicle$0");
            Assert.True(browser.IsShown("pnlConfirmDelete"));
            browser.Post(button: "btnConfirmDelete");
            Assert.Contains("You have no vehicles.", browser.Get("/ModelOData/ManageVehicles.aspx").Text);
            Assert.Contains("There are no offers on your vehicles.", browser.Get("/ModelOData/OfferVehicles.aspx").Text);
        }

        [Fact]
        public void MyOffersPageListsAndDeletesOffers()
        {
            string user = "o" + Guid.NewGuid().ToString("N").Substring(0, 10);
            browser.Register(user);
            browser.Get("/Model_Classic/ManageVehicles.aspx").Post(new { ddlMarca = "5" }, target: "ddlMarca");
            // The vehicle is added through the classic page and then found through the service so
            // that offers can be attached directly.
            browser.Post(new { ddlModel = "13", txtVehicle = user, txtMatricula = "Y", txtAny = 2014, txtKm = 1, txtPreu = 1, ddlCombustible = "Diesel", ddlNumPortes = 3 }, button: "btnAccept");
            int codVehicle = FindVehicle(user).CodVehicle;
            Assert.True(ofertes.AddOffer(codVehicle, 700, "Pere", "6", "p@example.com"));
            Assert.True(ofertes.AddOffer(codVehicle, 800, "Marta", "7", "m@example.com"));

            browser.Get("/ModelOData/OfferVehicles.aspx");
            Assert.Contains("700 Pere 6 p@example.com", browser.Text);
            // Row 0 holds the 700 offer, as the assertions after the delete show.
            browser.Post(target: "gridMyOffers", argument: "DeleteOffer$0");
            Assert.True(browser.IsShown("pnlConfirmDelete"));
            browser.Post(button: "btnConfirmDelete");
            Assert.DoesNotContain("700 Pere", browser.Text);
            Assert.Contains("800 Marta 7 m@example.com", browser.Text);
        }

        /// <summary>
        /// Queries the service's Vehicles set by name through the generated context. ToList runs
        /// the query before Single, and Single throws unless exactly one vehicle has that name.
        /// </summary>
        private ModelOData.BBDDVehiclesClientProxy.Vehicle FindVehicle(string nom)
        {
            var ctx = new ModelOData.BBDDVehiclesClientProxy.BBDDVehiclesEntities(new Uri("http://127.0.0.1:" + (site.Port + 2) + "/BBDDVehicles.svc"));
            return ctx.Vehicles.Where(v => v.Nom == nom).ToList().Single();
        }
    }
}
