/*
 * Drives the API's difiSign routes in memory. WebApiConfig registers them on an HttpConfiguration,
 * and an HttpClient sends requests straight to an HttpServer, with no network involved.
 * SignJobRoundTrip runs through ConfiguredDomain.Run with the file that Config writes, so
 * application settings and the connection string lead to this test's folder and database. Its
 * findings are recorded with ConfiguredDomain.Set, and the test reads them back in the order the
 * keys are given to Run. The round trip creates, reads, completes and fails sign jobs, saves the
 * signed PDF and reads the signer info.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using eDocument.Api;
using eDocument.Model;
using eDocument.Server.BLL;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Tests.CoreWeb;
using eDocument.Tests.SqlServer;
using Newtonsoft.Json;
using Xunit;

namespace eDocument.Tests.Api
{
    /// <summary>
    /// The API's side of the portal signing as 007's PortalSignAction and SignPoller call it (difiSign/…),
    /// through the API's own Web API configuration, on a database made from db/ through the SQL Server
    /// stand-in, with the API's connection string in the configuration.
    /// </summary>
    public class DifiSignTests
    {
        private readonly string _connectionString = StandIn.CreateDatabase("eDocument.sql", "dal.sql", "procedures/*.sql");

        private readonly string _folder = Path.Combine(Path.GetTempPath(), "difisign-" + Guid.NewGuid().ToString("N")) + "/";

        private string Config()
        {
            // The configuration file sits beside the folder and is named after it with .config.
            var path = _folder.TrimEnd('/') + ".config";
            // The base folder and the model-key path point into the test's own folder; the new
            // database goes in under eDocumentConnectionString.
            File.WriteAllText(path, "<configuration><appSettings><add key='eDocument.Server.BaseFolder' value='" + _folder + "'/><add key='eDocument.Api.ModelKeyPath' value='" + _folder + "modelkey.xml'/></appSettings><connectionStrings><add name='eDocumentConnectionString' providerName='System.Data.SqlClient' connectionString='" + _connectionString + "'/></connectionStrings></configuration>");
            return path;
        }

        private static string Send(HttpClient client, HttpMethod method, string path, object body = null)
        {
            var request = new HttpRequestMessage(method, "http://api.test/" + path);
            if (body != null) request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            var response = client.SendAsync(request).Result;
            // Any non-success status fails here, so callers only ever get the bodies of successful
            // responses.
            response.EnsureSuccessStatusCode();
            return response.Content?.ReadAsStringAsync().Result;
        }

        private const string Xades = "<ltv:Description xmlns:ltv='urn:ltv' xmlns:xades='urn:xades'><ltv:SignerDisplayName>Kari Nordmann</ltv:SignerDisplayName><xades:SigningTime>2026-12-01T10:00:00</xades:SigningTime></ltv:Description>";

        private static void SignJobRoundTrip()
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            using (var client = new HttpClient(new HttpServer(config)))
            {
                var job = new DifiSignJob { Id = Guid.NewGuid(), RefId = "AB12-34", InstanceId = Guid.NewGuid(), CancelReference = "http://portal.test/cancel/1", JobCreatedDate = DateTime.Now };
                // The first post records the job as not yet completed.
                Send(client, HttpMethod.Post, "difiSign/createSignJob", job);
                var created = JsonConvert.DeserializeObject<DifiSignJob>(Send(client, HttpMethod.Get, "difiSign/getSignJobStatus/AB12-34"));
                job.IsCompleted = true;
                // Posting the same job again updates it rather than adding a new one: three posts
                // leave two jobs in the end.
                Send(client, HttpMethod.Post, "difiSign/createSignJob", job);
                var completed = JsonConvert.DeserializeObject<DifiSignJob>(Send(client, HttpMethod.Get, "difiSign/getSignJobStatus/AB12-34"));
                ConfiguredDomain.Set("created", created.Id == job.Id && created.InstanceId == job.InstanceId && !created.IsCompleted);
                ConfiguredDomain.Set("completed", completed.Id == job.Id && completed.IsCompleted && !completed.IsError);
                // An unknown reference still answers with success, and its body deserializes to
                // null.
                ConfiguredDomain.Set("unknown", Send(client, HttpMethod.Get, "difiSign/getSignJobStatus/XX99-99"));
                // The signed PDF travels as base64 together with the ids of its job and its
                // instance.
                Send(client, HttpMethod.Post, "difiSign/savePDF", new { stream = Convert.ToBase64String(Encoding.ASCII.GetBytes("%PDF signert")), signJobId = job.Id, instanceId = job.InstanceId });
                // The instance's PDF response item hands on the signed PDF; AttachmentResponseItems find it under the job's id.
                var attachments = new AttachmentRepository();
                var model = new eDocument.Core.Model.CoreModel { eDocumentInstanceID = job.InstanceId, AttachmentRepository = attachments };
                var pdf = new eDocument.Core.Actions.PdfResponseItem();
                // The core model is built for the signed instance, so the loaded response item
                // finds that instance's signed PDF.
                pdf.Load(new eDocument.Core.Actions.ActionContext(model, new eDocument.DOM.priroRo(), new Customer(), true, null, null, "test"));
                ConfiguredDomain.Set("pades", Encoding.ASCII.GetString(pdf.GetData(null)));
                ConfiguredDomain.Set("bySignJob", Encoding.ASCII.GetString(attachments.GetBinary(job.InstanceId, job.Id.ToString())));

                // Completed with an error, yet still carrying one signer's XAdES description.
                var failed = new DifiSignJob { Id = Guid.NewGuid(), RefId = "CD34-56", InstanceId = Guid.NewGuid(), JobCreatedDate = DateTime.Now, IsCompleted = true, IsError = true, XadesInfo = new[] { Xades } };
                Send(client, HttpMethod.Post, "difiSign/createSignJob", failed);
                var helper = new DifiSignHelper(eDocument.Server.Common.ConfigurationSettings.Instance, new DefaultDbFactory(), new System.IO.Abstractions.FileSystem());
                // Each signer is rendered as its caption followed by IsSigned; the one signer in
                // the failed job's description still shows as signed.
                ConfiguredDomain.Set("signers", string.Join(";", helper.GetSignerInfo(failed.InstanceId).ConvertAll(x => x.SignCaption + " " + x.IsSigned)));
                // Counts every job in the new database: the first job, posted twice, and the
                // failed one.
                using (var db = new PriroroContext())
                    ConfiguredDomain.Set("jobs", db.DifiSignJobs.Count());
            }
        }

        [Fact]
        public void A_sign_job_recorded_by_the_portal_action_is_read_back_by_its_reference_and_finished_by_the_poller()
        {
            var results = ConfiguredDomain.Run(Config(), null, SignJobRoundTrip, null, "created", "completed", "unknown", "pades", "bySignJob", "signers", "jobs");

            // Results come back in the order of the keys passed to Run.
            Assert.Equal(true, results[0]);
            Assert.Equal(true, results[1]);
            // PortalSignAction reads this as "SignJobFailed: could not be found".
            Assert.Null(JsonConvert.DeserializeObject<DifiSignJob>((string)results[2]));
            Assert.Equal("%PDF signert", results[3]);
            Assert.Equal("%PDF signert", results[4]);
            // The poller's failed job: what the signers signed is kept for the signer info.
            Assert.Equal("Kari Nordmann True", results[5]);
            Assert.Equal(2, results[6]);
        }
    }
}
