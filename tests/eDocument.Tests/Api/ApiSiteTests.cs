/*
 * Starts the API as a served site and calls it over HTTP: the status route, the SignalR hub used
 * by vapour agents, the token check on the agents' downloads, and the administrator statistics web
 * service. Get asserts the expected status; on a mismatch, the failure message carries the body
 * and the site's output. Each test gets its own database, file folder and site, and Dispose stops
 * the site and deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Xml.Linq;
using eDocument.Tests.SqlServer;
using eDocument.Tests.ViewerHost;
using Newtonsoft.Json.Linq;
using Xunit;

namespace eDocument.Tests.Api
{
    /// <summary>
    /// The REST API as it runs: sites/eDocument.Api with the API's build output, served by build/serve.sh, its start
    /// (Global.asax) on a fresh database of the SQL Server stand-in.
    /// </summary>
    public class ApiSiteTests : IDisposable
    {
        /// <summary>
        /// Ends in a slash so sub-folders can be appended by concatenation.
        /// </summary>
        private readonly string _files = Path.Combine(Path.GetTempPath(), "api-site-" + Guid.NewGuid().ToString("N")) + "/";
        private readonly Site _site;
        private readonly string _connectionString;

        public ApiSiteTests()
        {
            _connectionString = StandIn.CreateDatabase("eDocument.sql", "dal.sql", "procedures/*.sql");
            _site = Site.Api(_connectionString, _files);
        }

        public void Dispose()
        {
            _site.Dispose();
            if (Directory.Exists(_files)) Directory.Delete(_files, true);
        }

        private string Get(string path, HttpStatusCode expected)
        {
            // Blocks on the asynchronous calls, because the test methods are synchronous.
            var response = _site.Http.GetAsync(_site.Url + path).Result;
            var body = response.Content.ReadAsStringAsync().Result;
            Assert.True(expected == response.StatusCode, path + ": " + response.StatusCode + " " + body + "\n" + _site.Output);
            return body;
        }

        [Fact]
        public void The_api_starts_and_answers_its_status_and_a_vapour_agents_ping_and_refuses_an_agent_without_its_token()
        {
            // The start made the API's folders and the status route reads the database.
            Assert.Equal("OK", (string)JObject.Parse(Get("status", HttpStatusCode.OK))["db"]);
            Assert.True(Directory.Exists(_files + "AttachmentRepository"));

            // An agent's hub connection (the SignalR long polling protocol) is alive for the ping; an unknown one is not.
            var negotiate = JObject.Parse(Get("signalr/negotiate?clientProtocol=1.5&connectionData=" + Uri.EscapeDataString("[{\"name\":\"vapourhub\"}]"), HttpStatusCode.OK));
            var connectionId = (string)negotiate["ConnectionId"];
            Get("signalr/connect?transport=longPolling&clientProtocol=1.5&connectionToken=" + Uri.EscapeDataString((string)negotiate["ConnectionToken"])
                + "&connectionData=" + Uri.EscapeDataString("[{\"name\":\"vapourhub\"}]"), HttpStatusCode.OK);
            // The connection just opened answers 200; a random id answers 404.
            Get("vapour/ping?connectionId=" + connectionId, HttpStatusCode.OK);
            Get("vapour/ping?connectionId=" + Guid.NewGuid(), HttpStatusCode.NotFound);

            // The agent's downloads need its token: none, or one of no client, is refused.
            var download = _site.Url + "vapour/download/json?pendingProcessId=" + Guid.NewGuid();
            // A request with no token header at all gets 401.
            Assert.Equal(HttpStatusCode.Unauthorized, _site.Http.PostAsync(download, new StringContent("")).Result.StatusCode);
            var request = new HttpRequestMessage(HttpMethod.Post, download) { Content = new StringContent("") };
            // A well-formed token that belongs to no client is refused the same way.
            request.Headers.Add("X-priroro-apiToken", Guid.NewGuid().ToString());
            Assert.Equal(HttpStatusCode.Unauthorized, _site.Http.SendAsync(request).Result.StatusCode);
        }

        [Fact]
        public void The_statistics_count_a_customers_submitted_executed_and_aborted_instances_and_refuse_a_wrong_password()
        {
            // Adds the customer whose username and password the statistics service checks.
            var customer = ServerSite.ServerSite.AddCustomer(_connectionString, "statistikk", "Statistikken", "hemmelig");
            Guid template = Guid.NewGuid(), version = Guid.NewGuid(), executed = Guid.NewGuid(), aborted = Guid.NewGuid();
            using (var db = new eDocument.Model.DefaultDbFactory(_connectionString).CreateDbContext())
            {
                db.Templates.Add(new eDocument.Model.Template { Id = template, Name = "Søknad", FormId = "SOKNAD", CustomerId = customer, CreatedOn = DateTime.Now });
                db.TemplateVersions.Add(new eDocument.Model.TemplateVersion { Id = version, TemplateId = template, CreatedOn = DateTime.Now, Version = 1 });
                // Both instances are submitted now under the same template version, so that
                // template's row counts two submitted.
                foreach (var id in new[] { executed, aborted })
                    db.Instances.Add(new eDocument.Model.Instance { Id = id, TemplateVersionId = version, CustomerId = customer, RefId = id.ToString("N").Substring(0, 6), IsSubmitted = true, CreatedOn = DateTime.Now, SubmittedOn = DateTime.Now });
                // One instance executed and the other aborted gives an executed count of one and
                // an aborted count of one.
                db.ExecutedProcess.Add(new eDocument.Model.ExecutedProcess { Id = Guid.NewGuid(), InstanceId = executed, ProcessId = Guid.NewGuid(), InvokerCustomerId = customer, ProcessOwnerCustomerId = customer,
                    StartedOn = DateTime.Now, EndedOn = DateTime.Now, ResponseItemLoadingStartedOn = DateTime.Now, ResponseItemLoadingEndedOn = DateTime.Now, ActionExecutionStartedOn = DateTime.Now, ActionExecutionEndedOn = DateTime.Now });
                db.AbortedProcesses.Add(new eDocument.Model.AbortedProcess { Id = Guid.NewGuid(), InstanceId = aborted, ProcessId = Guid.NewGuid(), InvokerCustomerId = customer, CustomerId = customer, AbortedOn = DateTime.Now });
                db.SaveChanges();
            }
            var service = new global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService { Url = _site.Url + "Services/AdministratorService.asmx" };
            // The two calls differ only in the password. The window runs from yesterday to
            // tomorrow, so instances created now fall inside it.
            Func<string, global::eDocument.Server.Administrator.eDocument.Server.Services.GetStatInstanceCountResponse> count = password => service.GetStatInstanceCount(
                new global::eDocument.Server.Administrator.eDocument.Server.Services.GetStatInstanceCountRequest
                {
                    Credentials = new global::eDocument.Server.Administrator.eDocument.Server.Services.Credentials { Username = "statistikk", Password = password },
                    FilterCriteria = new global::eDocument.Server.Administrator.eDocument.Server.Services.FilterCriteria { StartDate = DateTime.Today.AddDays(-1), EndDate = DateTime.Today.AddDays(1) }
                });

            var counted = count("hemmelig");
            Assert.True(counted.IsSuccess, counted.Message + "\n" + _site.Output);
            var row = counted.SubmittedCountPerTemplate.Single();
            // One row for the template, keyed by its form id: form id, 2 submitted, 1 executed, 1
            // aborted.
            Assert.Equal(("SOKNAD", 2, 1, 1), (row.TemplateFormID, row.SubmittedCount, row.ExecutedCount, row.AbortedCount));
            // A wrong password yields a response with IsSuccess false rather than an exception.
            Assert.False(count("feil").IsSuccess);

            // A period without an end date lists and counts the instances up to now.
            var noEnd = new global::eDocument.Server.Administrator.eDocument.Server.Services.FilterCriteria { StartDate = DateTime.Today.AddDays(-1) };
            var credentials = new global::eDocument.Server.Administrator.eDocument.Server.Services.Credentials { Username = "statistikk", Password = "hemmelig" };
            // Without an end date, both submitted instances still count.
            Assert.Equal(2, service.GetStatInstanceCount(new global::eDocument.Server.Administrator.eDocument.Server.Services.GetStatInstanceCountRequest { Credentials = credentials, FilterCriteria = noEnd }).SubmittedCountPerTemplate.Single().SubmittedCount);
            var listed = service.GetStatInstances(new global::eDocument.Server.Administrator.eDocument.Server.Services.GetStatInstancesRequest { Credentials = credentials, FilterCriteria = noEnd });
            Assert.True(listed.IsSuccess, listed.Message);
            // The listing holds both submitted instances, the executed one and the aborted one.
            Assert.Equal(2, listed.SubmittedInstance.Length);
        }
    }
}
