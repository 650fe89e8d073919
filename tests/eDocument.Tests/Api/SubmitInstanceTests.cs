/*
 * Submits a form instance through SubmitInstanceHandler, once without a payment and once with a
 * payment that is never confirmed, and checks whether the instance got stored. Each test writes a
 * one-field form file and its rows into a fresh database, then writes an app config for that
 * database and folder. It then runs Submit through ConfiguredDomain.Run with that config and the
 * input instance id and payment id, and reads back the "answer" value. Submit builds the API
 * state, serializes a model with the core model key, drops a payment model file when a payment id
 * is given, calls the handler and records either the result or the failing exception's type name.
 */
using System;
using System.IO;
using System.IO.Abstractions;
using System.Linq;
using eDocument.Api.Core;
using eDocument.Api.Core.Handlers.Instance;
using eDocument.Controls;
using eDocument.Core.Fluent;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.DOM;
using eDocument.Model;
using eDocument.Server.Common;
using eDocument.Server.Services;
using eDocument.Tests.CoreWeb;
using eDocument.Tests.SqlServer;
using Newtonsoft.Json.Linq;
using Xunit;
using TextBox = eDocument.Controls.TextBox;
using Path = System.IO.Path;
using Assert = Xunit.Assert;

namespace eDocument.Tests.Api
{
    /// <summary>
    /// A form instance submitted through SubmitInstanceHandler as ApiState joins it (over the server's
    /// CoreService), behind InstanceApi's user authorization (which reads the web host's configuration), on a database made from db/ through the SQL Server stand-in, with the
    /// API's settings in the application's config. The payment service's address (the setting
    /// eDocument.Integration.Dibs.ApiUrl) has no server here, as in the API's site: no payment is confirmed.
    /// </summary>
    public class SubmitInstanceTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own database and
        /// folder.
        /// </summary>
        private readonly string _connectionString = StandIn.CreateDatabase("eDocument.sql", "dal.sql", "procedures/*.sql");
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "submit-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// _instance is the id the model is submitted under and the id Stored looks for afterwards.
        /// </summary>
        private readonly Guid _customer = Guid.NewGuid(), _template = Guid.NewGuid(), _version = Guid.NewGuid(), _instance = Guid.NewGuid();

        /// <summary>
        /// The folder must exist before the file is written; the tests create it first. BaseFolder
        /// gets a trailing slash, and AllowAnon is on because Submit passes no user.
        /// </summary>
        private string Config()
        {
            var path = Path.Combine(_folder, "api.config");
            File.WriteAllText(path, "<configuration><appSettings>" +
                "<add key='eDocument.Api.ModelKeyPath' value='" + Path.Combine(_folder, "model.key") + "'/>" +
                "<add key='eDocument.Server.BaseFolder' value='" + _folder + "/'/>" +
                "<add key='eDocument.Api.AllowAnon' value='true'/>" +
                "<add key='eDocument.Integration.Dibs.ApiUrl' value='http://127.0.0.1:9/v1/payments/'/>" +
                "</appSettings><connectionStrings><add name='eDocumentConnectionString' providerName='System.Data.SqlClient' connectionString='" + _connectionString + "'/></connectionStrings></configuration>");
            return path;
        }

