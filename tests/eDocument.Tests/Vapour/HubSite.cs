using System;
using System.Configuration;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using eDocument.Model;
using eDocument.Server.Hubs;
using eDocument.Tests.SqlServer;
using eDocument.Tests.ViewerHost;
using Microsoft.Owin;
using Owin;

namespace eDocument.Tests.Vapour
{
    /// <summary>
    /// The hub side of the agent's tests, started in a site of its own: the server's VapourHub at /signalr (the SignalR
    /// stand-in of stubs/), on the model's database. /deliver hands a delivery to a connected agent as the server's
    /// processing does (VapourHub.NotifyClientOfDelivery); the API's Vapour calls (/vapour/...) are written to
    /// App_Data/api.log and answered with 200.
    /// </summary>
    public static class HubStartup
    {
        public static void Configuration(IAppBuilder app)
        {
            VapourHub.SetDbFactory(new DefaultDbFactory(ConfigurationManager.ConnectionStrings["eDocumentConnectionString"].ConnectionString));
            app.Map("/signalr", signalr => signalr.RunSignalR());
            app.Map("/deliver", deliver => deliver.Run(context =>
            {
                var query = context.Request.Query;
                new VapourHub().NotifyClientOfDelivery(new Guid(query["deliveryId"]), query["connectionId"], 0);
                return context.Response.WriteAsync("delivered");
            }));
            app.Map("/vapour", vapour => vapour.Run(context =>
            {
                var body = new StreamReader(context.Request.Body).ReadToEnd();
                var log = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/api.log");
                lock (typeof(HubStartup))
                    File.AppendAllText(log, context.Request.Method + " " + context.Request.Uri.PathAndQuery + " " + body.Replace("\n", " ") + "\n");
                return context.Response.WriteAsync("");
            }));
        }
    }

    /// <summary>
    /// The hub's site on a fresh database holding one Vapour client (its token ApiToken), and a listener in place of the
    /// key vault (Vault) that the agent downloads its bundles from.
    /// </summary>
    public sealed class HubSite : IDisposable
    {
        public readonly string ApiToken = Guid.NewGuid().ToString();
        public readonly Guid ClientId = Guid.NewGuid();
        public readonly string ConnectionString = StandIn.CreateDatabase("eDocument.sql", "dal.sql", "procedures/*.sql");
        public readonly HttpListener Vault = new HttpListener();
        public readonly string VaultUrl = "http://127.0.0.1:" + Site.FreePort() + "/";
        public readonly Site Site;

        public HubSite()
        {
            using (var db = new PriroroContext(ConnectionString))
            {
                var customerId = Guid.NewGuid();
                db.Customers.Add(new Customer { Id = customerId, Username = "kommune", Name = "Kommunen", CreatedOn = DateTime.Now });
                db.VapourClients.Add(new VapourClient { Id = ClientId, Name = "Mottak", CustomerId = customerId, Token = ApiToken, VaultVapourClientId = Guid.NewGuid() });
                db.SaveChanges();
            }
            Vault.Prefixes.Add(VaultUrl);
            Vault.Start();
            Site = new Site("eDocument.Api.Hub", "bin/eDocument.Tests/Debug", folder =>
            {
                Directory.CreateDirectory(Path.Combine(folder, "App_Data"));
                File.WriteAllText(Path.Combine(folder, "Web.config"), $@"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <connectionStrings>
    <add name=""eDocumentConnectionString"" connectionString=""{ConnectionString}"" providerName=""System.Data.SqlClient"" />
  </connectionStrings>
  <appSettings>
    <add key=""owin:AppStartup"" value=""eDocument.Tests.Vapour.HubStartup"" />
    <!-- Read when this assembly loads (Admin.AdminTestSetup). -->
    <add key=""eDocument.Server.Url"" value=""http://127.0.0.1:1/"" />
  </appSettings>
  <system.web>
    <compilation debug=""true"" targetFramework=""4.5"" />
    <customErrors mode=""Off"" />
    <httpModules>
      <add name=""OwinHttpModule"" type=""Microsoft.Owin.Host.SystemWeb.OwinHttpModule, Microsoft.Owin.Host.SystemWeb"" />
    </httpModules>
  </system.web>
</configuration>");
            }, null, "signalr/ping");
        }

        /// <summary>The connection the hub recorded for the client, once there is one (null after the timeout).</summary>
        public VapourClient WaitForConnection(TimeSpan timeout)
        {
            for (var end = DateTime.UtcNow + timeout; DateTime.UtcNow < end; Thread.Sleep(500))
                using (var db = new PriroroContext(ConnectionString))
                {
                    var client = db.VapourClients.AsNoTracking().Single(c => c.Id == ClientId);
                    if (client.ConnectionId != null) return client;
                }
            return null;
        }

        /// <summary>What the agent asked the API, one call a line.</summary>
        public string ApiLog => File.Exists(Path.Combine(Site.Folder, "App_Data", "api.log")) ? File.ReadAllText(Path.Combine(Site.Folder, "App_Data", "api.log")) : "";

        public void Dispose()
        {
            Site.Dispose();
            Vault.Close();
        }
    }
}
