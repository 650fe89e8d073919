using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using eDocument.Tests.SqlServer;
using Newtonsoft.Json.Linq;
using Xunit;

namespace eDocument.Tests.ViewerHost
{
    /// <summary>
    /// The viewer's host and the REST API as they run together (sites/eDocument.Viewer.Host and sites/eDocument.Api,
    /// the API on a fresh database of the SQL Server stand-in): the host on a port of the test in place of the
    /// README's 8087, which the API's allowed origins name.
    /// </summary>
    public class ViewerHostApiTests : IDisposable
    {
        private readonly string _files = Path.Combine(Path.GetTempPath(), "host-api-" + Guid.NewGuid().ToString("N")) + "/";
        private readonly string _origin;
        private readonly Site _api;
        private readonly Site _host;

        public ViewerHostApiTests()
        {
            var port = Site.FreePort();
            _origin = "http://127.0.0.1:" + port;
            var connectionString = StandIn.CreateDatabase("eDocument.sql", "dal.sql", "procedures/*.sql");
            _api = Site.Api(connectionString, _files, config =>
            {
                XElement Setting(string key) => config.Descendants("add").Single(e => (string)e.Attribute("key") == key);
                var origins = ((string)Setting("eDocument.Api.CorsOrigins").Attribute("value")).Split(',');
                Setting("eDocument.Api.CorsOrigins").SetAttributeValue("value", string.Join(",", origins.Select(o => o == "http://127.0.0.1:8087" ? _origin : o)));
            });
            _host = new Site("eDocument.Viewer.Host", "bin/eDocument.Viewer.Host/Debug", null,
                config => config.Descendants("add").Single(e => (string)e.Attribute("key") == "eDocument.Api.Url").SetAttributeValue("value", _api.Url), "status", port);
        }

        public void Dispose()
        {
            _host.Dispose();
            _api.Dispose();
            if (Directory.Exists(_files)) Directory.Delete(_files, true);
        }

        // The browser viewer of the host's page calls the API the page names, from the host's origin: the API lets it
        // (the preflight and the call itself carry the origin back).
        [Fact]
        public void The_viewers_page_names_the_served_api_which_answers_calls_from_the_pages_origin()
        {
            var apiUrl = Regex.Match(_host.Get("kommune/soknad", out _), "apiUrl: \"([^\"]*)\"").Groups[1].Value;

            var preflight = new HttpRequestMessage(HttpMethod.Options, apiUrl + "status");
            preflight.Headers.Add("Origin", _origin);
            preflight.Headers.Add("Access-Control-Request-Method", "GET");
            var allowed = _api.Http.SendAsync(preflight).Result;
            Assert.Equal(new[] { _origin }, allowed.Headers.TryGetValues("Access-Control-Allow-Origin", out var preflightOrigins) ? preflightOrigins : new string[0]);

            var call = new HttpRequestMessage(HttpMethod.Get, apiUrl + "status");
            call.Headers.Add("Origin", _origin);
            var status = _api.Http.SendAsync(call).Result;
            Assert.Equal(HttpStatusCode.OK, status.StatusCode);
            Assert.Equal(new[] { _origin }, status.Headers.GetValues("Access-Control-Allow-Origin"));
            Assert.Equal("OK", (string)JObject.Parse(status.Content.ReadAsStringAsync().Result)["db"]);
        }
    }
}
