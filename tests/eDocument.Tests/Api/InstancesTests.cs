/*
 * Runs the API site against its own database and a local HTTP listener that plays the signing
 * service, then drives instance routes over HTTP. InstancesSite builds everything once per test
 * class: the database rows and form files, a bearer token signed with the key from the site's
 * Web.config, the listener thread, a self-signed certificate in the machine store, and the site
 * itself, with configuration pointing at the listener and the certificate. InstancesTests sends
 * requests through Send and New and checks status codes, answer bodies and database rows. The
 * listener thread writes SignJob and Confirmed, and the signing test reads them after its submits
 * return.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using eDocument.Controls;
using eDocument.Core.Fluent;
using eDocument.Core.Web;
using eDocument.DOM;
using eDocument.Model;
using eDocument.Tests.SqlServer;
using eDocument.Tests.ViewerHost;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;
using Newtonsoft.Json.Linq;
using Xunit;
using TextBox = eDocument.Controls.TextBox;
using Path = System.IO.Path;
using Assert = Xunit.Assert;

namespace eDocument.Tests.Api
{
    /// <summary>
    /// The served API (sites/eDocument.Api) on a fresh database holding a customer and its published forms: F1 (a name),
    /// C1 (a calculation, which the prefill run asks the licence for) and S1 (a signer's national identity number). The
    /// signing service (the setting Digipost.Signature.Api.Url) is a listener here, the signing certificate a
    /// self-signed one in the machine's store while the site runs.
    /// </summary>
    public sealed class InstancesSite : IDisposable
    {
        /// <summary>
        /// Used both as the API user's number and as the value of S1's signer field, so the signing
        /// job's signer can be compared with it.
        /// </summary>
        public const string Ssn = "01017010170";
        /// <summary>
        /// Has a trailing separator because every path below is built by string concatenation, for
        /// example Files + "eDocumentTemplateVersion/".
        /// </summary>
        public readonly string Files = Path.Combine(Path.GetTempPath(), "instances-" + Guid.NewGuid().ToString("N")) + "/";
        /// <summary>
        /// Each fixture gets a new database built from the listed scripts, so the rows added below
        /// are the only customer data.
        /// </summary>
        public readonly string ConnectionString = StandIn.CreateDatabase("eDocument.sql", "dal.sql", "procedures/*.sql");
        public readonly Guid CustomerId = Guid.NewGuid();
        public readonly ApiUser User = ApiUser.FromSsno(Ssn);
        public readonly string Token;
        public readonly HttpListener Signing = new HttpListener();
        /// <summary>
        /// A free port is chosen up front because the same URL is both the listener's prefix and
        /// the value written into the site's configuration.
        /// </summary>
        public readonly string SigningUrl = "http://127.0.0.1:" + Site.FreePort() + "/";
        /// <summary>
        /// Set by the listener thread when a job is created; holds the request path, one space,
        /// then the JSON body.
        /// </summary>
        public string SignJob;
        /// <summary>
        /// Set by the listener on every request that matches none of the job, status or PAdES
        /// paths; it ends true only if that request was the confirmation.
        /// </summary>
        public bool Confirmed;
        /// <summary>
        /// Its thumbprint goes into the site's integration settings, and the certificate sits in
        /// the LocalMachine My store only while the fixture lives.
        /// </summary>
        private readonly X509Certificate2 _certificate = Integrations.MatrikkelTests.RegisterStandIn.SelfSigned();
        public readonly Site Site;

        public InstancesSite()
        {
            // Publish writes each form's JSON into this folder, so it must exist first.
            Directory.CreateDirectory(Files + "eDocumentTemplateVersion");
            using (var db = new PriroroContext(ConnectionString))
            {
                db.Customers.Add(new Customer { Id = CustomerId, Username = "kommune", Name = "Kommunen", OrgNo = "999888777", CreatedOn = DateTime.Now });
                priroRo form, calculated, signed;
                NumberBox a, sum;
                SocialSecurityNumberBox signer;
                // F1 has one text field, "name", which New later fills in.
                new FormBuilder(FormBuilder.ModelIdentifier.FieldName).Form(out form).Page("person", "Person").Field("name", out TextBox _);
                Publish(db, "F1", form);
                new FormBuilder(FormBuilder.ModelIdentifier.FieldName).Form(out calculated).Page("p", "P").Field("a", out a).Field("sum", out sum);
                // Sum is a times two, which gives C1 a calculation; its prefill run then reaches
                // the licence check.
                Calculate.Into(sum).From(a * 2);
                Publish(db, "C1", calculated);
                new FormBuilder(FormBuilder.ModelIdentifier.FieldName).Form(out signed).Page("p", "P").Field("ssn", out signer);
                // Marking the field as signer makes a submit of S1 start a signing job instead of
                // submitting straight away.
                signer.Signer = true;
                Publish(db, "S1", signed);
                // One SaveChanges stores the customer and all three forms' rows that Publish
                // added.
                db.SaveChanges();
            }
            // The key is read from the served site's own Web.config so that the site accepts the
            // token built here.
            var key = (string)XDocument.Load(Path.Combine(StandIn.Root, "sites/eDocument.Api/Web.config")).Descendants("add")
                .Single(e => (string)e.Attribute("key") == "eDocument.Api.JwtTokenKey").Attribute("value");
            // The two-hour expiry only has to outlast the test run.
            Token = User.ToToken(DateTime.Now.AddHours(2), key);

            Signing.Prefixes.Add(SigningUrl);
            Signing.Start();
            // A background thread does not keep the process alive; it ends when Dispose closes the
            // listener.
            new Thread(AnswerSigning) { IsBackground = true }.Start();
            using (var store = new X509Store(StoreName.My, StoreLocation.LocalMachine))
            {
                store.Open(OpenFlags.ReadWrite);
                // Mono's store takes no second certificate of the same issuer and serial number (one a stopped run left).
                store.RemoveRange(store.Certificates.Find(X509FindType.FindByIssuerDistinguishedName, _certificate.Issuer, false));
                store.Add(_certificate);
            }
            // The configuration edit adds the signing service URL as an app setting. It also
            // registers an applicationSettings section for the integration settings, and sets the
            // certificate thumbprint there so the site can find the certificate in the store.
            Site = Site.Api(ConnectionString, Files, config =>
            {
                config.Descendants("appSettings").Single().Add(new XElement("add", new XAttribute("key", "Digipost.Signature.Api.Url"), new XAttribute("value", SigningUrl)));
                config.Root.Element("configSections").Add(new XElement("sectionGroup", new XAttribute("name", "applicationSettings"),
                    new XAttribute("type", typeof(System.Configuration.ApplicationSettingsGroup).AssemblyQualifiedName),
                    new XElement("section", new XAttribute("name", "eDocument.Integration.Properties.Settings"), new XAttribute("type", typeof(System.Configuration.ClientSettingsSection).AssemblyQualifiedName))));
                config.Root.Add(new XElement("applicationSettings", new XElement("eDocument.Integration.Properties.Settings",
                    new XElement("setting", new XAttribute("name", "eDocument_Server_Difi_Signering_CertificateThumbprint"), new XAttribute("serializeAs", "String"), new XElement("value", _certificate.Thumbprint)))));
            });
        }

        private void Publish(PriroroContext db, string formId, priroRo form)
        {
            // Publish creates a published template whose current version is version 1, and writes
            // that version's designer JSON to Files/eDocumentTemplateVersion/{version}.json. It
            // subscribes the customer to its own template with both sides active. Nothing is saved
            // here; the caller's SaveChanges stores it.
            Guid template = Guid.NewGuid(), version = Guid.NewGuid();
            File.WriteAllText(Files + "eDocumentTemplateVersion/" + version + ".json", form.JsonSerialize(JsonSerializeContext.Designer).ToString());
            db.Templates.Add(new Template { Id = template, Name = "Skjema " + formId, FormId = formId, CustomerId = CustomerId, CurrentVersionId = version, CreatedOn = DateTime.Now, IsPublished = true });
            db.TemplateVersions.Add(new TemplateVersion { Id = version, TemplateId = template, Version = 1, CreatedOn = DateTime.Now });
            db.Subscriptions.Add(new Subscription { Id = Guid.NewGuid(), TemplateId = template, SubscribedByCustomerId = CustomerId, CreatedByCustomerId = CustomerId, CreatedOn = DateTime.Now, PublisherIsActive = true, SubscriberIsActive = true });
        }

        /// <summary>
        /// The signing service: a direct signing job is created, its signing page and status addresses answered; with the
        /// signer's token (T1) its status is signed, the signed PAdES fetched and the job confirmed.
        /// </summary>
        private void AnswerSigning()
        {
            // The loop serves one request at a time until Signing.Close makes GetContext throw
            // HttpListenerException, which ends the thread.
            while (true)
            {
                HttpListenerContext context;
                try { context = Signing.GetContext(); }
                catch (HttpListenerException) { return; }
                var path = context.Request.Url.AbsolutePath;
                var answer = "";
                // Job creation arrives under the organisation number taken from the customer's
                // OrgNo, so the test checks for the prefix "/999888777/".
                if (path.EndsWith("/direct/signature-jobs"))
                {
                    using (var reader = new StreamReader(context.Request.InputStream))
                        SignJob = path + " " + reader.ReadToEnd();
                    answer = "{'signatureJobId':1,'redirectUrl':'http://signing.test/sign/1','statusUrl':'" + SigningUrl + "status/1'}";
                }
                else if (path == "/status/1")
                    answer = "{'signatureJobId':1,'status':'" + (context.Request.QueryString["status_query_token"] == "T1" ? "COMPLETED_SUCCESSFULLY" : "FAILED") +
                        "','padesUrl':'" + SigningUrl + "pades/1','confirmationUrl':'" + SigningUrl + "confirm/1'}";
                else if (path == "/pades/1")
                    answer = "%PDF signert";
                else
                    Confirmed = path == "/confirm/1";
                // Answers are written with single quotes and turned into JSON quotes here. "%PDF
                // signert" has none, so the PAdES body passes through unchanged even though it is
                // labelled as JSON.
                var bytes = Encoding.UTF8.GetBytes(answer.Replace('\'', '"'));
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        /// <summary>Sends a request (with the user's token unless anonymous) and answers the status and the body.</summary>
        public HttpStatusCode Send(HttpMethod method, string path, JToken body, out string answer, bool anonymous = false)
        {
            // Paths are given without a leading slash and appended to the site's base URL.
            var request = new HttpRequestMessage(method, Site.Url + path);
            if (!anonymous) request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", Token);
            if (body != null) request.Content = new StringContent(body.ToString(), Encoding.UTF8, "application/json");
            // The calls block on Result because the fixture and tests are synchronous.
            var response = Site.Http.SendAsync(request).Result;
            answer = response.Content.ReadAsStringAsync().Result;
            return response.StatusCode;
        }

        /// <summary>A new instance of the form with the field's value set.</summary>
        public JObject New(string formId, string field, string value)
        {
            // New fails the test unless the new-instance route answers OK. The value is then
            // written into the model at fields.{field}.value.v, ready to be posted back.
            Assert.Equal(HttpStatusCode.OK, Send(HttpMethod.Get, "kommune/instances/new/" + formId, null, out var answer));
            var model = JObject.Parse(answer);
            model["fields"][field]["value"]["v"] = value;
            return model;
        }

        public void Dispose()
        {
            // The site stops first. Closing the listener then ends its thread, the certificate
            // leaves the machine store, and the form files are deleted.
            Site.Dispose();
            Signing.Close();
            using (var store = new X509Store(StoreName.My, StoreLocation.LocalMachine))
            {
                store.Open(OpenFlags.ReadWrite);
                store.Remove(_certificate);
            }
            if (Directory.Exists(Files)) Directory.Delete(Files, true);
        }
    }

    /// <summary>
    /// A form's instance over the API's instance routes, as the viewer's script and the agent call them. The licence
    /// stays in force: the licence master refuses, so a save and a prefill run end at its refusal.
    /// </summary>
    public class InstancesTests : IClassFixture<InstancesSite>
    {
        private readonly InstancesSite _api;

        public InstancesTests(InstancesSite api)
        {
            _api = api;
        }

        [Fact]
        public void A_new_instance_is_saved_up_to_the_licence_refusal_and_resumed_with_its_values_under_the_users_lock()
        {
            // The saved instance is looked up later by the refId the new model carries.
            var model = _api.New("F1", "name", "Kari Nordmann");
            var refId = (string)model["meta"]["refId"]["v"];
            Assert.Equal("F1", (string)model["meta"]["shortName"]["v"]);

            // The prefill run of a form with a calculation asks the licence master, as the save does.
            Assert.Equal(HttpStatusCode.InternalServerError, _api.Send(HttpMethod.Get, "kommune/instances/new/C1", null, out var refused));
            Assert.Contains("licenseKey", refused);
            // The save is refused with 403 and a licence message, yet the resume below still finds
            // the instance and its value.
            Assert.Equal(HttpStatusCode.Forbidden, _api.Send(HttpMethod.Post, _api.CustomerId + "/instances/save", model, out refused));
            Assert.Contains("licenseKey", refused);

            // getLock=true takes the user's lock on the instance, which keepAlive and release then
            // act on.
            Assert.Equal(HttpStatusCode.OK, _api.Send(HttpMethod.Get, "kommune/instances/resume/" + refId + "?getLock=true", null, out var resumed));
            var values = JObject.Parse(resumed);
            // The value comes back URL-escaped, so it is unescaped before comparing.
            Assert.Equal("Kari Nordmann", Uri.UnescapeDataString((string)values["fields"]["name"]["value"]["v"]));
            Assert.Equal("False", (string)values["meta"]["isReadOnly"]["v"]);
            // The resumed model may lack meta.instanceId; the database row found by refId supplies
            // it then.
            var instanceId = (string)values["meta"]["instanceId"]?["v"] ?? GetInstanceId(refId);
            Assert.Equal(HttpStatusCode.OK, _api.Send(HttpMethod.Get, "lock/keepAlive?instanceId=" + instanceId, null, out _));
            Assert.Equal(HttpStatusCode.OK, _api.Send(HttpMethod.Get, "lock/release?instanceId=" + instanceId, null, out _));
            // A second release answers 400 because the lock was already released.
            Assert.Equal(HttpStatusCode.BadRequest, _api.Send(HttpMethod.Get, "lock/release?instanceId=" + instanceId, null, out _));
        }

        private string GetInstanceId(string refId)
        {
            using (var db = new PriroroContext(_api.ConnectionString))
                return db.Instances.Single(i => i.RefId == refId).Id.ToString();
        }

        [Fact]
        public void A_form_without_payment_is_submitted_to_its_processing()
        {
            var model = _api.New("F1", "name", "Ola Nordmann");

            // F1 has no payment or signing, so this submit goes straight to processing, and its
            // row is marked submitted.
            Assert.Equal(HttpStatusCode.OK, _api.Send(HttpMethod.Post, _api.CustomerId + "/instances/submit?logIn=true", model, out var submitted));
            var answer = JObject.Parse(submitted);
            Assert.True((bool)answer["success"], submitted);
            var refId = (string)answer["referenceNumber"];
            using (var db = new PriroroContext(_api.ConnectionString))
                Assert.True(db.Instances.Single(i => i.RefId == refId).IsSubmitted);
        }

        [Fact]
        public void An_unknown_form_and_a_submit_without_its_users_token_are_refused()
        {
            // An unknown form id answers 400 rather than 404, with "Template not found" in the
            // body.
            Assert.Equal(HttpStatusCode.BadRequest, _api.Send(HttpMethod.Get, "kommune/instances/new/XX9", null, out var unknown));
            Assert.Contains("Template not found", unknown);

            var model = _api.New("F1", "name", "Per Nordmann");
            // Posting without the bearer token is refused with 403, and the body carries
            // "_no_token".
            Assert.Equal(HttpStatusCode.Forbidden, _api.Send(HttpMethod.Post, "kommune/instances/submit?logIn=true", model, out var refused, anonymous: true));
            Assert.Contains("_no_token", refused);
        }

        [Fact]
        public void A_form_asking_for_its_signature_starts_its_sign_job_and_is_submitted_with_the_signed_document()
        {
            var model = _api.New("S1", "ssn", InstancesSite.Ssn);
            var viewerUrl = Uri.EscapeDataString("http://viewer.test/kommune/S1");

            // Without a signing token the submit only starts a job; its answer passes on the
            // redirectUrl the listener returned.
            Assert.Equal(HttpStatusCode.OK, _api.Send(HttpMethod.Post, "kommune/instances/submit?viewerUrl=" + viewerUrl, model, out var started));
            Assert.Equal("http://signing.test/sign/1", (string)JObject.Parse(started)["redirectUrl"]);
            Assert.StartsWith("/999888777/direct/signature-jobs ", _api.SignJob);
            // The job's JSON starts after the first space of SignJob, as recorded by the listener.
            var job = JObject.Parse(_api.SignJob.Substring(_api.SignJob.IndexOf(' ')));
            Assert.Equal(InstancesSite.Ssn, (string)job["signers"][0]["personalIdentificationNumber"]);
            Assert.Equal("http://viewer.test/kommune/S1", (string)job["exitUrls"]["completionUrl"]);

            // The signer comes back with the token; the status address comes back in the API's cookie (the client's cookies).
            Assert.Equal(HttpStatusCode.OK, _api.Send(HttpMethod.Post, "kommune/instances/submit?viewerUrl=" + viewerUrl + "&signJobToken=T1", model, out var submitted));
            Assert.True((bool)JObject.Parse(submitted)["success"], submitted);
            Assert.True(_api.Confirmed);
            var instanceId = GetInstanceId((string)JObject.Parse(submitted)["referenceNumber"]);
            Assert.Equal("%PDF signert", File.ReadAllText(_api.Files + "AttachmentRepository/" + instanceId + "_priroro-singelsigning"));
        }

        [Fact]
        public void Another_users_message_and_the_thread_holding_it_are_not_deleted_by_the_user()
        {
            // The message's creator is a random id, so it is never the token's user.
            var thread = new eDocument.Model.Messages.MessageThread { Id = Guid.NewGuid(), CreatedOn = DateTime.Now, SectionId = "person" };
            var message = new eDocument.Model.Messages.Message { Id = Guid.NewGuid(), ParentThreadId = thread.Id, CreatedByUserId = Guid.NewGuid(), CreatedOn = DateTime.Now, MessageBody = "Hei" };
            using (var db = new PriroroContext(_api.ConnectionString))
            {
                thread.InstanceId = Guid.NewGuid();
                // The instance reuses the first template version and takes the first six hex
                // digits of its id as RefId.
                db.Instances.Add(new Instance { Id = thread.InstanceId, TemplateVersionId = db.TemplateVersions.First().Id, CustomerId = _api.CustomerId, RefId = thread.InstanceId.ToString("N").Substring(0, 6), CreatedOn = DateTime.Now });
                db.MessageThreads.Add(thread);
                db.Messages.Add(message);
                db.SaveChanges();
            }

            // Both deletes answer 403, and the message row is still present afterwards.
            Assert.Equal(HttpStatusCode.Forbidden, _api.Send(HttpMethod.Delete, "kommune/workflow/messages/message/" + message.Id, null, out _));
            Assert.Equal(HttpStatusCode.Forbidden, _api.Send(HttpMethod.Delete, "kommune/workflow/messages/thread/" + thread.Id, null, out _));
            using (var db = new PriroroContext(_api.ConnectionString))
                Assert.True(db.Messages.Any(m => m.Id == message.Id));
        }

        [Fact]
        public void The_signalr_client_calls_a_model_hub_method_and_gets_its_answer()
        {
            using (var connection = new HubConnection(_api.Site.Url) { CookieContainer = new CookieContainer() })
            {
                connection.CookieContainer.Add(new Cookie("token", _api.Token, "/", "127.0.0.1"));
                var hub = connection.CreateHubProxy("ModelHub");
                // Long polling is chosen explicitly and the start is awaited, so the invoke below
                // runs on an open connection.
                connection.Start(new LongPollingTransport()).Wait();

                Assert.Equal(_api.User.IdHashed, hub.Invoke<string>("GetUserId").Result);
            }
        }
    }
}
