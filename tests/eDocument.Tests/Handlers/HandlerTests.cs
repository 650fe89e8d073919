/*
 * Runs the API's handlers end to end against a SQL database that each test instance creates from
 * the listed scripts and seeds through PriroroContext with its connection string. A test writes an
 * api.config holding the model key path, the base folder and the connection string, then calls
 * ConfiguredDomain.Run with that config, an input, a static worker method and the names of result
 * slots. The worker starts an ApiState over the ApiState assembly, opens a lifetime scope,
 * resolves a handler, and stores its outcomes with ConfiguredDomain.Set. Run returns those
 * outcomes in the order of the names passed to it. Workers read their input only from
 * ConfiguredDomain.Input.
 */
using System;
using System.IO;
using System.IO.Abstractions;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Api.Core;
using eDocument.Api.Core.Handlers.Model;
using eDocument.Controls;
using eDocument.Core.Fluent;
using eDocument.Core.Model;
using eDocument.Core.PropertyLayer;
using eDocument.Core.Web;
using eDocument.DOM;
using eDocument.Model;
using eDocument.Server.Common;
using eDocument.Tests.CoreWeb;
using eDocument.Tests.SqlServer;
using Newtonsoft.Json.Linq;
using Xunit;
using TextBox = eDocument.Controls.TextBox;
using Path = System.IO.Path;
using Assert = Xunit.Assert;

namespace eDocument.Tests.Handlers
{
    /// <summary>
    /// The API's handlers as ApiState joins them: the container scans eDocument.Core for its
    /// IApiService types, a handler is resolved from a lifetime scope as the facades do, and it works
    /// on a database made from db/ through the SQL Server stand-in, with the API's settings in the
    /// application's config.
    /// </summary>
    public class HandlerTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so each test gets its own
        /// database, built from eDocument.sql, dal.sql and the procedure scripts.
        /// </summary>
        private readonly string _connectionString = StandIn.CreateDatabase("eDocument.sql", "dal.sql", "procedures/*.sql");
        /// <summary>
        /// Each test gets its own temporary folder, named with a hyphen-free Guid ("N" format). The
        /// config, the model key and the files the handlers read all live here.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "handlers-" + Guid.NewGuid().ToString("N"));

        private string Config()
        {
            // Returns the path of the config file, which is written into the test's folder. The
            // base folder is given with a trailing '/', and the connection string is the one made
            // for this test instance. Workers open PriroroContext with no arguments, while the
            // tests seed it with this same connection string.
            Directory.CreateDirectory(_folder);
            var path = Path.Combine(_folder, "api.config");
            File.WriteAllText(path, "<configuration><appSettings>" +
                "<add key='eDocument.Api.ModelKeyPath' value='" + Path.Combine(_folder, "model.key") + "'/>" +
                "<add key='eDocument.Server.BaseFolder' value='" + _folder + "/'/>" +
                "</appSettings><connectionStrings><add name='eDocumentConnectionString' providerName='System.Data.SqlClient' connectionString='" + _connectionString + "'/></connectionStrings></configuration>");
            return path;
        }

        private static ApiState Start(bool reflectActions = false)
        {
            // The last constructor argument is the negation of reflectActions, so only Start(true)
            // passes false. The Reflect worker uses that start and afterwards finds the response
            // item types stored.
            return new ApiState(new DefaultDbFactory(), new ConfigurationSettings(), new FileSystem(), new DefaultClock(),
                new[] { typeof(ApiState).Assembly }, !reflectActions);
        }

