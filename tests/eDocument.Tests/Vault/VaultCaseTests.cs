/*
 * Builds one vault scenario and shares it with every test of VaultCaseTests through IClassFixture.
 * VaultCase starts the API site on a new database with a VaultSite in front of it, and designs a
 * small form with a text field and a map. It stores what a submitted instance in a workflow case
 * needs, and produces two encrypted models of that instance, with and without the map value. The
 * models are locked with a key fetched from the vault itself, so the tests can send them back
 * through the vault's unlock and pdf routes and check who may read them.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using eDocument.Controls;
using eDocument.Core.Fluent;
using eDocument.Core.Model;
using eDocument.DOM;
using eDocument.Model;
using eDocument.Tests.Core;
using eDocument.Tests.SqlServer;
using eDocument.Tests.ViewerHost;
using Newtonsoft.Json.Linq;
using Xunit;
using TextBox = eDocument.Controls.TextBox;
using Path = System.IO.Path;
using Assert = Xunit.Assert;

namespace eDocument.Tests.Vault
{
    /// <summary>
    /// The vault (VaultSite) with the REST API's site as its main API, on a fresh database of the SQL Server stand-in
    /// holding a submitted instance of the vault customer (module priroro-vault), its model locked with the customer's
    /// vault key as the API stores it (its map image too), in a case whose endpoint the vault's super administrator may read.
    /// </summary>
    public sealed class VaultCase : IDisposable
    {
        /// <summary>
        /// A unique folder with a trailing slash, because file paths are built by appending to it.
        /// </summary>
        private readonly string _files = Path.Combine(Path.GetTempPath(), "vault-case-" + Guid.NewGuid().ToString("N")) + "/";
        public readonly Site Api;
        public readonly VaultSite Vault;
        public readonly Guid Instance = Guid.NewGuid();
        public readonly string LockedModel, LockedModelWithoutMap;
        /// <summary>
        /// Field initialisers run before the constructor body, so the database exists by the time
        /// Api is started on it.
        /// </summary>
        public readonly string ConnectionString = StandIn.CreateDatabase("eDocument.sql", "dal.sql", "procedures/*.sql");

        public VaultCase()
        {
            Api = Site.Api(ConnectionString, _files);
            // The vault is given the API's URL, so the API has to start first.
            Vault = new VaultSite(Api.Url);

            priroRo form;
            TextBox name;
            Map map;
            // The builder hands back the form and its two fields through out parameters, and the
            // model values below are set on those fields.
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName).Form(out form).Page("person", "Person").Field("name", out name).Field("kart", out map);
            Guid customer = Guid.NewGuid(), template = Guid.NewGuid(), version = Guid.NewGuid(), process = Guid.NewGuid(), endpoint = Guid.NewGuid(), status = Guid.NewGuid();
            Directory.CreateDirectory(_files + "eDocumentTemplateVersion");
            Directory.CreateDirectory(_files + "CoreModel");
            // The designer JSON is saved under the version id, like the core model below under the
            // instance id.
            File.WriteAllText(_files + "eDocumentTemplateVersion/" + version + ".json", form.JsonSerialize(JsonSerializeContext.Designer).ToString());
            using (var db = new PriroroContext(ConnectionString))
            {
                // The username is the vault's customer name, and the priroro-vault module is
                // switched on for this customer.
                db.Customers.Add(new Customer { Id = customer, Username = Vault.Customer, Name = "Kunde", CreatedOn = DateTime.Now, AdditionalModules = "priroro-vault" });
                db.Templates.Add(new Template { Id = template, Name = "Byggesak", FormId = "F1", CustomerId = customer, CurrentVersionId = version, CreatedOn = DateTime.Now, IsPublished = true });
                db.TemplateVersions.Add(new TemplateVersion { Id = version, TemplateId = template, Version = 1, CreatedOn = DateTime.Now });
                db.Subscriptions.Add(new Subscription { Id = Guid.NewGuid(), TemplateId = template, SubscribedByCustomerId = customer, CreatedByCustomerId = customer, CreatedOn = DateTime.Now, PublisherIsActive = true, SubscriberIsActive = true });
                db.Instances.Add(new Instance { Id = Instance, TemplateVersionId = version, CustomerId = customer, RefId = "R1", CreatedOn = DateTime.Now, IsSubmitted = true });
                db.FlowProcesses.Add(new FlowProcess { Id = process, Name = "Saksgang", CustomerId = customer, StartStatusId = status });
                db.FlowEndpoints.Add(new FlowEndpoint { Id = endpoint, Name = "Saksbehandler", FlowProcessId = process });
                // The case sits in this status, whose parent endpoint is the one the admin below
                // gets "R" permission on; the administrator test depends on that chain.
                db.FlowStatuses.Add(new FlowStatus { Id = status, Name = "Mottatt", ParentEndpointId = endpoint, FlowProcessId = process });
                db.Cases.Add(new Case { Id = Guid.NewGuid(), WorkflowId = process, InstanceId = Instance, FlowStatusId = status, CreatedOn = DateTime.Now });
                // Uses the vault's own admin id, so logging in as that admin matches this row.
                db.AdminUsers.Add(new AdminUser { Id = Vault.AdminId, Username = "admin@vault.test", Email = "admin@vault.test" });
                db.AdminUsersOnFlowEndpoint.Add(new AdminUserOnFlowEndpoint { AdminUserId = Vault.AdminId, FlowEndpointId = endpoint, Permissions = "R" });
                db.SaveChanges();
            }

            // as the API stores a submitted model of a vault customer: its fields encrypted with the customer's public key
            var model = new ModelBuilder().SetValue(name, "Kari Nordmann").SetValue(map, "{\"positions\":[[10.75,59.91]]}").Model;
            model.eDocumentInstanceID = Instance;
            model.eDocumentTemplateVersionID = version;
            model.eDocumentTemplateID = template;
            model.ConsumerID = customer;
            model.ReferenceNumber = "R1";
            model.FormId = "F1";
            // EncryptedModel is read after ExtractXml, so the mode and key have to be set before
            // that call.
            model.EncryptionMode = Encrypt.Model;
            model.EncryptionKeyId = Guid.NewGuid();
            model.EncryptionKey = Key(Vault.Customer);
            // The XML is saved under CoreModel with the instance id as its file name.
            model.ExtractXml(false, false, false).Save(_files + "CoreModel/" + Instance);
            // the map's image as the viewer stores it for a vault customer: locked with the same key (a 1x1 PNG)
            var image = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg==");
            // Stored under the map field's id as the attachment name, encrypted with the same key
            // as the model.
            new FileSystemAttachmentRepository(_files + "AttachmentRepository/").SetBinary(Instance, map.Id.ToString(), model.EncryptBinary(image, model.EncryptionKey));
            LockedModel = model.EncryptedModel;
            // the same model with its (optional) map left empty
            new ModelBuilder(model).SetValue(map, "");
            model.ExtractXml(false, false, false);
            LockedModelWithoutMap = model.EncryptedModel;
        }

        /// <summary>
        /// Asks the vault for a customer's public key and returns the "key" string from the JSON
        /// reply. It serves both the vault customer and a second customer created in a test.
        /// </summary>
        public string Key(string customer)
        {
            return JObject.Parse(Vault.Send(HttpMethod.Get, customer + "/key").Content.ReadAsStringAsync().Result).Value<string>("key");
        }

        public void Dispose()
        {
            // The vault goes first, because it sits in front of the API.
            Vault.Dispose();
            Api.Dispose();
            if (Directory.Exists(_files)) Directory.Delete(_files, true);
        }
    }

    /// <summary>A case's locked model unlocked, and its PDF made, through the vault's routes and the API's.</summary>
    public class VaultCaseTests : IClassFixture<VaultCase>
    {
        private readonly VaultCase _case;

        public VaultCaseTests(VaultCase @case)
        {
            _case = @case;
        }

        /// <summary>
        /// Posts instanceId and model as JSON to a route under the vault customer, authorised by
        /// token.
        /// </summary>
        private HttpResponseMessage Send(string path, string token, string model)
        {
            return _case.Vault.Send(HttpMethod.Post, _case.Vault.Customer + path, token, new JObject { ["instanceId"] = _case.Instance.ToString(), ["model"] = model });
        }

        /// <summary>
        /// Fails the test with the status, the body and the API's output unless the response is a
        /// success; otherwise it returns the body text.
        /// </summary>
        private string Body(HttpResponseMessage response)
        {
            var body = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.IsSuccessStatusCode, response.StatusCode + " " + body + "\n" + _case.Api.Output);
            return body;
        }

        [Fact]
        public void A_citizen_unlocks_a_submitted_case_and_a_model_under_another_customers_key_is_refused()
        {
            var token = _case.Vault.CitizenToken();
            // The refId sits under meta, and field values come back URL-escaped, hence the
            // unescape below.
            var unlocked = JObject.Parse(Body(Send("/case/unlock", token, _case.LockedModel)));
            Assert.Equal("R1", unlocked["meta"]["refId"].Value<string>("v"));
            Assert.Equal("Kari Nordmann", Uri.UnescapeDataString(unlocked["fields"]["name"]["value"].Value<string>("v")));

            // "annen" plus eight hex digits from a new guid, so the name differs from any customer
            // the vault already has.
            var other = "annen" + Guid.NewGuid().ToString("N").Substring(0, 8);
            _case.Vault.Send(HttpMethod.Post, "master/customers/create", _case.Vault.LogIn("admin@vault.test"), new JObject { ["customer"] = new JObject { ["id"] = other, ["name"] = "Annen" } });
            // Encrypted with the other customer's key, so this customer's citizen must be refused
            // with 403.
            var foreign = Convert.ToBase64String(new CoreModel().EncryptBinary(Encoding.UTF8.GetBytes("<Fields/>"), _case.Key(other)));
            Assert.Equal(HttpStatusCode.Forbidden, Send("/case/unlock", token, foreign).StatusCode);
        }

        [Fact]
        public void The_administrator_of_the_cases_endpoint_unlocks_it_another_administrator_is_refused()
        {
            // The admin route, using the login of the admin who holds "R" on the case's endpoint.
            var unlocked = JObject.Parse(Body(Send("/priroro-case/unlock", _case.Vault.LogIn("admin@vault.test"), _case.LockedModel)));
            Assert.Equal("Kari Nordmann", Uri.UnescapeDataString(unlocked["fields"]["name"]["value"].Value<string>("v")));

            var member = _case.Vault.LogIn("member@vault.test");
            // The member's id comes from the vault's authenticated-user route, so the API row
            // below matches that login.
            var memberId = new Guid(JObject.Parse(_case.Vault.Send(HttpMethod.Get, _case.Vault.Customer + "/login/authenticatedUser", member).Content.ReadAsStringAsync().Result).Value<string>("id"));
            using (var db = new PriroroContext(_case.ConnectionString))
            {
                // Known to the API as an admin, but with no permission on any endpoint.
                db.AdminUsers.Add(new AdminUser { Id = memberId, Username = "member@vault.test", Email = "member@vault.test" });
                db.SaveChanges();
            }
            // the API refuses (the vault hands its refusal on as 500): no permission on the case's endpoint
            var refused = Send("/priroro-case/unlock", member, _case.LockedModel);
            Assert.Equal(HttpStatusCode.InternalServerError, refused.StatusCode);
            // The body carries the API's isSuccess answer, handed on by the vault.
            Assert.Contains("isSuccess", refused.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void The_case_pdf_holds_the_instances_values_and_map_image_and_is_made_with_the_map_left_empty()
        {
            var pdf = Send("/case/pdf", _case.Vault.CitizenToken(), _case.LockedModel);
            // Body fails the test unless the vault answered with success.
            Body(pdf);

            Assert.Equal("application/pdf", pdf.Content.Headers.ContentType.MediaType);
            var bytes = pdf.Content.ReadAsByteArrayAsync().Result;
            // FormEngineTests.PdfText reads the text back out of the PDF, which must contain the
            // name value.
            Assert.Contains("Kari Nordmann", FormEngineTests.PdfText(bytes));
            // the map's image, decrypted by the vault, is drawn
            Assert.Contains("/Subtype/Image", Encoding.ASCII.GetString(bytes));

            // The same instance with its map value emptied; the PDF must still be made and still
            // hold the name.
            var withoutMap = Send("/case/pdf", _case.Vault.CitizenToken(), _case.LockedModelWithoutMap);
            Body(withoutMap);
            Assert.Contains("Kari Nordmann", FormEngineTests.PdfText(withoutMap.Content.ReadAsByteArrayAsync().Result));
        }
    }
}
