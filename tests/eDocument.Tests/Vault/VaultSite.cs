/*
 * Starts the vault web application for tests and tears it down again. The constructor first
 * creates a database and inserts two administrators and a master customer, with their password
 * hashes and role. It then copies the site to a temporary folder, rewrites its Web.config to point
 * at that database and at the API address, and launches build/serve.sh. It polls the status page
 * until the site answers. Only then does it sign in as the super administrator and create Customer
 * over HTTP, so the database rows must exist before the process starts. LogIn, CitizenToken and
 * Send all use the one HttpClient, which neither stores cookies nor follows redirects, so each
 * request carries just the token passed and each redirect reaches the caller as it is.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using eDocument.Tests.SqlServer;
using eDocument.Vault.Common;
using eDocument.Vault.Models;
using Newtonsoft.Json.Linq;
using Xunit;

namespace eDocument.Tests.Vault
{
    /// <summary>
    /// The vault as it runs: a copy of sites/belbeVex.Vault served by build/serve.sh (nginx and
    /// fastcgi-mono-server4) on free ports of 127.0.0.1, on a fresh database of the SQL Server stand-in,
    /// with the main API's address pointed at a listener of the test (Api). Holds a super administrator
    /// (Admin), an administrator with vault access on the master customer only (Member), and a customer
    /// that the super administrator created through the vault (Customer).
    /// </summary>
    public sealed class VaultSite : IDisposable
    {
        /// <summary>
        /// Shared password for both administrators inserted in the constructor; LogIn falls back to
        /// it when no other password is given.
        /// </summary>
        public const string Password = "hemmelig passord";
        /// <summary>
        /// Unique temporary folder for each instance, holding the copied site; Dispose deletes it
        /// with everything in it.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "vault-site-" + Guid.NewGuid().ToString("N"));
        private readonly Process _serve;
        /// <summary>
        /// Collects the server's standard output and error lines, which arrive through event
        /// handlers on other threads, hence the lock on each append; its text becomes the exception
        /// message when startup fails.
        /// </summary>
        private readonly StringBuilder _output = new StringBuilder();
        /// <summary>
        /// Cookies are off so the Cookie header built in Send goes out exactly as written, and
        /// redirects are off so tests see 302 answers and read their Location themselves.
        /// </summary>
        public readonly HttpClient Http = new HttpClient(new HttpClientHandler { UseCookies = false, AllowAutoRedirect = false });
        /// <summary>
        /// Started only when no API address is given; tests answer the vault's outgoing API calls
        /// on it with GetContext.
        /// </summary>
        public readonly HttpListener Api = new HttpListener();
        public readonly string Url;
        public readonly Guid AdminId;
        /// <summary>
        /// Field initializers run before the constructor body, so this random id ("kunde" plus 8
        /// hex digits) is ready when the constructor creates the customer over HTTP.
        /// </summary>
        public readonly string Customer = "kunde" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>The mock ID-porten's token JSON (its tokenJson) of the citizen its assertion signs in.</summary>
        public static readonly string CitizenTokenJson = new JObject { ["uid"] = "01017012345", ["success"] = true, ["securityLevel"] = 4, ["idleTimeoutMinutes"] = "20" }.ToString();

        /// <summary>
        /// The parameterless form is the one xUnit uses for a class fixture; it answers API calls
        /// on the test's own listener.
        /// </summary>
        public VaultSite() : this(null) { }

        /// <summary>The vault with its main API at the given address (a served API) instead of the test's listener.</summary>
        internal VaultSite(string apiUrl)
        {
            // Every row is inserted before the server starts, because the site reads them from
            // this database from its first request.
            var connectionString = StandIn.CreateDatabase("Vault.sql");
            // true makes this account super administrator; its id is kept so tests can compare it
            // with the signed-in user.
            AdminId = AddAdminUser("admin@vault.test", true);
            var masterId = Guid.NewGuid();
            // The master customer row; its own id is reused as SaveResumeKeyId.
            Sql(connectionString, "INSERT INTO [dbo].[Customers] ([Id], [Username], [Name], [SaveResumeKeyId], [CreatedOn]) VALUES (@id, @username, @username, @id, @now)",
                ("@id", masterId), ("@username", "master"), ("@now", DateTime.Now));
            // The second administrator is not a super administrator and is linked to master with
            // the VaultAccess role only.
            Sql(connectionString, "INSERT INTO [dbo].[AdminUserOnCustomers] ([CustomerId], [AdminUserId], [Roles]) VALUES (@customer, @user, @roles)",
                ("@customer", masterId), ("@user", AddAdminUser("member@vault.test", false)), ("@roles", Roles.VaultAccess));

            // Local function capturing connectionString; the insert reads Password and Salt from
            // the user after SetUserPassword has run, so that call must come first.
            Guid AddAdminUser(string username, bool isSuperAdmin)
            {
                var user = new AdminUser { Id = Guid.NewGuid(), Username = username, Email = username, IsSuperAdmin = isSuperAdmin };
                AdminUserFunctions.SetUserPassword(user, Password);
                Sql(connectionString, "INSERT INTO [dbo].[AdminUsers] ([Id], [Username], [Email], [Password], [Salt], [IsSuperAdmin]) VALUES (@id, @username, @username, @password, @salt, @sa)",
                    ("@id", user.Id), ("@username", username), ("@password", user.Password), ("@salt", user.Salt), ("@sa", isSuperAdmin));
                return user.Id;
            }

            // Three ports from ViewerHost.Site.FreePort: the site itself, the FastCGI back end
            // (handed over in FASTCGI_PORT) and the test's listener.
            int port = ViewerHost.Site.FreePort(), fastCgiPort = ViewerHost.Site.FreePort(), apiPort = ViewerHost.Site.FreePort();
            Url = "http://127.0.0.1:" + port + "/";
            if (apiUrl == null)
            {
                // HttpListener prefixes must end with a slash; the address written into Web.config
                // below has none.
                Api.Prefixes.Add("http://127.0.0.1:" + apiPort + "/");
                Api.Start();
            }

            var site = Path.Combine(_folder, "belbeVex.Vault");
            var source = Path.Combine(StandIn.Root, "sites", "belbeVex.Vault");
            // Copies every file except those under the site's bin folder, comparing the relative
            // path with "/bin/" and so assuming forward-slash separators; serve.sh is given
            // bin/belbeVex.Vault/Debug as a separate argument.
            foreach (var file in Directory.GetFiles(source, "*", SearchOption.AllDirectories).Where(f => !f.Substring(source.Length).StartsWith("/bin/")))
            {
                var target = site + file.Substring(source.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            var config = XDocument.Load(Path.Combine(site, "Web.config"));
            // Single throws unless exactly one entry has this name, so setup stops here when
            // Web.config does not match.
            config.Descendants("add").Single(e => (string)e.Attribute("name") == "priroro-vault-ConnectionString").SetAttributeValue("connectionString", connectionString);
            // A given apiUrl wins; otherwise the vault calls the listener's port.
            config.Descendants("add").Single(e => (string)e.Attribute("key") == "belbeVex.Vault.ApiUrl").SetAttributeValue("value", apiUrl ?? "http://127.0.0.1:" + apiPort);
            config.Save(Path.Combine(site, "Web.config"));

            // Paths in the command are relative to StandIn.Root, the working directory; the site
            // folder is quoted because the temporary path may contain spaces.
            var start = new ProcessStartInfo("bash", $"build/serve.sh \"{site}\" {port} bin/belbeVex.Vault/Debug")
            {
                WorkingDirectory = StandIn.Root, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            };
            // The FastCGI port reaches serve.sh only through this environment variable.
            start.EnvironmentVariables["FASTCGI_PORT"] = fastCgiPort.ToString();
            _serve = Process.Start(start);
            _serve.OutputDataReceived += (s, e) => { lock (_output) _output.AppendLine(e.Data); };
            _serve.ErrorDataReceived += (s, e) => { lock (_output) _output.AppendLine(e.Data); };
            // Asynchronous reading starts only after both handlers are attached, so no early line
            // is lost.
            _serve.BeginOutputReadLine();
            _serve.BeginErrorReadLine();
            // Polls every 500 ms. A refused connection while the server is still starting comes
            // out of .Result as an AggregateException and is ignored, and a non-OK status simply
            // waits for the next round.
            for (var waited = Stopwatch.StartNew(); ; Thread.Sleep(500))
            {
                try
                {
                    if (Http.GetAsync(Url + "status").Result.StatusCode == HttpStatusCode.OK) break;
                }
                catch (AggregateException) { }
                // Gives up when serve.sh has ended or after 120 s, reporting everything the
                // process printed.
                if (_serve.HasExited || waited.Elapsed > TimeSpan.FromSeconds(120))
                    throw new Exception("The vault did not start:\n" + _output);
            }

            // This needs the running site: it signs in as the super administrator and posts the
            // new customer to master/customers/create.
            var created = Send(HttpMethod.Post, "master/customers/create", LogIn("admin@vault.test"), new JObject { ["customer"] = new JObject { ["id"] = Customer, ["name"] = "Kunde" } });
            if (created.StatusCode != HttpStatusCode.OK) throw new Exception("The customer was not created: " + created.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Each statement opens its own connection; AddWithValue infers the SQL type from the CLR
        /// value (Guid, string, DateTime, bool).
        /// </summary>
        private static void Sql(string connectionString, string sql, params (string Name, object Value)[] parameters)
        {
            using (var connection = new SqlConnection(connectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                connection.Open();
                foreach (var p in parameters) command.Parameters.AddWithValue(p.Name, p.Value);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>The token the vault's sign-in gives the administrator (null when refused).</summary>
        public string LogIn(string username, string password = Password)
        {
            // Sign-in is sent without a token, with the credentials as a JSON body.
            var response = Send(HttpMethod.Post, "login", null, new JObject { ["username"] = username, ["password"] = password });
            // For "token=abc; path=/" the part before ';' is "token=abc" and Substring(6) drops
            // "token=", giving "abc". With no Set-Cookie header the result is null; First throws
            // when cookies are set but none starts with "token=".
            return response.Headers.TryGetValues("Set-Cookie", out var cookies) ? cookies.First(c => c.StartsWith("token=")).Split(';')[0].Substring(6) : null;
        }

        /// <summary>The token of a citizen (CitizenTokenJson) signed in to the customer through the mock ID-porten's assertion.</summary>
        public string CitizenToken()
        {
            // Calls the customer's assertion endpoint directly with the token JSON, skipping the
            // redirect to the mock ID-porten, and expects a 302 before reading the cookie.
            var assertion = Send(HttpMethod.Get, Customer + "/login/assertion?returnUrl=" + Uri.EscapeDataString(Url) + "&tokenJson=" + Uri.EscapeDataString(CitizenTokenJson));
            Assert.Equal(HttpStatusCode.Found, assertion.StatusCode);
            // Unlike LogIn, a missing Set-Cookie header makes GetValues throw instead of returning
            // null.
            return assertion.Headers.GetValues("Set-Cookie").First(c => c.StartsWith("token=")).Split(';')[0].Substring(6);
        }

        /// <summary>A request with the token in both of the vault's cookies, and a JSON body when given.</summary>
        public HttpResponseMessage Send(HttpMethod method, string path, string token = null, JToken body = null, params (string Name, string Value)[] headers)
        {
            var request = new HttpRequestMessage(method, Url + path);
            // The same token goes into both token and admin-token, so one call serves citizens and
            // administrators alike.
            if (token != null) request.Headers.Add("Cookie", "token=" + token + "; admin-token=" + token);
            if (body != null) request.Content = new StringContent(body.ToString(), Encoding.UTF8, "application/json");
            // Extra headers, such as the X-priroro tokens, go on the request rather than on its
            // content.
            foreach (var header in headers) request.Headers.Add(header.Name, header.Value);
            // Blocks on .Result; a failed connection surfaces as an AggregateException.
            return Http.SendAsync(request).Result;
        }

        public void Dispose()
        {
            // Sends SIGTERM to serve.sh through kill, waits for kill itself, then allows serve.sh
            // up to 30 s to end.
            Process.Start("kill", "-TERM " + _serve.Id).WaitForExit();
            _serve.WaitForExit(30000);
            // Closed even when it was never started because an apiUrl was given.
            Api.Close();
            // Removes the copied site and its rewritten Web.config recursively.
            Directory.Delete(_folder, true);
        }
    }
}
