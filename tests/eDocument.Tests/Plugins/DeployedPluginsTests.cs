/*
 * Runs the plug-ins as deployed: the server site, the viewer site and the API start from their
 * build folders, and the Designer's folder is scanned for custom fields. The first test builds a
 * form whose prefill asks a local listener, answering as the KulturNav registry, for subtypes. It
 * publishes the form through host commands to the server site, then opens it in the viewer site,
 * which is configured to use that server and that listener. The second test starts the API on a
 * fresh database and checks its log for the plug-ins' registrations.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using ConsoleKulturNav;
using eDocument.Controls;
using eDocument.Core.Fluent;
using eDocument.DOM;
using eDocument.Tests.SqlServer;
using eDocument.Tests.ViewerHost;
using Xunit;
using Assert = Xunit.Assert;
using Path = System.IO.Path;

namespace eDocument.Tests.Plugins
{
    /// <summary>The plug-ins as a deployment places them: in the sites' bin/ and the Designer's folder.</summary>
    public class DeployedPluginsTests
    {
        // The server site's start registers the plug-ins' action; a form with a KulturNav prefill, published through the
        // cmdlets typed into the host, opens in the viewer's site with its list filled by the registry (a local listener).
        [Fact]
        public void A_published_KulturNav_form_opens_in_the_viewer_with_the_registry_list()
        {
            // A fresh temp folder per run holds the form file that the host commands read. It is
            // deleted in finally.
            var data = Path.Combine(Path.GetTempPath(), "plugins-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(data);
            var registry = new HttpListener();
            int registryPort = Site.FreePort();
            registry.Prefixes.Add("http://127.0.0.1:" + registryPort + "/api/");
            registry.Start();
            var asked = new List<string>();
            // Answers every request with the same two narrower concepts until Close makes
            // GetContext throw, which ends the loop.
            Task.Run(() =>
            {
                while (true)
                {
                    HttpListenerContext ctx;
                    try { ctx = registry.GetContext(); }
                    catch (Exception) { return; }
                    // The list is shared with the test thread, so every access takes its lock.
                    lock (asked) asked.Add(ctx.Request.Url.AbsolutePath);
                    byte[] answer = Encoding.UTF8.GetBytes("{\"properties\":{\"concept.narrower\":[" +
                        "{\"value\":\"a1\",\"displayValue\":{\"no\":\"Bru\"}},{\"value\":\"a2\",\"displayValue\":{\"no\":\"Tunnel\"}}]}}");
                    ctx.Response.ContentType = "application/json";
                    ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                    ctx.Response.Close();
                }
            });
            try
            {
                using (var server = new eDocument.Tests.ServerSite.ServerSite())
                {
                    server.AddCustomer("kommune", "Kommunen", "hemmelig");
                    priroRo form;
                    TextBox type;
                    DropDownList subtypes;
                    PrefillUnderliggendeObjektType prefill;
                    // The builder hands back the form and its three fields through out parameters,
                    // in page order: text box, prefill, drop-down.
                    new FormBuilder().Form(out form).Page().Field(out type).Field(out prefill).Field(out subtypes);
                    // This default is the prefill's input, so the viewer's request to the registry
                    // goes to /api/c0ffee.
                    type.DefaultValue = "c0ffee";
                    Prefill.Using(prefill).Input(type).Output(PrefillUnderliggendeObjektType.Output.UnderliggendeObjektType, subtypes);
                    File.WriteAllBytes(Path.Combine(data, "kulturminne.priroro"), form.BinarySerialize());

                    // Add-Server logs the host in to the server site with the customer made above,
                    // and Add-Form then publishes the file from the data folder.
                    var typed = eDocument.Tests.Commands.HostTests.Type(data, "Add-Server lokal " + server.Url + " kommune hemmelig", "Add-Form kulturminne.priroro");
                    Assert.Contains("Added form kulturminne with initial version.", typed.Output);

                    // The viewer's Web.config is edited before the site starts: its server login
                    // points at the server site, and an app setting gives the registry's URL.
                    using (var viewer = new Site("eDocument.Viewer", "bin/eDocument.Viewer/Debug", null, config =>
                    {
                        var login = config.Descendants("server").Single();
                        login.SetAttributeValue("url", server.Url);
                        login.SetAttributeValue("password", "hemmelig");
                        config.Root.Add(new XElement("appSettings", new XElement("add",
                            new XAttribute("key", "eDocument.KulturNav.Url"), new XAttribute("value", "http://127.0.0.1:" + registryPort + "/api/"))));
                    }, "Web.config"))
                    {
                        string page = viewer.Get("Default.aspx?ShortName=kulturminne", out HttpStatusCode status);

                        Assert.Equal(HttpStatusCode.OK, status);
                        Assert.Contains("<option value=\"a1\">Bru</option>", page);
                        Assert.Contains("<option value=\"a2\">Tunnel</option>", page);
                        // Shows that the options came from the registry, which was asked with the
                        // text box's default.
                        lock (asked) Assert.Contains("/api/c0ffee", asked);
                    }
                    // Checked after the viewer is disposed. The server's output shows that its
                    // start registered the Fotoware action.
                    Assert.Contains("Created ActionType: eDocument.Fotoware.FotowareAction", server.Output);
                }
            }
            finally
            {
                registry.Close();
                Directory.Delete(data, true);
            }
        }

        // The API's start registers the plug-ins' action types; the Designer's field scan of its folder finds their fields.
        [Fact]
        public void The_API_start_and_the_Designer_folder_find_the_plugins()
        {
            // A unique folder, passed to the API site along with the new database.
            var files = Path.Combine(Path.GetTempPath(), "plugins-api-" + Guid.NewGuid().ToString("N")) + "/";
            using (var api = Site.Api(StandIn.CreateDatabase("eDocument.sql", "dal.sql", "procedures/*.sql"), files))
            {
                api.Get("status", out HttpStatusCode status);
                Assert.Equal(HttpStatusCode.OK, status);
                Assert.Contains("Created ActionType: eDocument.Fotoware.FotowareAction", api.Output);
                Assert.Contains("Created new ResponseItemType eDocument.Examples.Actions.CsvResponseItem", api.Output);
            }

            var fields = new List<Type>();
            // The type and error callbacks do nothing, because only the collected types are
            // checked. Files that fail to load are ignored.
            BinaryDeserializer.FindCustomFieldsInDirectory(Path.Combine(StandIn.Root, "bin", "eDocument.Designer", "Debug"),
                (type, attribute) => { }, fields, (file, exception) => { });
            Assert.Contains(typeof(PrefillFormal), fields);
            Assert.Contains(typeof(skjema.fs.FsProgramKodeNavnPrefill), fields);
            Assert.Contains(typeof(Zenvolin.Map.MapField), fields);
        }
    }
}
