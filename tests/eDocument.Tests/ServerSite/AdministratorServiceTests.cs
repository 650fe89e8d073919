/*
 * Exercises the server's AdministratorService over HTTP through the administrator portal's proxy,
 * against a ServerSite that xUnit shares across this class. Tests set up data through the
 * service's own Update call, through rows written directly with a DefaultDbFactory on the site's
 * connection string, or through form and model files written into the site's DataFolder. Each test
 * then calls one service method and checks the answer, or reads the database back through the
 * site's Scalar. The site and its database outlive every test, so each test makes its own
 * consumers and ids to keep from seeing other tests' rows. Exceptions thrown on the server arrive
 * as SoapException. The last test starts a second site with jira.* settings and answers the
 * tracker's SOAP calls from a local HttpListener.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Linq;
using eDocument.Controls;
using eDocument.Core.Fluent;
using eDocument.Model;
using eDocument.Core.Model;
using eDocument.Tests.ViewerHost;
using Xunit;
using Assert = Xunit.Assert;
using TextBox = eDocument.Controls.TextBox;
using priroRo = eDocument.DOM.priroRo;
using AdminProxy = global::eDocument.Server.Administrator.eDocument.Server.Services;

namespace eDocument.Tests.ServerSite
{
    /// <summary>The server's AdministratorService through the administrator portal's (027) proxy (see ServerSite).</summary>
    public class AdministratorServiceTests : IClassFixture<ServerSite>
    {
        /// <summary>
        /// The single site xUnit creates for the class and passes to every test instance.
        /// </summary>
        private readonly ServerSite _site;

        public AdministratorServiceTests(ServerSite site)
        {
            _site = site;
        }

        [Fact]
        public void Update_saves_a_new_and_a_changed_category_of_the_data_set_and_the_consumers_categories_list_them()
        {
            // A customer of its own, so listing its categories sees only the row this test adds.
            var consumer = _site.AddCustomer("kategorikunde", "Kategorikunden", "hemmelig");
            var service = new AdminProxy.AdministratorService { Url = _site.Url + "Services/AdministratorService.asmx" };
            var ds = new AdminProxy.eDocumentDataSet();
            var row = ds.eDocumentTemplateCategory.NeweDocumentTemplateCategoryRow();
            row.eDocumentTemplateCategoryID = Guid.NewGuid();
            row.ConsumerID = consumer;
            row.Code = "SKOLE";
            row.Name = "skole";
            row.Caption = "Skole";
            row.CreatedOn = DateTime.Now;
            // The row must be added to its table for Update to send it as new.
            ds.eDocumentTemplateCategory.AddeDocumentTemplateCategoryRow(row);

            service.Update(ds);
            var saved = service.GetEDocumentTemplateCategories(consumer);
            Assert.Equal(new[] { "Skole" }, saved.eDocumentTemplateCategory.Select(c => c.Caption).ToArray());

            // The edit is made on the dataset the service returned and then sent back. Still
            // getting exactly one caption afterwards shows that Update changed the saved row
            // instead of adding a second one.
            saved.eDocumentTemplateCategory[0].Caption = "Skoler";
            service.Update(saved);
            var changed = service.GetEDocumentTemplateCategories(consumer);
            Assert.Equal(new[] { "Skoler" }, changed.eDocumentTemplateCategory.Select(c => c.Caption).ToArray());
        }

        [Fact]
        public void DryDelete_marks_the_template_deleted_and_unpublished_and_deletes_its_subscriptions_and_an_unknown_template_is_refused()
        {
            var publisher = _site.AddCustomer("slettekunde", "Slettekunden", "hemmelig");
            var subscriber = _site.AddCustomer("slettabonnent", "Slettabonnenten", "hemmelig");
            Guid template = Guid.NewGuid(), other = Guid.NewGuid();
            using (var db = new DefaultDbFactory(_site.ConnectionString).CreateDbContext())
            {
                // Two templates, each with one subscription by the same subscriber, so the
                // untouched one can show that the delete reaches only the named template.
                foreach (var id in new[] { template, other })
                {
                    // FormId comes from the id, which keeps the two templates' form ids apart.
                    db.Templates.Add(new Template { Id = id, Name = "Skjema", FormId = id.ToString("N"), CustomerId = publisher, CurrentVersionId = Guid.NewGuid(), CreatedOn = DateTime.Now, IsPublished = true });
                    db.Subscriptions.Add(new Subscription { Id = Guid.NewGuid(), TemplateId = id, SubscribedByCustomerId = subscriber, CreatedByCustomerId = publisher, PublisherIsActive = true, CreatedOn = DateTime.Now });
                }
                db.SaveChanges();
            }
            var service = new AdminProxy.AdministratorService { Url = _site.Url + "Services/AdministratorService.asmx" };

            service.DryDeletevlaRenTemplate(template);

            // Counts a template's subscriptions straight from the database, without going through
            // the service.
            Func<Guid, int> subscriptions = id => Convert.ToInt32(_site.Scalar("SELECT COUNT(*) FROM [dbo].[Subscription] WHERE [eDocumentTemplateID] = @id", ("@id", id)));
            Assert.Equal(0, subscriptions(template));
            Assert.Equal(1, subscriptions(other));
            // After the delete the template is still returned by its id, now marked deleted and
            // unpublished.
            var deleted = service.GetEDocumentTemplateByEDocumentTemplateID(template).eDocumentTemplate[0];
            Assert.True(deleted.IsDeleted);
            Assert.False(deleted.IsPublished);
            // An id with no template: the server's error comes back through the proxy as a
            // SoapException that keeps its message.
            var refused = Assert.Throws<SoapException>(() => service.DryDeletevlaRenTemplate(Guid.NewGuid()));
            Assert.Contains("No template with ID", refused.Message);
        }

        [Fact]
        public void The_aggregated_xsd_of_a_template_version_holds_any_number_of_the_forms_documents()
        {
            priroRo form;
            TextBox name;
            // The field is named name and the builder uses FieldName identifiers; the XPath below
            // looks for an element with that name.
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName).Form(out form).Page("person", "Person").Field("name", out name);
            var versionId = Guid.NewGuid();
            var folder = Directory.CreateDirectory(Path.Combine(_site.DataFolder, "eDocumentTemplateVersion")).FullName;
            // The version exists only as this designer JSON file under the site's DataFolder, with
            // no version row in the database, and the answer below is built from it.
            File.WriteAllText(Path.Combine(folder, versionId + ".json"), form.JsonSerialize(JsonSerializeContext.Designer).ToString());
            var service = new AdminProxy.AdministratorService { Url = _site.Url + "Services/AdministratorService.asmx" };

            var xsd = new XmlDocument();
            xsd.LoadXml(service.GetAggregatedXSDAsString(versionId));

            var ns = new XmlNamespaceManager(xsd.NameTable);
            ns.AddNamespace("xs", "http://www.w3.org/2001/XMLSchema");
            // The root element eDocuments must hold a sequence whose belbeVex element may repeat
            // without limit and contains the form's field.
            var document = xsd.SelectSingleNode("/xs:schema/xs:element[@name='eDocuments']/xs:complexType/xs:sequence/xs:element[@name='belbeVex']", ns);
            Assert.NotNull(document);
            Assert.Equal("unbounded", document.Attributes["maxOccurs"].Value);
            Assert.NotNull(document.SelectSingleNode(".//xs:element[@name='name']", ns));
        }

        /// <summary>The site's AdministratorService (this class's site unless another is given).</summary>
        private AdminProxy.AdministratorService Service(ServerSite site = null) => new AdminProxy.AdministratorService { Url = (site ?? _site).Url + "Services/AdministratorService.asmx" };

        /// <summary>A consumer saved through Update, as the administrator's pages make one (no JSON properties).</summary>
        private Guid SaveConsumer(string name, Guid? createdBy = null, string postUrl = null)
        {
            var ds = new AdminProxy.eDocumentDataSet();
            var row = ds.Consumer.NewConsumerRow();
            row.ConsumerID = Guid.NewGuid();
            // The username is the new id in N format (32 hex digits), which keeps usernames unique
            // on the shared site across tests and repeated calls.
            row.Username = row.ConsumerID.ToString("N");
            row.Password = "hemmelig";
            row.Name = name;
            row.CreatedOn = DateTime.Now;
            row.IsTest = false;
            row.InstallationTypeCode = 0;
            // The parent and the post URL are set only when given; otherwise those columns stay
            // unset in the row.
            if (createdBy != null) row.CreatedByConsumerID = createdBy.Value;
            if (postUrl != null) row.HttpPostUrl = postUrl;
            ds.Consumer.AddConsumerRow(row);
            Service().Update(ds);
            return row.ConsumerID;
        }

        [Fact]
        public void Consumers_saved_by_Update_are_found_by_part_of_their_name_and_only_those_with_a_post_url_are_asked_for_their_version()
        {
            // A parent and two children, and only the sykehus child has a post URL.
            var parent = SaveConsumer("Vestland fylke");
            SaveConsumer("Vestland skole", parent);
            SaveConsumer("Vestland sykehus", parent, "http://127.0.0.1:1/");
            var service = Service();

            // GetConsumerByName matches part of a name, so Vestland finds all three; the names are
            // sorted because the order of the answer is not part of the check.
            Assert.Equal(new[] { "Vestland fylke", "Vestland skole", "Vestland sykehus" }, service.GetConsumerByName("Vestland").Consumer.Select(c => c.Name).OrderBy(n => n).ToArray());
            Assert.Empty(service.GetConsumerByName("Nordland").Consumer);
            var asked = service.GetConsumerWithPostUrl(parent);
            // Success may come back null when no consumer answered, and it is then read as empty.
            Assert.Empty(asked.Success ?? new AdminProxy.ConsumerWithPostUrl[0]);
            // Only the child with a post URL is asked for its version; the other child and the
            // parent appear in neither list. The URL on port 1 gives no answer, so it lands among
            // the failures.
            Assert.Equal(new[] { "Vestland sykehus" }, asked.Failures.Select(c => c.Name).ToArray());
        }

        [Fact]
        public void A_consumer_whose_post_url_never_answers_is_listed_among_the_failures_in_time()
        {
            // Port 0 lets the OS pick a free port, which is read back from LocalEndpoint below.
            var silent = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            silent.Start(); // takes the connection and never answers
            try
            {
                var parent = SaveConsumer("Agder fylke");
                SaveConsumer("Agder sykehus", parent, "http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/");
                // The call has to return with this consumer among the failures; if it waited for
                // an answer that never comes, the test would never finish.
                var asked = Service().GetConsumerWithPostUrl(parent);
                Assert.Equal(new[] { "Agder sykehus" }, asked.Failures.Select(c => c.Name).ToArray());
            }
            finally { silent.Stop(); }
        }

        [Fact]
        public void An_xsl_uploaded_by_Update_is_read_back_and_an_unknown_one_is_refused()
        {
            const string xsl = "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:template match=\"/\"><kvittering /></xsl:template></xsl:stylesheet>";
            var ds = new AdminProxy.eDocumentDataSet();
            var row = ds.Xsl.NewXslRow();
            row.XslID = Guid.NewGuid();
            row.Name = "Kvittering";
            row.ConsumerID = _site.AddCustomer("xslkunde", "Xslkunden", "hemmelig");
            row.CreatedOn = DateTime.Now;
            // The stylesheet is stored as UTF-8 bytes and must come back as exactly the same
            // string.
            row.Binary = Encoding.UTF8.GetBytes(xsl);
            ds.Xsl.AddXslRow(row);
            var service = Service();

            service.Update(ds);

            Assert.Equal(xsl, service.GetXslFileAsString(row.XslID));
            // An unknown XslID is refused with a SoapException.
            Assert.Throws<SoapException>(() => service.GetXslFileAsString(Guid.NewGuid()));
        }

        /// <summary>Submitted instances of a one-field form's version, each with its stored answer.</summary>
        private static (Guid Version, Guid[] Instances) SubmittedInstances(ServerSite site, Guid customer, params string[] names)
        {
            priroRo form;
            TextBox name;
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName).Form(out form).Page("person", "Person").Field("name", out name);
            Guid template = Guid.NewGuid(), version = Guid.NewGuid();
            var instances = names.Select(n => Guid.NewGuid()).ToArray();
            // The form is stored in binary under the bare version id, with no extension, unlike
            // the .json designer file the xsd test writes.
            File.WriteAllBytes(Path.Combine(Directory.CreateDirectory(Path.Combine(site.DataFolder, "eDocumentTemplateVersion")).FullName, version.ToString()), form.BinarySerialize());
            // Each instance's answers are stored as model XML at CoreModel/{instance id} under the
            // DataFolder.
            var models = Directory.CreateDirectory(Path.Combine(site.DataFolder, "CoreModel")).FullName;
            using (var db = new DefaultDbFactory(site.ConnectionString).CreateDbContext())
            {
                // FormId includes the version, so templates made by several calls on the shared
                // site don't clash.
                db.Templates.Add(new Template { Id = template, Name = "Skjema", FormId = "SKJEMA-" + version.ToString("N"), CustomerId = customer, CurrentVersionId = version, CreatedOn = DateTime.Now, IsPublished = true });
                db.TemplateVersions.Add(new TemplateVersion { Id = version, TemplateId = template, CreatedOn = DateTime.Now, Version = 1 });
                for (int i = 0; i < names.Length; i++)
                {
                    // RefId is R, then the index, then the version's first five hex digits: index
                    // 1 of a version starting 3f2a9c gives R13f2a9.
                    db.Instances.Add(new Instance { Id = instances[i], TemplateVersionId = version, CustomerId = customer, RefId = "R" + i + version.ToString("N").Substring(0, 5), IsSubmitted = true, CreatedOn = DateTime.Now, SubmittedOn = DateTime.Now });
                    // The stored XML holds one value, the name at the same index in names.
                    File.WriteAllText(Path.Combine(models, instances[i].ToString()), new ModelBuilder().SetValue(name, names[i]).Model.ExtractXml(false, false, false).OuterXml);
                }
                db.SaveChanges();
            }
            return (version, instances);
        }

        /// <summary>A submitted instance (see SubmittedInstances) of a new customer of the site and a process of the customer without actions, saved.</summary>
        private static (Guid Instance, Guid Process) InstanceWithEmptyProcess(ServerSite site, string username, string name)
        {
            var consumer = site.AddCustomer(username, name, "hemmelig");
            var (_, instances) = SubmittedInstances(site, consumer, "Kari");
            // A process of this consumer with no actions, saved without any action rows.
            var process = new eDocument.Model.Process("Tom prosess", consumer);
            using (var db = new DefaultDbFactory(site.ConnectionString).CreateDbContext())
            {
                db.Processes.Add(process);
                db.SaveChanges();
            }
            // process.Id is read only after SaveChanges has stored the process.
            return (instances[0], process.Id);
        }

        [Fact]
        public void The_aggregated_xml_holds_each_submitted_instance_and_a_consumer_without_json_properties_gets_its_friendly_pdf()
        {
            // Saved through Update, so this consumer has no JSON properties.
            var consumer = SaveConsumer("Pdfkunden");
            var (version, instances) = SubmittedInstances(_site, consumer, "Kari", "Ola");
            var service = Service();

            var xml = new XmlDocument();
            xml.LoadXml(service.GetAggregatedXmlResponseAsString(version));
            // Each of the two stored answers appears in the aggregate; they are sorted because the
            // order in the XML is not part of the check.
            Assert.Equal(new[] { "Kari", "Ola" }, xml.DocumentElement.SelectNodes("//*[local-name()='name']").Cast<XmlNode>().Select(n => n.InnerText).OrderBy(n => n).ToArray());

            var pdf = service.GetEDocumentInstanceFriendlyPdfResponseAsBinary(instances[0]);
            // The binary starts with the PDF file header.
            Assert.Equal("%PDF", Encoding.ASCII.GetString(pdf, 0, 4));
            // An unknown instance yields null rather than a SoapException.
            Assert.Null(service.GetEDocumentInstanceFriendlyPdfResponseAsBinary(Guid.NewGuid()));
        }

        [Fact]
        public void A_process_run_on_an_instance_answers_with_the_run_recorded_and_one_on_an_unknown_instance_or_aborted_run_is_refused()
        {
            var (instance, process) = InstanceWithEmptyProcess(_site, "proseskunde", "Prosesskunden");
            var service = Service();

            // The process has no actions, so it runs straight to its abort.
            service.ExecuteProcessOnInstanceByInstanceIDAndProcessID(instance, process);

            // A process without actions runs to its abort, which is stored for the administrator to see.
            Assert.Contains("No actions registered for process Tom prosess", (string)_site.Scalar("SELECT [Description] FROM [dbo].[AbortedProcess] WHERE [eDocumentInstanceID] = @id", ("@id", instance)));
            // An unknown instance id is refused, and the message names the instance parameter.
            var refused = Assert.Throws<SoapException>(() => service.ExecuteProcessOnInstanceByInstanceIDAndProcessID(Guid.NewGuid(), process));
            Assert.Contains("Parameter name: instance", refused.Message);
            // Cancelling an aborted-process id that does not exist is refused too.
            Assert.Throws<SoapException>(() => service.CancelAbortedProcessAndExecuteOther(new[] { Guid.NewGuid() }, process));
        }

        /// <summary>
        /// The JIRA appender, turned on by the server's settings jira.*, against a local stand-in of JIRA's SOAP service
        /// (this test's listener, which answers each call and keeps what it was sent).
        /// </summary>
        [Fact]
        public void With_jira_settings_an_aborted_process_opens_an_issue_a_failed_restart_comments_on_it_and_a_cancel_resolves_it()
        {
            // A free port for the listener that serves the jira.url given to the site below.
            int port = Site.FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // Hands each call from the listener task to the test thread, which waits on it with a
            // timeout.
            var calls = new System.Collections.Concurrent.BlockingCollection<(string Operation, string Body)>();
            var jira = Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    // Closing the listener in finally makes GetContext throw, which ends this
                    // task.
                    try { ctx = listener.GetContext(); } catch (HttpListenerException) { return; }
                    string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                    // The operation is the local name of the first element inside the SOAP Body,
                    // for example login or createIssue.
                    string operation = XDocument.Parse(body).Descendants(XName.Get("Body", "http://schemas.xmlsoap.org/soap/envelope/")).Single().Elements().First().Name.LocalName;
                    calls.Add((operation, body));
                    const string issue = "xsi:type='ns2:RemoteIssue' xmlns:ns2='http://beans.soap.rpc.jira.atlassian.com'><key xsi:type='xsd:string'>EDOC-1</key>";
                    string ns = operation == "progressWorkflowAction" ? "https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2" : "https://tracker.example/jira/rpc/soap/jirasoapservice-v2";
                    // login returns a token and the JQL search returns one issue with key EDOC-1.
                    // addComment returns nothing, and any other operation returns that same issue.
                    string answer =
                        operation == "login" ? "<loginReturn xsi:type='xsd:string'>tok-7</loginReturn>"
                        : operation == "getIssuesFromJqlSearch" ? "<getIssuesFromJqlSearchReturn soapenc:arrayType='ns2:RemoteIssue[1]' xsi:type='soapenc:Array' xmlns:ns2='http://beans.soap.rpc.jira.atlassian.com'><item " + issue + "</item></getIssuesFromJqlSearchReturn>"
                        : operation == "addComment" ? ""
                        : "<" + operation + "Return " + issue + "</" + operation + "Return>";
                    byte[] bytes = Encoding.UTF8.GetBytes(
                        "<soapenv:Envelope xmlns:soapenv='http://schemas.xmlsoap.org/soap/envelope/' xmlns:soapenc='http://schemas.xmlsoap.org/soap/encoding/' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance'><soapenv:Body>" +
                        "<ns1:" + operation + "Response soapenv:encodingStyle='http://schemas.xmlsoap.org/soap/encoding/' xmlns:ns1='" + ns + "'>" + answer + "</ns1:" + operation + "Response></soapenv:Body></soapenv:Envelope>");
                    ctx.Response.ContentType = "text/xml; charset=utf-8";
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
            });
            try
            {
                // A second site started with the jira.* settings, so the shared site's settings
                // stay untouched.
                using (var site = new ServerSite(new string[0], ("jira.url", "http://127.0.0.1:" + port + "/"), ("jira.username", "edoc"), ("jira.password", "hemmelig"),
                    ("jira.project", "EDOC"), ("jira.canceledresolution", "6"), ("jira.fieldabortedprocessid", "10100"), ("jira.fieldrefid", "10101")))
                {
                    var (instance, process) = InstanceWithEmptyProcess(site, "jirakunde", "Jirakunden");
                    var service = Service(site);
                    // Takes calls in arrival order, skipping calls of other operations, until one
                    // matches. Each wait lasts up to 60000 ms, and a timeout fails the test with
                    // the site's output in the message.
                    Func<string, string> next = operation =>
                    {
                        for (;;)
                        {
                            Assert.True(calls.TryTake(out var call, 60000), "JIRA was not called: " + operation + "\n" + site.Output);
                            if (call.Operation == operation) return call.Body;
                        }
                    };

                    // The empty process aborts, and that abort should log in and then open an
                    // issue.
                    service.ExecuteProcessOnInstanceByInstanceIDAndProcessID(instance, process);
                    Assert.Contains(">edoc<", next("login"));
                    string created = next("createIssue");
                    var aborted = (Guid)site.Scalar("SELECT [AbortedProcessID] FROM [dbo].[AbortedProcess] WHERE [eDocumentInstanceID] = @id", ("@id", instance));
                    var refId = (string)site.Scalar("SELECT [ReferenceNumber] FROM [dbo].[eDocumentInstance] WHERE [eDocumentInstanceID] = @id", ("@id", instance));
                    // Setting jira.fieldabortedprocessid 10100 appears as customfield_10100,
                    // carrying the aborted-process id; the instance's reference number is sent,
                    // and so is text starting with the consumer's name.
                    Assert.Contains(">customfield_10100<", created);
                    Assert.Contains(">" + aborted + "<", created);
                    Assert.Contains(">" + refId + "<", created);
                    Assert.Contains("Jirakunden - ", created);

                    // Restarting the still-empty process fails again: the issue is searched by the
                    // aborted id, then EDOC-1, the key the search returned, gets a comment marking
                    // the failure.
                    service.RestartAbortedProcess(aborted);
                    Assert.Contains(aborted.ToString(), next("getIssuesFromJqlSearch"));
                    string comment = next("addComment");
                    Assert.Contains(">EDOC-1<", comment);
                    Assert.Contains(" failed@", comment);

                    // Cancelling adds a Canceled@ comment and then resolves the issue with 6, the
                    // value of jira.canceledresolution.
                    service.CancelAbortedProcessAndExecuteOther(new[] { aborted }, process);
                    Assert.Contains("Canceled@", next("addComment"));
                    string resolved = next("progressWorkflowAction");
                    Assert.Contains(">resolution<", resolved);
                    Assert.Contains(">6<", resolved);
                }
            }
            finally
            {
                // Ends the listener task; the task is not awaited.
                listener.Close();
            }
        }
    }
}
