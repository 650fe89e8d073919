using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using eDocument.Tests.SqlServer;

namespace eDocument.Tests.ViewerHost
{
    /// <summary>
    /// A web app as it runs: a copy of a site folder (sites/&lt;name&gt;, or one the test writes) served with its build
    /// output by build/serve.sh (nginx and fastcgi-mono-server4) on free ports of 127.0.0.1, its Web.config changed by
    /// the test first, on the given port or a free one. Ready once the given path answers.
    /// </summary>
    public sealed class Site : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "site-" + Guid.NewGuid().ToString("N"));
        private readonly Process _serve;
        private readonly StringBuilder _output = new StringBuilder();
        public readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(120) };
        public readonly string Url;
        public readonly string Folder;

        public Site(string name, string buildOutput, Action<string> write, Action<XDocument> configure, string readyPath, int port = 0)
        {
            int fastCgiPort = FreePort();
            if (port == 0) port = FreePort();
            Url = "http://127.0.0.1:" + port + "/";
            Folder = Path.Combine(_folder, name);
            var source = Path.Combine(StandIn.Root, "sites", name);
            Directory.CreateDirectory(Folder);
            if (Directory.Exists(source))
                foreach (var file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
                {
                    if (file.Substring(source.Length).StartsWith("/bin/")) continue;
                    var target = Folder + file.Substring(source.Length);
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(file, target);
                }
            write?.Invoke(Folder);
            var configFile = Path.Combine(Folder, "Web.config");
            var config = XDocument.Load(configFile);
            configure?.Invoke(config);
            config.Save(configFile);

            var start = new ProcessStartInfo("bash", $"build/serve.sh \"{Folder}\" {port} \"{buildOutput}\"")
            {
                WorkingDirectory = StandIn.Root, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            };
            start.EnvironmentVariables["FASTCGI_PORT"] = fastCgiPort.ToString();
            _serve = Process.Start(start);
            _serve.OutputDataReceived += (s, e) => { lock (_output) _output.AppendLine(e.Data); };
            _serve.ErrorDataReceived += (s, e) => { lock (_output) _output.AppendLine(e.Data); };
            _serve.BeginOutputReadLine();
            _serve.BeginErrorReadLine();
            for (var waited = Stopwatch.StartNew(); ; Thread.Sleep(500))
            {
                try
                {
                    if (Http.GetAsync(Url + readyPath).Result.StatusCode != HttpStatusCode.BadGateway) break;
                }
                catch (AggregateException) { }
                if (_serve.HasExited || waited.Elapsed > TimeSpan.FromSeconds(120))
                    throw new Exception(name + " did not start:\n" + Output);
            }
        }

        public string Output
        {
            get { lock (_output) return _output.ToString(); }
        }

        /// <summary>
        /// The API's site on the given database, its files below the given folder; configure changes the rest. The PDF
        /// generators' fonts (FormEngineTests.UseFontFolder) are made first, for the served site too.
        /// </summary>
        public static Site Api(string connectionString, string files, Action<XDocument> configure = null)
        {
            Core.FormEngineTests.UseFontFolder();
            return new Site("eDocument.Api", "bin/eDocument.Api/Debug", null, config =>
            {
                XElement Setting(string key) => config.Descendants("add").Single(e => (string)e.Attribute("key") == key);
                config.Descendants("add").Single(e => (string)e.Attribute("name") == "eDocumentConnectionString").SetAttributeValue("connectionString", connectionString);
                Setting("eDocument.Server.BaseFolder").SetAttributeValue("value", files);
                Setting("eDocument.Api.ModelKeyPath").SetAttributeValue("value", files + "modelkey.xml");
                configure?.Invoke(config);
            }, "status");
        }

        private static readonly HashSet<int> GivenPorts = new HashSet<int>();

        /// <summary>A port free on 127.0.0.1 that this process has not been given before (the system may hand out a just-closed port again).</summary>
        public static int FreePort()
        {
            lock (GivenPorts)
                for (;;)
                {
                    var listener = new TcpListener(IPAddress.Loopback, 0);
                    listener.Start();
                    var port = ((IPEndPoint)listener.LocalEndpoint).Port;
                    listener.Stop();
                    if (GivenPorts.Add(port)) return port;
                }
        }

        public string Get(string path, out HttpStatusCode status)
        {
            var response = Http.GetAsync(Url + path).Result;
            status = response.StatusCode;
            return response.Content.ReadAsStringAsync().Result;
        }

        public void Dispose()
        {
            Process.Start("kill", "-TERM " + _serve.Id).WaitForExit();
            _serve.WaitForExit(30000);
            Directory.Delete(_folder, true);
        }
    }

    /// <summary>
    /// The viewer's site (sites/eDocument.Viewer) on the served server site (see ServerSite), signed in there as the
    /// customer "kommune" (its FS on a free port), with the FS plug-in in both sites and the server's zip codes filled from
    /// the shipped register (db/Postnummerregister-ansi.txt) before the viewer starts.
    /// </summary>
    public sealed class ViewerSite : IDisposable
    {
        private static readonly string FsPlugin = typeof(skjema.fs.FsStudentInfoPrefill).Assembly.Location;
        public readonly ServerSite.ServerSite Server = new ServerSite.ServerSite(new[] { FsPlugin });
        public readonly Site Site;
        /// <summary>The port of the customer's FS (its fs.baseUri) on this machine.</summary>
        public readonly int FsPort = Site.FreePort();

        public ViewerSite()
        {
            var customer = Server.AddCustomer("kommune", "Kommunen", "hemmelig");
            Server.Scalar("UPDATE [dbo].[Consumer] SET [JsonProperties] = @json WHERE [ConsumerID] = @id", ("@id", customer),
                ("@json", "{\"fs\":{\"baseUri\":\"http://127.0.0.1:" + FsPort + "/\",\"username\":\"fs\",\"password\":\"fs\"}}"));
            // As the Administrator's "Update Zip Codes" does (the sites keep the zip codes they have read for a while).
            new eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService { Url = Server.Url + "Services/AdministratorService.asmx" }.UpdateZipCodes(customer);
            Site = new Site("eDocument.Viewer", "bin/eDocument.Viewer/Debug", folder =>
            {
                Directory.CreateDirectory(Path.Combine(folder, "bin"));
                File.Copy(FsPlugin, Path.Combine(folder, "bin", Path.GetFileName(FsPlugin)));
            }, config =>
            {
                var server = config.Root.Element("eDocument").Element("server");
                server.SetAttributeValue("url", Server.Url);
                server.SetAttributeValue("password", "hemmelig");
            }, "Default.aspx");
        }

        /// <summary>Publishes the form as the cmdlets' Add-Form does (CommandService's EnsureForm); gives its template's id.</summary>
        public Guid Publish(string formId, eDocument.DOM.priroRo form)
        {
            var service = new eDocument.Commands.CommandService.CommandService { Url = Server.Url + "Services/CommandService.asmx" };
            var response = service.EnsureForm(new eDocument.Commands.CommandService.EnsureTemplateRequest
            {
                Credentials = new eDocument.Commands.CommandService.Credentials { Username = "kommune", Password = "hemmelig" }, FormId = formId, Form = form.BinarySerialize()
            });
            if (!response.IsSuccess) throw new Exception(response.Message + "\n" + Server.Output);
            return (Guid)Server.Scalar("SELECT [eDocumentTemplateID] FROM [dbo].[eDocumentTemplate] WHERE [FormID] = @id", ("@id", formId));
        }

        public void Dispose()
        {
            Site.Dispose();
            Server.Dispose();
        }
    }

    /// <summary>The viewer's host (sites/eDocument.Viewer.Host), its API address set to a fixed test value.</summary>
    public sealed class ViewerHostSite : IDisposable
    {
        public const string ApiUrl = "http://127.0.0.1:1/api";
        public readonly Site Site = new Site("eDocument.Viewer.Host", "bin/eDocument.Viewer.Host/Debug", null,
            config => config.Descendants("add").Single(e => (string)e.Attribute("key") == "eDocument.Api.Url").SetAttributeValue("value", ApiUrl), "status");

        public void Dispose()
        {
            Site.Dispose();
        }
    }
}