        private static priroRo Form(out TextBox name)
        {
            priroRo form;
            // Builds a form with one page, "person", and one text field, "name", using field names
            // as the model's identifiers. The field is then made required and captioned.
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName).Form(out form).Page("person", "Person").Field("name", out name);
            name.Caption = "Navn";
            name.Required = true;
            return form;
        }

        private static void Validate()
        {
            // Each using block disposes the scope before the ApiState that made it.
            using (var api = Start())
            using (var scope = api.ServiceLocator.BeginLifetimeScope())
            {
                TextBox name;
                var form = Form(out name);
                var handler = scope.Resolve<ValidateFieldHandler>();
                var key = api.GetCoreModelKey();
                Func<ICoreModel, string, string> validate = (m, fieldId) =>
                    (string)handler.Validate(form, fieldId, new DefaultPropertyLayerManager(), null, m.JsonSerialize(form, key, false), null)["fields"]["name"]["_error"]["v"];
                // An empty model leaves the required field blank, which should give the
                // missing-input error.
                ConfiguredDomain.Set("empty", validate(new ModelBuilder().Model, name.Id));
                ConfiguredDomain.Set("filled", validate(new ModelBuilder().SetValue(name, "Kari").Model, name.Id));
                // An unknown field id makes the handler throw, and the exception's message is
                // stored as the "unknown" result.
                try { validate(new ModelBuilder().Model, "nofield"); }
                catch (Exception e) { ConfiguredDomain.Set("unknown", e.Message); }
            }
        }

        [Fact]
        public void Validating_a_field_through_the_scanned_handler_writes_the_error_of_an_empty_required_field_and_clears_it_when_filled()
        {
            // There is no input and there is one worker. The three names give results[0] to
            // results[2] in the order "empty", "filled", "unknown".
            var results = ConfiguredDomain.Run(Config(), null, Validate, null, "empty", "filled", "unknown");

            Assert.Equal("InputField_MissingMandatoryInput", results[0]);
            Assert.Equal("", results[1]);
            Assert.Equal("field with fieldId doesn't exist - nofield", results[2]);
        }

        private static void Reflect()
        {
            // Starting and disposing the ApiState is all the worker needs to do here; the stored
            // types are read from the database afterwards.
            using (Start(reflectActions: true)) { }
            using (var db = new PriroroContext())
            {
                ConfiguredDomain.Set("types", db.ResponseItemTypes.Select(t => t.TypeName).ToArray());
            }
        }

        [Fact]
        public void The_start_stores_each_response_item_type_and_deletes_a_stored_one_no_longer_loaded_unless_an_action_uses_it()
        {
            // The seeding below stores two response item types whose type names refer to no loaded
            // assembly, "Gone.Unused" and "Gone.Used". Only "Gone.Used" is linked to an action,
            // through ResponseItemTypeOnAction.
            Guid customer = Guid.NewGuid(), actionType = Guid.NewGuid(), action = Guid.NewGuid(), used = Guid.NewGuid();
            using (var db = new PriroroContext(_connectionString))
            {
                db.Customers.Add(new Customer { Id = customer, Username = "kommune", Name = "Kommunen", CreatedOn = DateTime.Now });
                db.ActionTypes.Add(new ActionType { Id = actionType, Name = "Gammel", TypeName = "Gone.Action, Gone" });
                db.Actions.Add(new eDocument.Model.Action("Send", actionType, customer) { Id = action, CreatedOn = DateTime.Now });
                db.ResponseItemTypes.Add(new ResponseItemType { Id = Guid.NewGuid(), Name = "Unused", TypeName = "Gone.Unused, Gone" });
                db.ResponseItemTypes.Add(new ResponseItemType { Id = used, Name = "Used", TypeName = "Gone.Used, Gone" });
                db.ResponseItemTypeOnActions.Add(new ResponseItemTypeOnAction { Id = Guid.NewGuid(), ActionId = action, ResponseItemTypeId = used });
                db.SaveChanges();
            }

            var stored = (string[])ConfiguredDomain.Run(Config(), null, Reflect, null, "types")[0];

            // These are the response item types the start should find: every type in the ApiState
            // assembly that carries ResponseItemAttribute, named by its assembly-qualified name.
            var loaded = typeof(ApiState).Assembly.GetTypes()
                .Where(t => t.GetCustomAttributes(typeof(eDocument.Core.Actions.ResponseItemAttribute), false).Any())
                .Select(t => t.AssemblyQualifiedName).ToList();
            // Guards against an empty list, which would let the comparison below pass trivially.
            Assert.Contains(typeof(eDocument.Core.Actions.JsonResponseItem).AssemblyQualifiedName, loaded);
            // After the start, the stored names must be exactly the loaded types plus "Gone.Used".
            // "Gone.Unused" must be gone because no action uses it. Both lists are sorted first,
            // so their order does not matter.
            Assert.Equal(loaded.Concat(new[] { "Gone.Used, Gone" }).OrderBy(n => n), stored.OrderBy(n => n));
        }

        [Fact]
        public void The_start_keeps_a_stored_parameter_found_by_its_id_and_gives_it_the_propertys_name()
        {
            // A fixed parameter id whose stored name, "SmtpHost", differs from the one expected
            // after the start. The assertion below expects the row with this id to survive and be
            // renamed "SmtpServer".
            Guid mail = new Guid("80F23851-A942-4E7C-B00A-1E21E1A8899E"), smtpServer = new Guid("21F23851-A942-4E7C-B00A-1E21E1A8899E");
            using (var db = new PriroroContext(_connectionString))
            {
                db.ActionTypes.Add(new ActionType { Id = mail, Name = "Send e-post", TypeName = typeof(eDocument.Integration.Mail.MailSendAction).AssemblyQualifiedName });
                db.Parameters.Add(new Parameter { Id = smtpServer, ActionTypeId = mail, Name = "SmtpHost" });
                db.SaveChanges();
            }

            // Reflect's results are ignored; only the start it makes matters here.
            ConfiguredDomain.Run(Config(), null, Reflect, null, "types");

            using (var db = new PriroroContext(_connectionString))
                Assert.Equal("SmtpServer", db.Parameters.SingleOrDefault(p => p.Id == smtpServer)?.Name);
        }

        private static void ListInstances()
        {
            using (var api = Start())
            using (var scope = api.ServiceLocator.BeginLifetimeScope())
            {
                var result = scope.Resolve<eDocument.Api.Core.Handlers.Instance.GetInstancesHandler>()
                    .GetInstances(new ApiUser((string)ConfiguredDomain.Input), null).Result;
                var instances = result.Content["instances"];
                // A submitted entry is written as "refId name customerId", and a saved entry as
                // "refId disableDelete".
                ConfiguredDomain.Set("submitted", instances["submitted"].Select(i => (string)i["refId"] + " " + i["name"] + " " + i["customerId"]).ToArray());
                ConfiguredDomain.Set("saved", instances["saved"].Select(i => (string)i["refId"] + " " + i["disableDelete"]).ToArray());
            }
        }

        [Fact]
        public void A_users_instance_list_holds_their_saved_and_submitted_instances_not_deleted_ones_nor_another_users()
        {
            // The seeding below gives the listed user one saved instance (S-1), one submitted
            // instance (I-1) and one deleted instance (D-1). A second user has a submitted
            // instance (O-1), and S-1 has an uncommitted InstanceTask.
            Guid customer = Guid.NewGuid(), template = Guid.NewGuid(), version = Guid.NewGuid(), user = Guid.NewGuid(), other = Guid.NewGuid(), saved = Guid.NewGuid();
            using (var db = new PriroroContext(_connectionString))
            {
                db.Customers.Add(new Customer { Id = customer, Username = "kommune", Name = "Kommunen", CreatedOn = DateTime.Now });
                db.Templates.Add(new Template { Id = template, Name = "Byggesak", FormId = "F1", CustomerId = customer, CurrentVersionId = version, CreatedOn = DateTime.Now });
                db.TemplateVersions.Add(new TemplateVersion { Id = version, TemplateId = template, CreatedOn = DateTime.Now });
                db.SubmitUsers.Add(new SubmitUser { Id = user, Username = "hash-kari", ConsumerId = customer, CreatedOn = DateTime.Now });
                db.SubmitUsers.Add(new SubmitUser { Id = other, Username = "hash-ola", ConsumerId = customer, CreatedOn = DateTime.Now });
                Action<Guid, Guid, string, bool, bool> instance = (id, submitUser, refId, submitted, deleted) => db.Instances.Add(new Instance
                {
                    Id = id, SubmitUserId = submitUser, TemplateVersionId = version, CustomerId = customer, RefId = refId, Name = " " + refId,
                    IsSubmitted = submitted, IsSaved = !submitted, IsDeleted = deleted, CreatedOn = DateTime.Now, SubmittedOn = submitted ? DateTime.Now : (DateTime?)null
                });
                instance(saved, user, "S-1", false, false);
                instance(Guid.NewGuid(), user, "I-1", true, false);
                instance(Guid.NewGuid(), user, "D-1", false, true);
                instance(Guid.NewGuid(), other, "O-1", true, false);
                db.InstanceTasks.Add(new InstanceTask { Id = Guid.NewGuid(), RootInstanceId = saved, SubmitUserId = user, CreatedOn = DateTime.Now, IsCommited = false });
                db.SaveChanges();
            }

            // The input is the first user's username, so O-1 belongs to another user.
            var results = ConfiguredDomain.Run(Config(), "hash-kari", ListInstances, null, "submitted", "saved");

            // Only I-1 is listed as submitted. Its name comes back as the template's name followed
            // by the stored " I-1", and its customerId field holds the customer's username.
            Assert.Equal(new[] { "I-1 Byggesak I-1 kommune" }, results[0]);
            // Only S-1 is listed as saved, with disableDelete True; S-1 has the uncommitted task.
            // D-1 is absent because it is deleted.
            Assert.Equal(new[] { "S-1 True" }, results[1]);
        }

        private static void DeleteCustomerInstances()
        {
            var ids = (Guid[])ConfiguredDomain.Input;
            using (var api = Start())
            using (var scope = api.ServiceLocator.BeginLifetimeScope())
            {
                // The request names only the first customer, by id and username. The second id in
                // the input is used only to count what is left afterwards.
                var request = new JObject { ["customer"] = new JObject { ["id"] = ids[0].ToString(), ["username"] = "kommune" } };
                scope.Resolve<eDocument.Api.Core.Handlers.Admin.DeleteInstanceHandler>().DeleteCustomerInstances(request).Wait();
                using (var db = new PriroroContext())
                    ConfiguredDomain.Set("left", ids.Select(id => db.Instances.Count(i => i.CustomerId == id)).ToArray());
            }
        }

        [Fact]
        public void Deleting_a_customers_instances_deletes_each_of_them_and_none_of_another_customer()
        {
            Guid customer = Guid.NewGuid(), other = Guid.NewGuid(), template = Guid.NewGuid(), version = Guid.NewGuid(), user = Guid.NewGuid();
            using (var db = new PriroroContext(_connectionString))
            {
                db.Customers.Add(new Customer { Id = customer, Username = "kommune", Name = "Kommunen", CreatedOn = DateTime.Now });
                db.Customers.Add(new Customer { Id = other, Username = "nabo", Name = "Nabokommunen", CreatedOn = DateTime.Now });
                db.Templates.Add(new Template { Id = template, Name = "Byggesak", FormId = "F1", CustomerId = customer, CurrentVersionId = version, CreatedOn = DateTime.Now });
                db.TemplateVersions.Add(new TemplateVersion { Id = version, TemplateId = template, CreatedOn = DateTime.Now });
                db.SubmitUsers.Add(new SubmitUser { Id = user, Username = "hash-kari", ConsumerId = customer, CreatedOn = DateTime.Now });
                foreach (var owner in new[] { customer, customer, other })
                    db.Instances.Add(new Instance { Id = Guid.NewGuid(), SubmitUserId = user, TemplateVersionId = version, CustomerId = owner, RefId = "R-" + db.Instances.Local.Count, IsSubmitted = true, CreatedOn = DateTime.Now });
                db.SaveChanges();
            }

            var left = (int[])ConfiguredDomain.Run(Config(), new[] { customer, other }, DeleteCustomerInstances, null, "left")[0];

            // The first customer must have none left, and the other customer must keep its one
            // instance.
            Assert.Equal(new[] { 0, 1 }, left);
        }

        [Fact]
        public void The_conversion_check_reports_a_condition_on_a_field_without_a_caption()
        {
            priroRo form;
            TextBox name;
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName).Form(out form).Page("person", "Person").Field("name", out name);
            // A null caption on the field that the condition tests is the case the conversion
            // check must report.
            name.Caption = null;
            var conditions = new ConditionCollection { Name = "Vis" };
            conditions.Add(new Condition { Name = "Vis", ConditionField = name, LogicalOperator = LogicalOperator.True });
            name.Parent.AddConditionCollection(conditions);

            var errors = eDocument.Api.Core.Handlers.Designer.ConvertBinaryToJsonHandler.GetConversionErrors(form);

            // The message holds an HTML list item naming the condition "Vis" and the section
            // "person".
            Assert.Contains(errors, e => e.Message.Contains("<li>Betingelse 'Vis' mangler verdi i seksjon 'person'.</li>"));
        }

        private static void ListTemplates()
        {
            // The input is the customer id followed by an administrator id.
            var ids = (Guid[])ConfiguredDomain.Input;
            using (var api = Start())
            using (var scope = api.ServiceLocator.BeginLifetimeScope())
            using (var db = new PriroroContext())
            {
                var handler = scope.Resolve<eDocument.Api.Core.Handlers.Designer.GetAllTemplatesForCustomerHandler>();
                var customerId = ids[0];
                var customer = db.Customers.Single(c => c.Id == customerId);
                // Each template is written as "Formid IsFromCatalog Status". The same handler is
                // called twice, with a different user and filter each time.
                Func<AdminUser, string, string[]> list = (admin, filter) =>
                    handler.GetAllTemplatesForCustomer(customer, admin, filter).Content.Select(t => (string)t["Formid"] + " " + t["IsFromCatalog"] + " " + t["Status"]).ToArray();
                // A plain administrator with the "all" filter.
                ConfiguredDomain.Set("admin", list(new AdminUser { Id = ids[1] }, "all"));
                // The same id made a super administrator, with the "superadmin" filter.
                ConfiguredDomain.Set("super", list(new AdminUser { Id = ids[1], IsSuperAdmin = true }, "superadmin"));
            }
        }

        [Fact]
        public void A_customers_designer_list_holds_its_own_templates_for_an_administrator_and_catalog_templates_for_a_super_administrator()
        {
            Guid customer = Guid.NewGuid(), publisher = Guid.NewGuid(), admin = Guid.NewGuid(), catalog = Guid.NewGuid();
            using (var db = new PriroroContext(_connectionString))
            {
                db.Customers.Add(new Customer { Id = customer, Username = "kommune", Name = "Kommunen", CreatedOn = DateTime.Now });
                db.Customers.Add(new Customer { Id = publisher, Username = "leverandor", Name = "Leverandøren", CreatedOn = DateTime.Now });
                db.TemplateCatalog.Add(new TemplateCatalog { Id = catalog, Name = "Felles", CreatedByConsumerId = publisher });
                db.ConsumerOnTemplateCatalog.Add(new ConsumerOnTemplateCatalog { ConsumerId = customer, CatalogId = catalog });
                Action<string, Guid, bool, bool> template = (formId, owner, active, inCatalog) =>
                {
                    Guid id = Guid.NewGuid(), version = Guid.NewGuid();
                    db.Templates.Add(new Template { Id = id, Name = formId, FormId = formId, CustomerId = owner, CurrentVersionId = version, CreatedOn = DateTime.Now });
                    db.TemplateVersions.Add(new TemplateVersion { Id = version, TemplateId = id, Version = 1, CreatedOn = DateTime.Now });
                    // Every template gets a subscription by the customer, with PublisherIsActive
                    // set from the active flag.
                    db.Subscriptions.Add(new Subscription { Id = Guid.NewGuid(), TemplateId = id, SubscribedByCustomerId = customer, CreatedByCustomerId = owner, PublisherIsActive = active, CreatedOn = DateTime.Now });
                    // Only templates marked inCatalog are put in the shared catalog that the
                    // customer belongs to through ConsumerOnTemplateCatalog.
                    if (inCatalog) db.TemplateOnTemplateCatalog.Add(new TemplateOnTemplateCatalog { TemplateId = id, TemplateCatalogId = catalog });
                };
                // The calls below seed the customer's own active and inactive templates (EGEN,
                // AV), and the publisher's templates in the catalog (KATALOG) and outside it
                // (UTENFOR).
                template("EGEN", customer, true, false);
                template("AV", customer, false, false);
                template("KATALOG", publisher, true, true);
                template("UTENFOR", publisher, true, false);
                db.SaveChanges();
            }

            var results = ConfiguredDomain.Run(Config(), new[] { customer, admin }, ListTemplates, null, "admin", "super");

            // The administrator sees only the customer's own two templates, with status Aktiv or
            // Inaktiv to match their subscriptions. They are sorted first, so the handler's order
            // does not matter.
            Assert.Equal(new[] { "AV False Inaktiv", "EGEN False Aktiv" }, ((string[])results[0]).OrderBy(t => t));
            // The super administrator sees only the catalog template; UTENFOR is absent because it
            // is not in the catalog.
            Assert.Equal(new[] { "KATALOG True Aktiv" }, results[1]);
        }

        private static void Publish()
        {
            var ids = (Guid[])ConfiguredDomain.Input;
            using (var api = Start())
            using (var scope = api.ServiceLocator.BeginLifetimeScope())
            {
                var handler = scope.Resolve<eDocument.Api.Core.Handlers.Designer.PublishHandler>();
                // The customer is given by Id only.
                var customer = new Customer { Id = ids[0] };
                Func<Guid, string> publish = version =>
                {
                    var result = handler.Publish(customer, version, false);
                    // Gives "status code" followed by either the response JSON in one line or the
                    // result's message when there is no content.
                    return (int)result.StatusCode + " " + (result.Content != null ? result.Content.ToString(Newtonsoft.Json.Formatting.None) : result.Message);
                };
                // Publishes the three versions given after the customer id, in input order.
                ConfiguredDomain.Set("results", new[] { publish(ids[1]), publish(ids[2]), publish(ids[3]) });
            }
        }

        [Fact]
        public void Publishing_a_version_needs_a_delivery_on_the_customers_subscription()
        {
            Guid customer = Guid.NewGuid(), flow = Guid.NewGuid(), withFlow = Guid.NewGuid(), without = Guid.NewGuid(), unknown = Guid.NewGuid();
            using (var db = new PriroroContext(_connectionString))
            {
                db.Customers.Add(new Customer { Id = customer, Username = "kommune", Name = "Kommunen", CreatedOn = DateTime.Now });
                db.FlowProcesses.Add(new FlowProcess { Id = flow, Name = "Behandling", CustomerId = customer });
                Action<Guid, Guid?> template = (version, flowProcess) =>
                {
                    var id = Guid.NewGuid();
                    db.Templates.Add(new Template { Id = id, Name = "Skjema", FormId = "F" + version, CustomerId = customer, CurrentVersionId = version, CreatedOn = DateTime.Now });
                    db.TemplateVersions.Add(new TemplateVersion { Id = version, TemplateId = id, CreatedOn = DateTime.Now });
                    // A subscription's FlowProcessId is null for the version published without a
                    // flow.
                    db.Subscriptions.Add(new Subscription { Id = Guid.NewGuid(), TemplateId = id, SubscribedByCustomerId = customer, CreatedByCustomerId = customer, FlowProcessId = flowProcess, PublisherIsActive = true, CreatedOn = DateTime.Now });
                };
                template(withFlow, flow);
                template(without, null);
                db.SaveChanges();
            }

            // The input is the customer id, then a version whose subscription has a flow, a
            // version whose subscription has none, and an id with no stored version.
            var results = (string[])ConfiguredDomain.Run(Config(), new[] { customer, withFlow, without, unknown }, Publish, null, "results")[0];

            // Only the version with a flow on its subscription publishes; the other two give
            // status 400 with their messages.
            Assert.Equal("200 {\"isSuccess\":true}", results[0]);
            Assert.Equal("400 Skjemaet kan ikke aktiveres. Forsendelse mangler og må legges inn før skjeamet aktiveres.", results[1]);
            Assert.Equal("400 Det finnes ingen versjon med id " + unknown + ".", results[2]);
        }

        private static void ActiveTemplates()
        {
            using (var api = Start())
            using (var scope = api.ServiceLocator.BeginLifetimeScope())
            {
                // The customer is found by its username, "kommune".
                var result = scope.Resolve<eDocument.Api.Core.Handlers.Template.GetActiveTemplatesForCustomerHandler>().GetActiveTemplatesForCustomer("kommune").Result;
                ConfiguredDomain.Set("forms", result.Content["templates"].Select(t => (string)t["formId"]).ToArray());
            }
        }

        [Fact]
        public void A_customers_active_templates_are_those_both_sides_have_switched_on_within_their_dates()
        {
            Guid customer = Guid.NewGuid();
            using (var db = new PriroroContext(_connectionString))
            {
                db.Customers.Add(new Customer { Id = customer, Username = "kommune", Name = "Kommunen", CreatedOn = DateTime.Now });
                Action<string, bool, bool?, DateTime?, DateTime?> template = (formId, publisher, subscriber, from, to) =>
                {
                    var id = Guid.NewGuid();
                    db.Templates.Add(new Template { Id = id, Name = formId, FormId = formId, CustomerId = customer, CurrentVersionId = Guid.NewGuid(), CreatedOn = DateTime.Now });
                    db.Subscriptions.Add(new Subscription { Id = Guid.NewGuid(), TemplateId = id, SubscribedByCustomerId = customer, CreatedByCustomerId = customer,
                        PublisherIsActive = publisher, SubscriberIsActive = subscriber, FromDate = from, ToDate = to, CreatedOn = DateTime.Now });
                };
                // The calls below seed six subscriptions, one per case: both sides on with no
                // dates (B-OPEN, with SubscriberIsActive left null); on within today (A-TODAY);
                // publisher off; subscriber off; a ToDate of yesterday; a FromDate of tomorrow.
                template("B-OPEN", true, null, null, null);
                template("A-TODAY", true, true, DateTime.Today, DateTime.Today.AddHours(1));
                template("OFF-PUBLISHER", false, true, null, null);
                template("OFF-SUBSCRIBER", true, false, null, null);
                template("ENDED", true, null, null, DateTime.Today.AddDays(-1));
                template("FUTURE", true, null, DateTime.Today.AddDays(1), null);
                db.SaveChanges();
            }

            var forms = (string[])ConfiguredDomain.Run(Config(), null, ActiveTemplates, null, "forms")[0];

            // Only the two open cases are kept, and the comparison also expects A-TODAY before
            // B-OPEN although B-OPEN was seeded first. A-TODAY's window lies within today and is
            // expected at any hour the test runs.
            Assert.Equal(new[] { "A-TODAY", "B-OPEN" }, forms);
        }

        private static void DownloadJson()
        {
            var ids = (Guid[])ConfiguredDomain.Input;
            using (var api = Start())
            using (var scope = api.ServiceLocator.BeginLifetimeScope())
            {
                var handler = scope.Resolve<eDocument.Api.Core.Handlers.Vapour.DownloadJsonHandler>();
                // The first call uses the right token, and its JSON result is stored as a string.
                ConfiguredDomain.Set("json", handler.DownloadJson(ids[0], "", "vapour-token"));
                try { handler.DownloadJson(ids[0], "", "wrong-token"); }
                catch (Exception e) { ConfiguredDomain.Set("token", e.Message); }
                // An instance id is passed where a pending process id belongs, so no pending
                // process is found.
                try { handler.DownloadJson(ids[1], "", "vapour-token"); }
                catch (Exception e) { ConfiguredDomain.Set("pending", e.Message); }
                // A token that is valid but belongs to another customer's client.
                try { handler.DownloadJson(ids[0], "", "other-token"); }
                catch (Exception e) { ConfiguredDomain.Set("other", e.Message); }
            }
        }

        [Fact]
        public void A_vapour_client_downloads_a_pending_process_as_json_with_its_token_only()
        {
            // The seeding below links the pending aborted process to its instance, the instance to
            // a template version, the template to a subscription with a form box, and the box to
            // the client holding "vapour-token".
            Guid customer = Guid.NewGuid(), template = Guid.NewGuid(), version = Guid.NewGuid(), instance = Guid.NewGuid(), pending = Guid.NewGuid(), client = Guid.NewGuid(), box = Guid.NewGuid(), other = Guid.NewGuid();
            TextBox name;
            var form = Form(out name);
            Directory.CreateDirectory(Path.Combine(_folder, "eDocumentTemplateVersion"));
            // The template version's designer JSON is written under eDocumentTemplateVersion in
            // the test folder, the base folder named in the config, in a file named after the
            // version id.
            File.WriteAllText(Path.Combine(_folder, "eDocumentTemplateVersion", version + ".json"), form.JsonSerialize(JsonSerializeContext.Designer).ToString());
            Directory.CreateDirectory(Path.Combine(_folder, "CoreModel"));
            // The instance's core model is written as XML under CoreModel, in a file named after
            // the instance id, with the name field filled in.
            File.WriteAllText(Path.Combine(_folder, "CoreModel", instance.ToString()), new ModelBuilder().SetValue(name, "Kari Nordmann").Model.ExtractXml(false, false, false).OuterXml);
            using (var db = new PriroroContext(_connectionString))
            {
                db.Customers.Add(new Customer { Id = customer, Username = "kommune", Name = "Kommunen", CreatedOn = DateTime.Now });
                db.Templates.Add(new Template { Id = template, Name = "Byggesak", FormId = "F1", CustomerId = customer, CurrentVersionId = version, CreatedOn = DateTime.Now });
                db.TemplateVersions.Add(new TemplateVersion { Id = version, TemplateId = template, Version = 1, CreatedOn = DateTime.Now });
                db.Instances.Add(new Instance { Id = instance, TemplateVersionId = version, CustomerId = customer, RefId = "AB12-34", IsSubmitted = true, CreatedOn = DateTime.Now });
                db.Customers.Add(new Customer { Id = other, Username = "annen", Name = "Annen kommune", CreatedOn = DateTime.Now });
                db.VapourClients.Add(new VapourClient { Id = client, Name = "Arkiv", CustomerId = customer, Token = "vapour-token" });
                db.VapourClients.Add(new VapourClient { Id = Guid.NewGuid(), Name = "Arkiv", CustomerId = other, Token = "other-token" });
                db.FormBoxes.Add(new FormBox { Id = box, Name = "Arkiv", CustomerId = customer, VapourClientId = client });
                db.Subscriptions.Add(new Subscription { Id = Guid.NewGuid(), TemplateId = template, SubscribedByCustomerId = customer, CreatedByCustomerId = customer, FormBoxId = box, PublisherIsActive = true, CreatedOn = DateTime.Now });
                db.AbortedProcesses.Add(new AbortedProcess { Id = pending, InstanceId = instance, CustomerId = customer, InvokerCustomerId = customer, AbortedOn = DateTime.Now, IsPending = true });
                db.SaveChanges();
            }

            // The input is the pending process id, then the instance id. The four results come
            // back in the order "json", "token", "pending", "other".
            var results = ConfiguredDomain.Run(Config(), new[] { pending, instance }, DownloadJson, null, "json", "token", "pending", "other");

            // The downloaded JSON must contain the field value written in the core model file.
            Assert.Contains("Kari Nordmann", (string)results[0]);
            Assert.Equal("invalid apiToken", results[1]);
            Assert.Equal("No pending process with id " + instance, results[2]);
            Assert.Equal("vapour client not authorized on given box.", results[3]);
        }
    }
}
