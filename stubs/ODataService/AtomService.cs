// Stand-in for the WCF Data Services server (see Program.cs): one request, answered in Atom.
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using AccesDadesEF.DataLayer;

namespace ODataService
{
    public class AtomService
    {
        public const string ServicePath = "/BBDDVehicles.svc";

        private static readonly XNamespace Atom = "http://www.w3.org/2005/Atom";
        private static readonly XNamespace D = "http://schemas.microsoft.com/ado/2007/08/dataservices";
        private static readonly XNamespace M = "http://schemas.microsoft.com/ado/2007/08/dataservices/metadata";

        private readonly HttpListenerContext http;
        private readonly BBDDVehiclesEntities db;
        private readonly string root;

        private AtomService(HttpListenerContext http, BBDDVehiclesEntities db)
        {
            this.http = http;
            this.db = db;
            root = "http://" + http.Request.Url.Authority + ServicePath + "/";
        }

        public static void Handle(HttpListenerContext http)
        {
            try
            {
                using (BBDDVehiclesEntities db = new BBDDVehiclesEntities())
                    new AtomService(http, db).Run();
            }
            catch (Exception e)
            {
                // Any exception becomes a 500 whose body is the exception text as plain text; WCF
                // Data Services instead writes an XML error document and answers bad requests with
                // 400.
                Write(http, HttpStatusCode.InternalServerError, "text/plain", e.ToString());
            }
            finally
            {
                http.Response.Close();
            }
        }

        private void Run()
        {
            // Only Set and Set(key) paths are served, so $metadata, the service document and
            // navigation paths get 404, all of which the real service answers.
            Match path = Regex.Match(http.Request.Url.AbsolutePath, "^" + Regex.Escape(ServicePath) + @"/(\w+)(?:\(([^)]*)\))?$");
            PropertyInfo set = path.Success ? typeof(BBDDVehiclesEntities).GetProperty(path.Groups[1].Value) : null;
            if (set == null || !set.PropertyType.IsGenericType)
            {
                Write(http, HttpStatusCode.NotFound, "text/plain", "Resource not found.");
                return;
            }
            string key = path.Groups[2].Value;
            typeof(AtomService).GetMethod("Serve", BindingFlags.NonPublic | BindingFlags.Instance)
                .MakeGenericMethod(set.PropertyType.GetGenericArguments()[0])
                .Invoke(this, new object[] { set.Name, set.GetValue(db, null), key.Length == 0 ? null : key });
        }

        private void Serve<T>(string setName, ObjectSet<T> set, string key) where T : EntityObject, new()
        {
            string method = http.Request.Headers["X-HTTP-Method"] ?? http.Request.HttpMethod;
            ObjectQuery<T> query = set;
            if (key != null)
                query = Filter(query, KeyProperty(typeof(T)), key);

            if (method == "POST" && key == null)
            {
                T entity = new T();
                ReadProperties(entity);
                db.AddObject(setName, entity);
                db.SaveChanges();
                http.Response.AddHeader("Location", EntryUri(setName, entity));
                WriteAtom(HttpStatusCode.Created, Entry(setName, entity, true));
                return;
            }
            if (method == "GET")
            {
                string filter = http.Request.QueryString["$filter"];
                if (!string.IsNullOrEmpty(filter))
                    foreach (string clause in Regex.Split(filter, @"\s+and\s+", RegexOptions.IgnoreCase))
                    {
                        // Only "Property eq literal" clauses joined by "and" are understood; any
                        // other operator or function throws and ends as a 500, where the real
                        // service evaluates full OData filter expressions.
                        Match comparison = Regex.Match(clause.Trim().Trim('(', ')'), @"^(\w+)\s+eq\s+(.+)$");
                        PropertyInfo property = comparison.Success ? typeof(T).GetProperty(comparison.Groups[1].Value) : null;
                        if (property == null) throw new NotSupportedException("Filter not supported: " + clause);
                        query = Filter(query, property, comparison.Groups[2].Value);
                    }
                string top = http.Request.QueryString["$top"];
                // $top is the only other query option read; $skip, $orderby, $expand and $select
                // are ignored rather than applied as the real service does.
                if (!string.IsNullOrEmpty(top)) query = query.Top(int.Parse(top).ToString(CultureInfo.InvariantCulture));
                List<T> found = query.ToList();
                if (key == null)
                    WriteAtom(HttpStatusCode.OK, Feed(setName, found));
                else if (found.Count == 1)
                    WriteAtom(HttpStatusCode.OK, Entry(setName, found[0], true));
                else
                    Write(http, HttpStatusCode.NotFound, "text/plain", "Resource not found.");
                return;
            }
            T existing = key == null ? null : query.FirstOrDefault();
            if (existing == null)
            {
                Write(http, HttpStatusCode.NotFound, "text/plain", "Resource not found.");
            }
            else if (method == "MERGE" || method == "PUT")
            {
                // PUT merges like MERGE here, keeping properties the body omits; in WCF Data
                // Services a PUT replaces the entity and resets omitted properties.
                ReadProperties(existing);
                db.SaveChanges();
                Write(http, HttpStatusCode.NoContent, null, null);
            }
            else if (method == "DELETE")
            {
                db.DeleteObject(existing);
                db.SaveChanges();
                Write(http, HttpStatusCode.NoContent, null, null);
            }
            else
            {
                Write(http, HttpStatusCode.MethodNotAllowed, "text/plain", "Method not allowed.");
            }
        }