        /// <summary>A one-field form stored as the template's version, the customer subscribing to its own template.</summary>
        private void Setup(string customerProperties, double? paymentAmount)
        {
            priroRo form;
            TextBox name;
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName).Form(out form).Page("person", "Person").Field("name", out name);
            form.PaymentFixedAmount = paymentAmount;
            Directory.CreateDirectory(Path.Combine(_folder, "eDocumentTemplateVersion"));
            File.WriteAllText(Path.Combine(_folder, "eDocumentTemplateVersion", _version + ".json"), form.JsonSerialize(JsonSerializeContext.Designer).ToString());
            using (var db = new PriroroContext(_connectionString))
            {
                db.Customers.Add(new Customer { Id = _customer, Username = "kommune", Name = "Kommunen", CreatedOn = DateTime.Now, JsonProperties = customerProperties });
                db.Templates.Add(new Template { Id = _template, Name = "Byggesak", FormId = "F1", CustomerId = _customer, CurrentVersionId = _version, CreatedOn = DateTime.Now, IsPublished = true });
                db.TemplateVersions.Add(new TemplateVersion { Id = _version, TemplateId = _template, Version = 1, CreatedOn = DateTime.Now });
                db.Subscriptions.Add(new Subscription { Id = Guid.NewGuid(), TemplateId = _template, SubscribedByCustomerId = _customer, CreatedByCustomerId = _customer, CreatedOn = DateTime.Now, PublisherIsActive = true, SubscriberIsActive = true });
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Static, so it takes nothing from the test instance: its ids arrive through
        /// ConfiguredDomain.Input, which holds the instance Guid and a payment id or null.
        /// </summary>
        private static void Submit()
        {
            var input = (object[])ConfiguredDomain.Input;
            var instanceId = (Guid)input[0];
            var paymentId = (string)input[1];
            using (var api = new ApiState(new DefaultDbFactory(), new ConfigurationSettings(), new FileSystem(), new DefaultClock(), new[] { typeof(ApiState).Assembly }, true))
            using (var scope = api.ServiceLocator.BeginLifetimeScope())
            {
                // The global service locator is pointed at this ApiState's container before the
                // handler is resolved and run.
                ServiceUtil.SetServiceLocator(api.ServiceLocator);
                var key = api.GetCoreModelKey();
                JObject json;
                using (var db = new PriroroContext())
                {
                    // Single works because each test's fresh database holds exactly the one
                    // version Setup added.
                    var version = db.TemplateVersions.Single();
                    var form = priroRo.JsonDeserialize(JObject.Parse(File.ReadAllText(Path.Combine(new ConfigurationSettings().BaseFolder, "eDocumentTemplateVersion", version.Id + ".json"))));
                    // Fills the form's only TextBox and takes the resulting model.
                    var model = new ModelBuilder().SetValue((TextBox)form.GetFieldsOfType<TextBox>().Single(), "Kari Nordmann").Model;
                    model.eDocumentInstanceID = instanceId;
                    model.eDocumentTemplateVersionID = version.Id;
                    model.eDocumentTemplateID = version.TemplateId;
                    model.ReferenceNumber = "AB12-34";
                    model.FormId = "F1";
                    // Serialized with the key from GetCoreModelKey; the handler is given this
                    // JSON.
                    json = model.JsonSerialize(form, key, false);
                }
                // The first step of a payment keeps the model under the payment's id (PaymentHandler.SaveModel).
                if (paymentId != null) File.WriteAllText(Path.Combine(new ConfigurationSettings().PaymentModelFolder, paymentId), json.ToString());
                try
                {
                    // Submits for the customer username "kommune". Result blocks, so a failure
                    // arrives wrapped in an AggregateException.
                    var result = scope.Resolve<SubmitInstanceHandler>().Submit("kommune", null, json, false, null, paymentId).Result;
                    // Recorded as IsSuccess, a space, then the refId, so the success test only
                    // checks for a leading True.
                    ConfiguredDomain.Set("answer", result.IsSuccess + " " + result.Info?.refId);
                }
                catch (Exception e)
                {
                    // Unwraps one AggregateException level so the test sees the underlying
                    // exception's type, such as HttpRequestException.
                    ConfiguredDomain.Set("answer", (e is AggregateException ? e.InnerException : e).GetType().Name);
                }
            }
        }

        /// <summary>
        /// Returns null when no instance with the test's id was stored.
        /// </summary>
        private Instance Stored()
        {
            using (var db = new PriroroContext(_connectionString))
                return db.Instances.SingleOrDefault(i => i.Id == _instance);
        }

        [Fact]
        public void A_form_without_payment_is_submitted_and_stored()
        {
            Directory.CreateDirectory(_folder);
            Setup(null, null);

            // Run returns the requested values in order, so index 0 is "answer".
            var answer = (string)ConfiguredDomain.Run(Config(), new object[] { _instance, null }, Submit, null, "answer")[0];

            Assert.True(answer.StartsWith("True"), answer);
            Assert.NotNull(Stored());
        }

        [Fact]
        public void A_payment_the_payment_service_does_not_confirm_refuses_the_submit()
        {
            Directory.CreateDirectory(_folder);
            // Payment settings on the customer plus an amount of 100 make the submit go through
            // payment confirmation under payment id p-1.
            Setup("{'dibseasy':{'key':'test-abc','terms':'http://127.0.0.1/terms','checkoutkey':'k'}}", 100);

            var answer = (string)ConfiguredDomain.Run(Config(), new object[] { _instance, "p-1" }, Submit, null, "answer")[0];

            // The payment check fails over HTTP, and nothing is stored for the instance.
            Assert.Equal("HttpRequestException", answer);
            Assert.Null(Stored());
        }
    }
}
