/*
 * Drives the classic Web Forms pages of the running site through a Browser, covering the home
 * menu, registration and login, return-address handling, adding and editing vehicles with photos,
 * search, vehicle details, offers and deletion. xUnit builds a new instance for each test, so each
 * test gets its own Browser and a random user name, and Dispose closes that Browser. Most tests
 * call Register first and then work the page forms through Get and Post. A Post with a target
 * imitates a control's postback, and a Post with a button submits the form.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Xunit;

namespace WebSite.Tests
{
    /// <summary>
    /// Putting the class in the "site" collection shares one SiteFixture, and so one running site,
    /// with the other classes in the collection. xUnit also runs the classes of one collection one
    /// after another rather than in parallel.
    /// </summary>
    [Collection("site")]
    public class ClassicPagesTests : IDisposable
    {
        /// <summary>
        /// AddVehicle sends these bytes as the photo when it is given a file name but no content,
        /// and the tests compare stored files against exactly these bytes.
        /// </summary>
        private static readonly byte[] Gif = Convert.FromBase64String("R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAICRAEAOw==");

        /// <summary>
        /// An uploaded photo is kept under the SHA-256 of its content, not the name it was sent with.
        /// </summary>
        private static readonly string GifName = BitConverter.ToString(SHA256.Create().ComputeHash(Gif)).Replace("-", "").ToLowerInvariant() + ".gif";

        private readonly SiteFixture site;
        private readonly Browser browser;
        /// <summary>
        /// Ten hex digits from a new GUID give each test its own account, and vehicle names built
        /// from it can be found with Browser.Row without matching rows from other tests or earlier
        /// runs.
        /// </summary>
        private readonly string user = "u" + Guid.NewGuid().ToString("N").Substring(0, 10);

        public ClassicPagesTests(SiteFixture site)
        {
            this.site = site;
            browser = new Browser(site.BaseUrl);
        }

        public void Dispose()
        {
            browser.Dispose();
        }

        /// <summary>
        /// Picking the make first is a postback that fills the model list, so the second Post can
        /// choose a model from it, fill the form and press btnAccept. The plate is always "M-" plus
        /// the name and the year is always 2012, which the assertions rebuild as text such as "name
        /// M-name 2012 km price fuel doors". With a null photo no file is sent, and with a photo
        /// name but no content the Gif bytes are sent.
        /// </summary>
        private void AddVehicle(string marca, string model, string nom, int km, int preu, string combustible, int portes, string photo = null, byte[] content = null)
        {
            browser.Get("/Model_Classic/ManageVehicles.aspx").Post(new { ddlMarca = marca }, target: "ddlMarca");
            browser.Post(new { ddlModel = model, txtVehicle = nom, txtMatricula = "M-" + nom, txtAny = 2012, txtKm = km, txtPreu = preu, ddlCombustible = combustible, ddlNumPortes = portes },
                button: "btnAccept", fileField: "fotoUpload", fileName: photo, file: photo == null ? null : content ?? Gif);
        }

        [Fact]
        public void HomeHasTheMenuAndTheLoginStatus()
        {
            browser.Get("/");
            // Each of the five pages must appear as a relative link in the home page markup.
            foreach (string page in new[] { "Model_Classic/ManageVehicles.aspx", "Model_Classic/SearchVehicles.aspx", "Model_Classic/WebForm1.aspx", "ModelOData/ManageVehicles.aspx", "ModelOData/OfferVehicles.aspx" })
                Assert.Contains("href=\"" + page + "\"", browser.Html);
            Assert.Contains("Log in", browser.Text);

            browser.Register(user);
            Assert.Contains("Welcome " + user, browser.Text);
            // Posting back the login status control logs the user out. After that a protected page
            // ends on the login page, which the final Url check shows.
            browser.Post(target: "HeadLoginStatus$ctl00");
            Assert.Contains("Log in", browser.Text);
            Assert.Contains("Account/Login.aspx", browser.Get("/Model_Classic/ManageVehicles.aspx").Url);
        }

        [Fact]
        public void RegisteringAndLoggingInSetTheUsersVehicles()
        {
            browser.Register(user);
            Assert.Contains("You have no vehicles.", browser.Get("/Model_Classic/ManageVehicles.aspx").Text);
            AddVehicle("1", "1", user, 1000, 1000, "Diesel", 3);

            // A second Browser has none of the first one's cookies, so logging in there with "pw"
            // works only if that is the password Register set, and the listed vehicle shows the
            // login loaded the same user.
            using (Browser other = new Browser(site.BaseUrl))
            {
                other.Get("/Model_Classic/Account/Login.aspx").Post(new { UserName = user, Password = "pw" }, button: "LoginButton");
                Assert.Contains(user + " M-" + user, other.Get("/Model_Classic/ManageVehicles.aspx").Text);
            }
        }

        [Fact]
        public void LoginRefusesAWrongPasswordAndPagesSendAnonymousUsersToIt()
        {
            browser.Register(user);
            using (Browser other = new Browser(site.BaseUrl))
            {
                // A wrong password keeps the login form open with its error, and anonymous
                // requests for protected pages end on the login page with their own path
                // URL-encoded in ReturnUrl.
                other.Get("/Model_Classic/Account/Login.aspx").Post(new { UserName = user, Password = "wrong" }, button: "LoginButton");
                Assert.Contains("Wrong user name or password.", other.Text);
                Assert.Contains("Account/Login.aspx?ReturnUrl=%2fModel_Classic%2fManageVehicles.aspx", other.Get("/Model_Classic/ManageVehicles.aspx").Url);
                Assert.Contains("Account/Login.aspx?ReturnUrl=%2fModel_Classic%2fWebForm1.aspx", other.Get("/Model_Classic/WebForm1.aspx").Url);
            }
        }

        [Fact]
        public void ReturnAddressIsFollowedOnlyAsAPathOnThisSite()
        {
            // An absolute URL is used as the return address, even though it points at this same
            // site.
            string fullUrl = site.BaseUrl + "/Model_Classic/SearchVehicles.aspx";
            browser.Register(user, fullUrl);
            // Registration ignores the absolute ReturnUrl and lands on the site root.
            Assert.Equal(site.BaseUrl + "/", browser.Url);
            browser.Post(target: "HeadLoginStatus$ctl00");

            browser.Get("/Model_Classic/Account/Login.aspx?ReturnUrl=" + Uri.EscapeDataString(fullUrl)).Post(new { UserName = user, Password = "pw" }, button: "LoginButton");
            // Logging in with an absolute ReturnUrl lands on Home.aspx instead of following it.
            Assert.Equal(site.BaseUrl + "/Home.aspx", browser.Url);
            browser.Post(target: "HeadLoginStatus$ctl00");

            // Getting WebForm1.aspx while logged out ends on the login form with a path-only
            // ReturnUrl, so logging in there goes back to WebForm1.aspx.
            browser.Get("/Model_Classic/WebForm1.aspx").Post(new { UserName = user, Password = "pw" }, button: "LoginButton");
            Assert.Equal(site.BaseUrl + "/Model_Classic/WebForm1.aspx", browser.Url);
        }

        [Fact]
        public void MyVehiclesAddWithPhotoEditAndValidation()
        {
            browser.Register(user);
            browser.Get("/Model_Classic/ManageVehicles.aspx");
            // The edit panel stays hidden until a make is chosen, and choosing make 3 lists its
            // models, including Golf with value 8.
            Assert.False(browser.IsShown("pnlManageVehicles"));
            browser.Post(new { ddlMarca = "3" }, target: "ddlMarca");
            Assert.True(browser.IsShown("pnlManageVehicles"));
            Assert.Contains("<option value=\"8\">Golf</option>", browser.Html);

            string photo = user + ".gif";
            AddVehicle("3", "8", user, 30000, 12000, "Gasolina", 5, photo);
            Assert.Contains(user + " M-" + user + " 2012 30000 12000 Gasolina 5", browser.Text);
            // The photo sent as user.gif is stored under GifName, the content-hash name, and not
            // under the uploaded name.
            Assert.True(File.Exists(Path.Combine(site.Root, "served", "Images", GifName)));

            // Row gives the grid index of the vehicle's row, and the EditVehicle$index row command
            // loads the saved values back into the form.
            browser.Post(target: "gridMyVehicles", argument: "EditVehicle$" + browser.Row(user));
            Assert.True(browser.IsShown("pnlManageVehicles"));
            Assert.Equal(new[] { user, "30000", "Gasolina", "5" }, new[] { browser.Value("txtVehicle"), browser.Value("txtKm"), browser.Value("ddlCombustible"), browser.Value("ddlNumPortes") });
            // Only the changed fields are posted and the rest keep the values the edit loaded,
            // which is why the doors are still 5 afterwards.
            browser.Post(new { txtKm = 31000, txtPreu = 11500, ddlCombustible = "Diesel" }, button: "btnAccept");
            Assert.Contains(user + " M-" + user + " 2012 31000 11500 Diesel 5", browser.Text);

            browser.Post(new { ddlMarca = "1" }, target: "ddlMarca");
            // An empty name with every other field valid must fail validation and show the message
            // instead of saving.
            browser.Post(new { ddlModel = "1", txtVehicle = "", txtMatricula = "X", txtAny = 2012, txtKm = 1, txtPreu = 1, ddlCombustible = "Diesel", ddlNumPortes = 3 }, button: "btnAccept");
            Assert.Contains("Enter the vehicle's name.", browser.Text);
        }

        [Fact]
        public void SearchDetailOfferAndMyOffers()
        {
            browser.Register(user);
            AddVehicle("2", "4", user + "a", 40000, 7000, "Diesel", 5, user + ".gif");
            AddVehicle("2", "5", user + "b", 40000, 7000, "Diesel", 5, user + ".txt");
            // All three vehicles have make 2: a is sent with the Gif bytes, b with a .txt name,
            // and c with a .gif name but the content {1, 2, 3}.
            AddVehicle("2", "4", user + "c", 40000, 7000, "Gasolina", 3, user + ".gif", new byte[] { 1, 2, 3 });
            // The .txt upload must not be stored under the name it was sent with.
            Assert.False(File.Exists(Path.Combine(site.Root, "served", "Images", user + ".txt")));

            browser.Get("/Model_Classic/SearchVehicles.aspx").Post(new { ddlMarca = "2" }, target: "ddlMarca");
            // Setting min and max to 7000 and to 40000 pins price and kilometres to exactly the
            // values that were added. Model 4, Diesel and five doors leave out b (model 5) and c
            // (Gasolina, three doors).
            browser.Post(new { ddlModel = "4", ddlCombustible = "Diesel", ddlNumPortes = "5", ddlPreuMin = "7000", ddlPreuMax = "7000", ddlKmMin = "40000", ddlKmMax = "40000" }, button: "btnSearch");
            Assert.True(browser.Row(user + "a") >= 0);
            // Row returns -1 when no grid row holds the name.
            Assert.Equal(-1, browser.Row(user + "b"));
            Assert.Equal(-1, browser.Row(user + "c"));

            browser.Post(target: "gridSearchVehicles", argument: "DetailVehicle$" + browser.Row(user + "a"));
            Assert.True(browser.IsShown("pnlDetailVehicle"));
            Assert.Contains("src=\"../Images/" + GifName + "\"", browser.Html);
            // The file under GifName still holds the Gif bytes, even though c was uploaded with
            // the same file name and different content.
            Assert.Equal(Gif, File.ReadAllBytes(Path.Combine(site.Root, "served", "Images", GifName)));
            Assert.Contains("Vehicle " + user + "a Matrícula M-" + user + "a Any 2012 Km 40000", browser.Text);

            // The OfferVehicle row command opens the offer panel, and confirming it stores an
            // offer on a that the owner's offers page, WebForm1.aspx, then lists.
            browser.Post(target: "gridSearchVehicles", argument: "OfferVehicle$" + browser.Row(user + "a"));
            Assert.True(browser.IsShown("pnlOffer"));
            browser.Post(new { txtOferta = 6500, txtNomComprador = "Joan", txtTfnoComprador = "600111222", txtEmailComprador = "joan@example.com" }, button: "btnConfirmOffer");

            browser.Get("/Model_Classic/WebForm1.aspx");
            Assert.Contains("6500 Joan 600111222 joan@example.com", browser.Text);
            // DeleteOffer$0 targets the first row, which is this fresh user's only offer, and the
            // delete takes effect only through the confirmation panel's button.
            browser.Post(target: "gridMyOffers", argument: "DeleteOffer$0");
            Assert.True(browser.IsShown("pnlConfirmDelete"));
            browser.Post(button: "btnConfirmDelete");
            Assert.Contains("There are no offers on your vehicles.", browser.Text);
        }

        [Fact]
        public void OnlyTheOwnerEditsOrDeletesAVehicleWithItsOffersAndAVehicleWithoutPhotoShowsThePlaceholder()
        {
            browser.Register(user);
            AddVehicle("5", "13", user, 1000, 1000, "Diesel", 3);
            browser.Get("/Model_Classic/SearchVehicles.aspx").Post(new { ddlMarca = "5" }, target: "ddlMarca");
            browser.Post(new { ddlModel = "13" }, button: "btnSearch");
            browser.Post(target: "gridSearchVehicles", argument: "DetailVehicle$" + browser.Row(user));
            // A vehicle added without a photo shows default_image.gif in its details.
            Assert.Contains("src=\"../Images/default_image.gif\"", browser.Html);
            browser.Post(target: "gridSearchVehicles", argument: "OfferVehicle$" + browser.Row(user));
            browser.Post(new { txtOferta = 900, txtNomComprador = "Pere", txtTfnoComprador = "6", txtEmailComprador = "p@example.com" }, button: "btnConfirmOffer");

            // Starting a delete only opens the confirmation panel, whose hidden fields ihCodOferta
            // and ihCodVehicle hold the keys. The keys are read here and nothing is confirmed.
            string codOferta = browser.Get("/Model_Classic/WebForm1.aspx").Post(target: "gridMyOffers", argument: "DeleteOffer$0").Value("ihCodOferta");
            string codVehicle = browser.Get("/Model_Classic/ManageVehicles.aspx").Post(target: "gridMyVehicles", argument: "DeleteVehicle$0").Value("ihCodVehicle");
            using (Browser other = new Browser(site.BaseUrl))
            {
                other.Register(user + "x");
                // A different registered user passes the same keys to ConfirmChanges. The
                // assertions below require the offer and the vehicle to be unchanged, so the pages
                // must check who owns a key and not act on the posted key alone.
                other.ConfirmChanges("/Model_Classic/ManageVehicles.aspx", "/Model_Classic/WebForm1.aspx", codVehicle, codOferta);
            }
            Assert.Contains("900 Pere 6 p@example.com", browser.Get("/Model_Classic/WebForm1.aspx").Text);
            Assert.Contains(user + " M-" + user + " 2012 1000 1000 Diesel 3", browser.Get("/Model_Classic/ManageVehicles.aspx").Text);

            // Deleting the vehicle as its owner also removes its offer, as the empty offers page
            // shows at the end.
            browser.Post(target: "gridMyVehicles", argument: "DeleteVehicle$0");
            Assert.True(browser.IsShown("pnlConfirmDelete"));
            browser.Post(button: "btnConfirmDelete");
            Assert.Contains("You have no vehicles.", browser.Get("/Model_Classic/ManageVehicles.aspx").Text);
            Assert.Contains("There are no offers on your vehicles.", browser.Get("/Model_Classic/WebForm1.aspx").Text);
        }
    }
}