        /// <summary>
        /// Narrows the query to the rows whose property equals an OData literal.
        /// </summary>
        private static ObjectQuery<T> Filter<T>(ObjectQuery<T> query, PropertyInfo property, string literal)
        {
            object value = Parse(property, literal.Trim());
            if (value == null) return query.Where("it.[" + property.Name + "] IS NULL");
            string parameter = "p" + query.Parameters.Count;
            return query.Where("it.[" + property.Name + "] = @" + parameter, new ObjectParameter(parameter, value));
        }

        private static object Parse(PropertyInfo property, string literal)
        {
            if (literal == "null") return null;
            if (literal.StartsWith("'") && literal.EndsWith("'")) literal = literal.Substring(1, literal.Length - 2).Replace("''", "'");
            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            return Convert.ChangeType(literal.TrimEnd('L'), type, CultureInfo.InvariantCulture);
        }

        private void ReadProperties(EntityObject entity)
        {
            XElement properties = XDocument.Load(http.Request.InputStream).Descendants(M + "properties").Single();
            foreach (XElement value in properties.Elements())
            {
                PropertyInfo property = entity.GetType().GetProperty(value.Name.LocalName);
                if (property == null || property == KeyProperty(entity.GetType())) continue;
                bool isNull = (string)value.Attribute(M + "null") == "true";
                property.SetValue(entity, isNull ? null : Parse(property, value.Value), null);
            }
        }

        private static IEnumerable<PropertyInfo> ScalarProperties(Type type)
        {
            return type.GetProperties().Where(p => p.IsDefined(typeof(EdmScalarPropertyAttribute), false));
        }

        private static PropertyInfo KeyProperty(Type type)
        {
            return ScalarProperties(type).Single(p => ((EdmScalarPropertyAttribute)p.GetCustomAttributes(typeof(EdmScalarPropertyAttribute), false)[0]).EntityKeyProperty);
        }

        private string EntryUri(string setName, object entity)
        {
            return root + setName + "(" + Convert.ToString(KeyProperty(entity.GetType()).GetValue(entity, null), CultureInfo.InvariantCulture) + ")";
        }

        private XElement Feed<T>(string setName, IEnumerable<T> entities)
        {
            return new XElement(Atom + "feed", Namespaces(),
                new XElement(Atom + "title", new XAttribute("type", "text"), setName),
                new XElement(Atom + "id", root + setName),
                new XElement(Atom + "updated", DateTime.UtcNow.ToString("o")),
                new XElement(Atom + "link", new XAttribute("rel", "self"), new XAttribute("title", setName), new XAttribute("href", setName)),
                entities.Select(e => Entry(setName, e, false)));
        }

        private XElement Entry(string setName, object entity, bool document)
        {
            string uri = EntryUri(setName, entity);
            string typeName = entity.GetType().Name;
            return new XElement(Atom + "entry", document ? Namespaces() : null,
                new XElement(Atom + "id", uri),
                new XElement(Atom + "title", new XAttribute("type", "text")),
                new XElement(Atom + "updated", DateTime.UtcNow.ToString("o")),
                new XElement(Atom + "author", new XElement(Atom + "name")),
                new XElement(Atom + "link", new XAttribute("rel", "edit"), new XAttribute("title", typeName), new XAttribute("href", uri.Substring(root.Length))),
                new XElement(Atom + "category", new XAttribute("term", "BBDDVehiclesModel." + typeName),
                    new XAttribute("scheme", "http://schemas.microsoft.com/ado/2007/08/dataservices/scheme")),
                new XElement(Atom + "content", new XAttribute("type", "application/xml"),
                    new XElement(M + "properties", ScalarProperties(entity.GetType()).Select(p => Property(p, p.GetValue(entity, null))))));
        }

        private static XElement Property(PropertyInfo property, object value)
        {
            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            return new XElement(D + property.Name,
                type == typeof(string) ? null : new XAttribute(M + "type", "Edm." + type.Name),
                value == null ? (object)new XAttribute(M + "null", "true") : Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        private object[] Namespaces()
        {
            return new object[]
            {
                new XAttribute(XNamespace.Xml + "base", root),
                new XAttribute(XNamespace.Xmlns + "d", D),
                new XAttribute(XNamespace.Xmlns + "m", M)
            };
        }

        private void WriteAtom(HttpStatusCode status, XElement document)
        {
            http.Response.AddHeader("DataServiceVersion", "1.0;");
            Write(http, status, "application/atom+xml;charset=utf-8", new XDeclaration("1.0", "utf-8", "yes") + Environment.NewLine + document);
        }

        private static void Write(HttpListenerContext http, HttpStatusCode status, string contentType, string body)
        {
            http.Response.StatusCode = (int)status;
            if (body == null) return;
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            http.Response.ContentType = contentType;
            http.Response.ContentLength64 = bytes.Length;
            http.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
