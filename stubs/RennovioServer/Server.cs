// Stands in for the rennovio print-and-post web services the print client calls:
// rennovio_api.asmx (session calls) and Service1.asmx (account calls). An HttpListener on
// 127.0.0.1 that reads and writes SOAP 1.1 document/literal by hand; the method is the name of
// the element in the SOAP body, whichever of the two addresses it is posted to.
// All it keeps lives in the data folder:
//   settings.xml  session options, price table, county and country lists (defaults written on
//                 first start, read on every request)
//   accounts.xml  the accounts, read and written on every request (Store.TopUp and Store.Invoice edit it)
//   backgrounds/<user>/   letterheads uploaded by each account
//   outbox/<user>/<nnnn>/   each posted letter: letter.pdf, options.txt, background.pdf if any
// Balances and costs are in pence (a mail cost is answered in pounds, as the client shows it).
// Accounts start with no credit; invoice accounts (billing method 1 and 4) post without it, the
// others pay each letter from their balance.
// Usage: mono RennovioServer.exe [--port 8731] [--data folder]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace RennovioServer
{
    public class Server
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Ns = "http://tempuri.org/";
        const string BadLogin = "Invalid username or password.";
        const string NoSession = "You are not logged in. Please log in again.";
        const string NoCredit = "You have insufficient credit to post this mail item.\r\n\r\nPlease add funds to your account via the rennovio Top-up Account page.";
        const string InvoiceAccount = "You are an invoice account customer, so no credit balance is held for this account.";
        static readonly string[] Fields = { "FirstName", "LastName", "Telephone", "EmailAddress", "CompanyName", "Address1", "Address2", "Address3", "TownCity", "County", "Postcode", "Country", "BillingMethod" };

        HttpListener listener;
        Thread worker;
        string data;
        readonly Dictionary<string, string> sessions = new Dictionary<string, string>();

        public static void Main(string[] args)
        {
            int port = 8731;
            string dir = "data";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                {
                    port = int.Parse(args[i + 1]);
                }
                else if (args[i] == "--data")
                {
                    dir = args[i + 1];
                }
            }
            new Server().Start(port, dir);
            Console.WriteLine("rennovio stand-in on http://127.0.0.1:{0}/, data in {1}", port, Path.GetFullPath(dir));
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(int port, string dataDir)
        {
            data = dataDir;
            Directory.CreateDirectory(data);
            if (!File.Exists(Path.Combine(data, "settings.xml")))
            {
                DefaultSettings().Save(Path.Combine(data, "settings.xml"));
            }
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            worker = new Thread(Serve);
            worker.IsBackground = true;
            worker.Start();
        }

        public void Stop()
        {
            listener.Close();
            worker.Join();
        }

        static XElement DefaultSettings()
        {
            return new XElement("settings",
                new XAttribute("two_day_service_only", "false"),
                new XAttribute("monochrome_supported", "true"),
                new XAttribute("print_client_version", "1.0.0"),
                new XAttribute("max_sides", "12"),
                new XAttribute("cutoff_times", "15:00,18:00"),
                // the client's entity codes, 800 mono letter, 801 colour letter, 810 postcard: price of
                // the first sheet (two sides) by class, then each further side
                new XElement("price", new XAttribute("entity", 800), new XAttribute("first", 85), new XAttribute("second", 66), new XAttribute("extra_side", 8)),
                new XElement("price", new XAttribute("entity", 801), new XAttribute("first", 95), new XAttribute("second", 76), new XAttribute("extra_side", 15)),
                new XElement("price", new XAttribute("entity", 810), new XAttribute("first", 60), new XAttribute("second", 50), new XAttribute("extra_side", 0)),
                List("county", "Bedfordshire,Berkshire,Cambridgeshire,Cornwall,Devon,Essex,Kent,Norfolk,Surrey,Yorkshire"),
                List("country", "United Kingdom,Ireland,France,Germany,Spain"));
        }

        static IEnumerable<XElement> List(string kind, string names)
        {
            return names.Split(',').Select((n, i) => new XElement(kind, new XAttribute("id", i + 1), new XAttribute("name", n)));
        }

        void Serve()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch
                {
                    return;     // closed by Stop
                }
                object body;
                try
                {
                    XElement call = XDocument.Load(ctx.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                    Cookie cookie = ctx.Request.Cookies["session"];
                    string name = call.Name.LocalName;
                    body = new XElement(Ns + (name + "Response"), new XElement(Ns + (name + "Result"), Call(name, call, cookie == null ? null : cookie.Value, ctx.Response)));
                }
                catch (Exception ex)
                {
                    ctx.Response.StatusCode = 500;
                    body = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message));
                }
                XDocument doc = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", body)));
                byte[] bytes = Encoding.UTF8.GetBytes(doc.Declaration + doc.ToString(SaveOptions.DisableFormatting));
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.KeepAlive = false;     // no call reuses a connection the listener closes when idle
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        object Call(string method, XElement call, string session, HttpListenerResponse http)
        {
            Func<string, string> arg = n => (string)call.Element(Ns + n) ?? "";
            XElement settings = XElement.Load(Path.Combine(data, "settings.xml"));
            XDocument store = Store.Load(data);
            XElement user = session != null && sessions.ContainsKey(session) ? Store.Find(store, sessions[session]) : null;
            switch (method)
            {
                case "GetServerTime":
                    return DateTime.Now.ToString("HHmmss");
                case "GetCountryList":
                case "GetCountyList":
                    string kind = method == "GetCountryList" ? "country" : "county";
                    return settings.Elements(kind).Select(e => new XElement(Ns + "string", (string)e.Attribute("id") + "^" + (string)e.Attribute("name")));
                case "GetSessionOptions":
                    return Reply(true, null, settings.Attributes());
                case "Authenticate":
                    user = Login(store, arg("Username"), arg("Password"));
                    if (user == null)
                    {
                        return Reply(false, BadLogin);
                    }
                    string id = Guid.NewGuid().ToString("N");
                    sessions[id] = (string)user.Attribute("Username");
                    http.SetCookie(new Cookie("session", id, "/"));
                    return Reply(true, null);
                case "AuthenticatePlus":
                    user = Login(store, arg("Username"), arg("Password"));
                    return user == null ? Reply(false, BadLogin) : Reply(true, null, Public(user));
                case "CreateAccount":
                    if (arg("Username") == "" || arg("Password") == "")
                    {
                        return Reply(false, "A username and a password are needed.");
                    }
                    if (Store.Find(store, arg("Username")) != null)
                    {
                        return Reply(false, "The username '" + arg("Username") + "' is already taken.");
                    }
                    int next = store.Root.Elements("account").Count() + 1;
                    user = new XElement("account", new XAttribute("Username", arg("Username")), new XAttribute("userID", next), new XAttribute("companyID", next),
                        new XAttribute("userstatusID", 3), new XAttribute("HeardAbout", arg("HeardAbout")), new XAttribute("balance", 0), new XAttribute("BillingMethod", 2));
                    store.Root.Add(user);
                    return Amend(store, user, arg);
                case "UpdateAccount":
                    user = store.Root.Elements("account").FirstOrDefault(a => (string)a.Attribute("userID") == arg("userID") && (string)a.Attribute("companyID") == arg("companyID"));
                    return user == null ? Reply(false, "No account has that user and company.") : Amend(store, user, arg);
                case "CalculateMailCost":
                    if (Login(store, arg("Username"), arg("Password")) == null)
                    {
                        return Reply(false, BadLogin);
                    }
                    int total = Cost(settings, int.Parse(arg("entityCode")), int.Parse(arg("documents")), int.Parse(arg("sides")), arg("nextDay") != "true");
                    return total < 0 ? Reply(false, "Unknown entity code " + arg("entityCode") + ".") : Reply(true, null, new XAttribute("total", (total / 100m).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)));
                case "ReturnLetterhead":
                    user = store.Root.Elements("account").FirstOrDefault(a => (string)a.Attribute("companyID") == arg("companyID"));
                    string letterhead = user == null ? "" : FilePath(user, "backgrounds", arg("letterhead"));
                    if (!File.Exists(letterhead))
                    {
                        return Reply(false, "The letterhead '" + arg("letterhead") + "' is not stored.");
                    }
                    return Reply(true, null, new XAttribute("letter_data", Convert.ToBase64String(File.ReadAllBytes(letterhead))));
                case "SendToSelf":
                    user = Login(store, arg("Username"), arg("Password"));
                    return user == null ? Reply(false, BadLogin) : Post(settings, store, user, method, Convert.FromBase64String(arg("fileData")), arg("letterheadName"), arg("twoDay") == "true", arg("postalAddress"));
            }
            if (user == null)
            {
                return Reply(false, NoSession);
            }
            switch (method)
            {
                case "GetCreditBalance":
                    int billing = (int)user.Attribute("BillingMethod");
                    return billing == 1 || billing == 4 ? Reply(false, InvoiceAccount) : Reply(true, null, user.Attribute("balance"));
                case "ProcessPrintReadyPDF":
                    return Post(settings, store, user, method, Convert.FromBase64String(arg("fileData")), arg("backgroundFilename"), arg("is2DayService") == "true", null);
                case "UpdateBackground":
                    Directory.CreateDirectory(Folder(user, "backgrounds"));
                    File.WriteAllBytes(FilePath(user, "backgrounds", arg("filename")), Convert.FromBase64String(arg("fileData")));
                    return Reply(true, null);
                case "ListBackgrounds":
                    string folder = Folder(user, "backgrounds");
                    return Reply(true, null, Directory.Exists(folder) ? Directory.GetFiles(folder).OrderBy(f => f).Select(f => new XElement(Ns + "file", new XAttribute("name", Path.GetFileName(f)))) : null);
            }
            throw new InvalidOperationException("Unknown method " + method);
        }

        static XElement Reply(bool success, string error, params object[] content)
        {
            return new XElement(Ns + "Response", new XAttribute("success", success), error == null ? null : new XAttribute("error_message", error), content);
        }

        static XElement Login(XDocument store, string username, string password)
        {
            XElement user = Store.Find(store, username);
            return user != null && (string)user.Attribute("Password") == password ? user : null;
        }

        static IEnumerable<XAttribute> Public(XElement user)
        {
            return user.Attributes().Where(a => a.Name != "Password");
        }

        XElement Amend(XDocument store, XElement user, Func<string, string> arg)
        {
            if (arg("Password") != "")
            {
                user.SetAttributeValue("Password", arg("Password"));
            }
            // an invoice method (1 or 4) sent by a call leaves the account's own
            foreach (string field in Fields.Where(f => f != "BillingMethod" || (arg(f) != "1" && arg(f) != "4")))
            {
                user.SetAttributeValue(field, arg(field));
            }
            Store.Save(data, store);
            return Reply(true, null, Public(user));
        }

        // each document's first sheet (two sides) by class, plus the further sides of all of them, as
        // the client counts them; -1 for an unknown entity
        static int Cost(XElement settings, int entity, int documents, int sides, bool secondClass)
        {
            XElement price = settings.Elements("price").FirstOrDefault(p => (int)p.Attribute("entity") == entity);
            if (price == null)
            {
                return -1;
            }
            return documents * (int)price.Attribute(secondClass ? "second" : "first") + sides * (int)price.Attribute("extra_side");
        }

        string Folder(XElement user, string kind)
        {
            return Path.Combine(data, kind, (string)user.Attribute("Username"));
        }

        string FilePath(XElement user, string kind, string name)
        {
            return Path.Combine(Folder(user, kind), Path.GetFileName(name.Replace('\\', '/')));
        }

        // options is "pdmono=0" or "pdmono=1" followed by the background's name, if any
        XElement Post(XElement settings, XDocument store, XElement user, string method, byte[] pdf, string options, bool secondClass, string address)
        {
            string text = Encoding.GetEncoding(28591).GetString(pdf);
            if (!text.StartsWith("%PDF"))
            {
                return Reply(false, "The mail item is not a PDF file.");
            }
            int sides = Math.Max(1, Regex.Matches(text, @"/Type\s*/Page(?!s)").Count);
            // a postcard (648 x 432 points) under 810, as the client quotes it
            int entity = Regex.IsMatch(text, @"/MediaBox\s*\[\s*0\s+0\s+648(\.0*)?\s+432(\.0*)?\s*\]") ? 810 : options.StartsWith("pdmono=1") ? 800 : 801;
            int cost = Cost(settings, entity, 1, Math.Max(0, sides - 2), secondClass);
            int billing = (int)user.Attribute("BillingMethod");
            int balance = (int)user.Attribute("balance");
            if (billing != 1 && billing != 4)
            {
                if (balance < cost)
                {
                    return Reply(false, NoCredit);
                }
                user.SetAttributeValue("balance", balance - cost);
            }
            string background = options.StartsWith("pdmono=") ? options.Substring(8) : options;
            string outbox = Folder(user, "outbox");
            Directory.CreateDirectory(outbox);
            string folder = Path.Combine(outbox, (Directory.GetDirectories(outbox).Length + 1).ToString("D4"));
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, "letter.pdf"), pdf);
            if (background != "" && File.Exists(FilePath(user, "backgrounds", background)))
            {
                File.Copy(FilePath(user, "backgrounds", background), Path.Combine(folder, "background.pdf"));
            }
            File.WriteAllLines(Path.Combine(folder, "options.txt"), new[] {
                "call=" + method,
                "received=" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                "class=" + (secondClass ? "second" : "first"),
                "monochrome=" + (options.StartsWith("pdmono=1") ? "yes" : "no"),
                "background=" + background,
                "sides=" + sides,
                "cost=" + cost,
                "address=" + (address ?? "").Replace("\n", ", ") });
            Store.Save(data, store);
            return Reply(true, null);
        }
    }

    // The account store: accounts.xml in the data folder, read and written on each request, so
    // that another process (a test) can top an account up.
    public static class Store
    {
        public static XDocument Load(string dataDir)
        {
            string file = Path.Combine(dataDir, "accounts.xml");
            return File.Exists(file) ? XDocument.Load(file) : new XDocument(new XElement("accounts"));
        }

        public static void Save(string dataDir, XDocument store)
        {
            store.Save(Path.Combine(dataDir, "accounts.xml"));
        }

        public static XElement Find(XDocument store, string username)
        {
            return store.Root.Elements("account").FirstOrDefault(a => (string)a.Attribute("Username") == username);
        }

        public static void TopUp(string dataDir, string username, decimal pounds)
        {
            XDocument store = Load(dataDir);
            XElement user = Find(store, username);
            user.SetAttributeValue("balance", (int)user.Attribute("balance") + (int)Math.Round(pounds * 100));
            Save(dataDir, store);
        }

        // makes the account an invoice account, which posts without credit
        public static void Invoice(string dataDir, string username)
        {
            XDocument store = Load(dataDir);
            Find(store, username).SetAttributeValue("BillingMethod", 1);
            Save(dataDir, store);
        }
    }
}
