using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web;

namespace WebSite.Tests
{
    /// <summary>
    /// Posts the site's Web Forms the way a browser does: the form's fields as they were
    /// rendered, the changed values, and the button or __doPostBack target.
    /// </summary>
    public sealed class Browser : IDisposable
    {
        private readonly HttpClient client;
        private readonly string baseUrl;

        public Browser(string baseUrl)
        {
            this.baseUrl = baseUrl;
            client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
        }

        public string Url { get; private set; }

        public string Html { get; private set; }

        /// <summary>
        /// The page's text without tags and scripts, spaces folded.
        /// </summary>
        public string Text
        {
            get
            {
                string text = Regex.Replace(Html, "<script.*?</script>|<[^>]+>", " ", RegexOptions.Singleline);
                return Regex.Replace(HttpUtility.HtmlDecode(text), @"\s+", " ");
            }
        }

        public void Dispose()
        {
            client.Dispose();
        }

        public Browser Get(string path)
        {
            return Read(client.GetAsync(baseUrl + path).Result);
        }

        /// <summary>
        /// Submits the form with the given field values (short control IDs), pressing a button or
        /// raising __doPostBack(target, argument); a file goes as a multipart post.
        /// </summary>
        public Browser Post(object values = null, string button = null, string target = null, string argument = "",
            string fileField = null, string fileName = null, byte[] file = null)
        {
            Dictionary<string, string> fields = Fields();
            if (values != null)
                foreach (var property in values.GetType().GetProperties())
                    fields[FullName(property.Name)] = Convert.ToString(property.GetValue(values));
            if (button != null) fields[FullName(button)] = "x";
            fields["__EVENTTARGET"] = target == null ? "" : FullName(target);
            fields["__EVENTARGUMENT"] = argument;

            HttpContent content;
            if (file == null)
            {
                content = new FormUrlEncodedContent(fields);
            }
            else
            {
                MultipartFormDataContent multipart = new MultipartFormDataContent();
                foreach (var field in fields) multipart.Add(new StringContent(field.Value), field.Key);
                multipart.Add(new ByteArrayContent(file), FullName(fileField), fileName);
                content = multipart;
            }
            string action = HttpUtility.HtmlDecode(Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
            return Read(client.PostAsync(new Uri(new Uri(Url), action), content).Result);
        }

        /// <summary>
        /// Registers a new account, which logs it in, from the page's address with a ReturnUrl if given.
        /// </summary>
        public Browser Register(string user, string returnUrl = null)
        {
            return Get("/Model_Classic/Account/Register.aspx" + (returnUrl == null ? "" : "?ReturnUrl=" + Uri.EscapeDataString(returnUrl)))
                .Post(new { UserName = user, Password = "pw", ConfirmPassword = "pw", Email = user + "@example.com" }, button: "StepNextButtonButton");
        }

        /// <summary>
        /// Confirms on these pages the delete and the edit of a vehicle and the delete of an offer,
        /// their codes carried in the pages' hidden fields.
        /// </summary>
        public void ConfirmChanges(string manageVehicles, string myOffers, string codVehicle, string codOferta)
        {
            Get(manageVehicles).Post(new { ihCodVehicle = codVehicle }, button: "btnConfirmDelete");
            Post(new { ihOperacio = "EditarVehicle", ihCodVehicle = codVehicle, txtVehicle = "x", txtMatricula = "x", txtAny = 2000, txtKm = 1, txtPreu = 1, ddlCombustible = "Gasolina", ddlNumPortes = 5 }, button: "btnAccept");
            Get(myOffers).Post(new { ihCodOferta = codOferta }, button: "btnConfirmDelete");
        }

        /// <summary>
        /// The index of the grid row whose first cell holds this text, or -1.
        /// </summary>
        public int Row(string firstCell)
        {
            MatchCollection rows = Regex.Matches(Html, "<tr[^>]*>\\s*<td>(.*?)</td>", RegexOptions.Singleline);
            for (int i = 0; i < rows.Count; i++)
                if (rows[i].Groups[1].Value == firstCell) return i;
            return -1;
        }

        /// <summary>
        /// The value of an input, or the selected value of a list, named by its short ID.
        /// </summary>
        public string Value(string id)
        {
            string value;
            return Fields().TryGetValue(FullName(id), out value) ? value : null;
        }

        /// <summary>
        /// Whether a server-side panel is rendered shown (the popups are hidden otherwise).
        /// </summary>
        public bool IsShown(string id)
        {
            Match element = Regex.Match(Html, "<[^>]*id=\"[^\"]*_" + id + "\"[^>]*>");
            return element.Success && !element.Value.Contains("display:none");
        }

        private Browser Read(HttpResponseMessage response)
        {
            Url = response.RequestMessage.RequestUri.ToString();
            Html = response.Content.ReadAsStringAsync().Result;
            if (!response.IsSuccessStatusCode) throw new InvalidOperationException((int)response.StatusCode + " " + Url + "\n" + Text);
            return this;
        }

        private Dictionary<string, string> Fields()
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (Match input in Regex.Matches(Html, "<input[^>]*>"))
            {
                string type = Attribute(input.Value, "type") ?? "text";
                string name = Attribute(input.Value, "name");
                if (name != null && (type == "hidden" || type == "text" || type == "password"))
                    fields[name] = Attribute(input.Value, "value") ?? "";
            }
            foreach (Match select in Regex.Matches(Html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                Match option = Regex.Match(select.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                if (!option.Success) option = Regex.Match(select.Groups[2].Value, "<option value=\"([^\"]*)\"");
                if (option.Success) fields[HttpUtility.HtmlDecode(select.Groups[1].Value)] = HttpUtility.HtmlDecode(option.Groups[1].Value);
            }
            return fields;
        }

        private string FullName(string id)
        {
            IEnumerable<string> names = Regex.Matches(Html, "name=\"([^\"]*)\"").Cast<Match>()
                .Concat(Regex.Matches(Html, "__doPostBack\\((?:&#39;|')([^&']*)").Cast<Match>())
                .Select(m => HttpUtility.HtmlDecode(m.Groups[1].Value));
            return names.FirstOrDefault(n => n == id || n.EndsWith("$" + id)) ?? id;
        }

        private static string Attribute(string element, string name)
        {
            Match match = Regex.Match(element, "\\s" + name + "=\"([^\"]*)\"");
            return match.Success ? HttpUtility.HtmlDecode(match.Groups[1].Value) : null;
        }
    }
}
