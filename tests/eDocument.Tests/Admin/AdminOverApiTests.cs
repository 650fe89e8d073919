/*
 * Runs the administrator's pages against the API through one shared fixture. Each test seeds rows
 * straight into the shared database with Sql, logs in through a browser, and checks what the page
 * shows or what the database holds afterwards. xUnit builds AdminAndApiSites once for the class
 * and hands it to every test, so each test uses fresh Guids to keep its rows apart from the
 * others'. Two tests call the sync instead and then read the customer's TemplateSyncResultData to
 * find the master's refusal: one calls the web reference directly and the other waits on the
 * scheduled job.
 */
using System;
using System.Data.SqlClient;
using Xunit;
using AdministratorService = eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;

namespace eDocument.Tests.Admin
{
    /// <summary>The administrator and the API as they run, side by side on one database.</summary>
    public sealed class AdminAndApiSites : AdminSite
    {
        /// <summary>
        /// The only difference from a plain AdminSite is the true passed to its constructor; this
        /// class holds no state of its own.
        /// </summary>
        public AdminAndApiSites() : base(true)
        {
        }
    }

    /// <summary>The administrator's pages that ask the API's Services/AdministratorService.asmx (003's and 026's halves of the one AdministratorService) by its web reference.</summary>
    public class AdminOverApiTests : IClassFixture<AdminAndApiSites>
    {
        /// <summary>
        /// There is one fixture for every test in the class, and nothing here deletes seeded rows,
        /// so what one test inserts stays in the database for the tests after it.
        /// </summary>
        private readonly AdminAndApiSites _sites;

        public AdminOverApiTests(AdminAndApiSites sites)
        {
            _sites = sites;
        }

        [Fact]
        public void A_template_versions_page_shows_the_version_the_apis_administrator_service_reads_from_the_database()
        {
            // Both ids are new Guids, so this test's template and version cannot collide with rows
            // other tests leave in the shared database.
            Guid template = Guid.NewGuid(), version = Guid.NewGuid();
            // The template names @version as its current version before that version row is
            // inserted by the next statement.
            _sites.Sql("INSERT INTO [dbo].[eDocumentTemplate] ([eDocumentTemplateID], [FormID], [Name], [UploadedByConsumerID], [Visibility], [CreatedOn], [CurrentEDocumentTemplateVersionID], [IsDeleted], [IsPublished], [IsPrefillEnabled], [FriendlyPDFResponse], [FriendlyPDFPrint], [UpdateSavedToCurrentVersion], [IsMaintainedInWebDesigner], [IsLockedBySuperAdmin]) VALUES (@id, 'soknad', 'Byggesak', @customer, 0, @now, @version, 0, 1, 0, 0, 0, 0, 0, 0)",
                ("@id", template), ("@customer", _sites.CustomerId), ("@now", DateTime.Now), ("@version", version));
            // Version 7 and the comment 'Ny vedleggsliste' are the values the page must echo back.
            // Guid.Empty is passed as @none for MergeWithXftTemplateVersionID.
            _sites.Sql("INSERT INTO [dbo].[eDocumentTemplateVersion] ([eDocumentTemplateVersionID], [eDocumentTemplateID], [CreatedOn], [Version], [MergeWithXftTemplateVersionID], [Comment], [SignMode], [SignObject], [IsDraft]) VALUES (@id, @template, @now, 7, @none, 'Ny vedleggsliste', 0, 0, 0)",
                ("@id", version), ("@template", template), ("@now", DateTime.Now), ("@none", Guid.Empty));
            var browser = _sites.LogIn();

            // The details page gets its data through the API's administrator service, so this one
            // GET exercises the page, the web reference and the service together.
            var page = browser.Get("eDocumentTemplateVersion/Details.aspx?eDocumentTemplateVersionID=" + version);

            // The regex captures the text of the lblMessage element up to the first '<'. If the
            // label is absent, the match fails and Groups[1].Value is empty, so the check below
            // passes as well.
            var message = System.Text.RegularExpressions.Regex.Match(page, "lblMessage\">([^<]*)<").Groups[1].Value;
            // The message itself is the failure text, so any error the page reports shows up in
            // the test output.
            Assert.True(message == "", message);
            Assert.Contains("Ny vedleggsliste", page);
            // Matching '>7<' checks that the version number stands alone inside an element, not
            // merely somewhere in the markup.
            Assert.Contains(">7<", page);
            // The name comes from the template row, not the version row, so the page must join the
            // version to its template.
            Assert.Contains("Byggesak", page);
        }
        [Fact]
        public void A_template_deleted_from_its_delete_page_is_marked_deleted_and_the_page_goes_on_to_the_template_list()
        {
            Guid template = Guid.NewGuid();
            // Guid.Empty is given as the current version, so this template has no version row at
            // all.
            _sites.Sql("INSERT INTO [dbo].[eDocumentTemplate] ([eDocumentTemplateID], [FormID], [Name], [UploadedByConsumerID], [Visibility], [CreatedOn], [CurrentEDocumentTemplateVersionID], [IsDeleted], [IsPublished], [IsPrefillEnabled], [FriendlyPDFResponse], [FriendlyPDFPrint], [UpdateSavedToCurrentVersion], [IsMaintainedInWebDesigner], [IsLockedBySuperAdmin]) VALUES (@id, 'slettes', 'Slettes', @customer, 0, @now, @none, 0, 1, 0, 0, 0, 0, 0, 0)",
                ("@id", template), ("@customer", _sites.CustomerId), ("@now", DateTime.Now), ("@none", Guid.Empty));
            var browser = _sites.LogIn();
            // Post takes no address, so the delete page must be loaded first for the button to be
            // submitted from it.
            browser.Get("eDocumentTemplate/Delete.aspx?eDocumentTemplateID=" + template);

            browser.Post("btnDelete");

            // A successful delete redirects to the template list; Address is where the browser
            // ended up.
            Assert.EndsWith("/eDocumentTemplate/List.aspx", browser.Address.AbsolutePath);
            // The row must still exist with IsDeleted set. If it were removed, ExecuteScalar would
            // return null, Convert.ToBoolean(null) would give false, and the assertion would fail.
            Assert.True(Convert.ToBoolean(_sites.Sql("SELECT [IsDeleted] FROM [dbo].[eDocumentTemplate] WHERE [eDocumentTemplateID] = @id", ("@id", template))));
        }
        [Fact]
        public void A_templates_details_page_lists_its_versions_and_tells_the_draft_from_the_published()
        {
            Guid template = Guid.NewGuid(), published = Guid.NewGuid();
            // The template's current version is the published one, not the draft added below.
            _sites.Sql("INSERT INTO [dbo].[eDocumentTemplate] ([eDocumentTemplateID], [FormID], [Name], [Comment], [UploadedByConsumerID], [Visibility], [CreatedOn], [CurrentEDocumentTemplateVersionID], [IsDeleted], [IsPublished], [IsPrefillEnabled], [FriendlyPDFResponse], [FriendlyPDFPrint], [UpdateSavedToCurrentVersion], [IsMaintainedInWebDesigner], [IsLockedBySuperAdmin]) VALUES (@id, 'utkast', 'Utkastskjema', '', @customer, 0, @now, @version, 0, 1, 0, 0, 0, 0, 0, 0)",
                ("@id", template), ("@customer", _sites.CustomerId), ("@now", DateTime.Now), ("@version", published));
            // Two versions are inserted: 1 is published and 2 is a draft. Each gets the comment
            // 'versjon N', which lets its row be found in the page.
            foreach (var (id, version, draft) in new[] { (published, 1, false), (Guid.NewGuid(), 2, true) })
                _sites.Sql("INSERT INTO [dbo].[eDocumentTemplateVersion] ([eDocumentTemplateVersionID], [eDocumentTemplateID], [CreatedOn], [Version], [MergeWithXftTemplateVersionID], [Comment], [SignMode], [SignObject], [IsDraft]) VALUES (@id, @template, @now, @version, @none, @comment, 0, 0, @draft)",
                    ("@id", id), ("@template", template), ("@now", DateTime.Now), ("@version", version), ("@none", Guid.Empty), ("@comment", "versjon " + version), ("@draft", draft));
            // The same customer id fills both SubscribedByConsumerID and ConsumerID of the
            // subscription.
            _sites.Sql("INSERT INTO [dbo].[Subscription] ([SubscriptionID], [SubscribedByConsumerID], [eDocumentTemplateID], [ConsumerID], [CreatedOn], [IsActive], [SignMode], [SignObject], [ProcessMode], [DifiSign], [ForwardValidationMode], [BackwardValidationMode]) VALUES (@id, @customer, @template, @customer, @now, 1, 0, 0, 0, 0, 0, 0)",
                ("@id", Guid.NewGuid()), ("@customer", _sites.CustomerId), ("@template", template), ("@now", DateTime.Now));
            var browser = _sites.LogIn();

            var page = browser.Get("eDocumentTemplate/Details.aspx?eDocumentTemplateID=" + template);

            // The pattern expects the comment cell, then one cell of any text, then the IsDraft
            // value. Version 1 must read False and version 2 must read True.
            Assert.Matches("versjon 1</td><td>[^<]*</td><td>False<", page);
            Assert.Matches("versjon 2</td><td>[^<]*</td><td>True<", page);
        }
        [Fact]
        public void The_template_search_page_finds_the_customers_templates_by_an_operation_of_026s_half_of_the_apis_administrator_service()
        {
            // Only Byggesøknad contains the search text 'Bygg', so it must be listed and Skolerute
            // must not.
            Guid found = Guid.NewGuid(), other = Guid.NewGuid();
            // Each name is used as both FormID and Name.
            foreach (var (id, name) in new[] { (found, "Byggesøknad"), (other, "Skolerute") })
                _sites.Sql("INSERT INTO [dbo].[eDocumentTemplate] ([eDocumentTemplateID], [FormID], [Name], [UploadedByConsumerID], [Visibility], [CreatedOn], [CurrentEDocumentTemplateVersionID], [IsDeleted], [IsPublished], [IsPrefillEnabled], [FriendlyPDFResponse], [FriendlyPDFPrint], [UpdateSavedToCurrentVersion], [IsMaintainedInWebDesigner], [IsLockedBySuperAdmin]) VALUES (@id, @name, @name, @customer, 0, @now, @none, 0, 1, 0, 0, 0, 0, 0, 0)",
                    ("@id", id), ("@name", name), ("@customer", _sites.CustomerId), ("@now", DateTime.Now), ("@none", Guid.Empty));
            var browser = _sites.LogIn();
            browser.Get("eDocumentTemplate/Search.aspx");

            // Post submits the loaded search page with txtSearch set to 'Bygg' and returns the
            // resulting page.
            var page = browser.Post("btnSearch", ("txtSearch", "Bygg"));

            var message = System.Text.RegularExpressions.Regex.Match(page, "lblMessage\">([^<]*)<").Groups[1].Value;
            Assert.True(message == "", message);
            // Each result links by its template id, so the id in a query string shows which
            // templates were found.
            Assert.Contains("eDocumentTemplateID=" + found, page);
            Assert.DoesNotContain("eDocumentTemplateID=" + other, page);
        }
        [Fact]
        public void A_template_repository_sync_asked_past_the_administrators_licence_check_is_refused_by_the_masters_server_service()
        {
            // The string is the new customer's username, as the log-in test below uses it. A
            // separate customer keeps this test's licence key off the shared CustomerId.
            var customer = _sites.AddCustomer("lokal");
            // A random licence key gets the request past the administrator's licence check, but
            // the master still refuses because the licence is not activated.
            _sites.Sql("UPDATE [dbo].[Consumer] SET [LicenseKey] = @key WHERE [ConsumerID] = @id", ("@key", Guid.NewGuid()), ("@id", customer));

            // The web reference as ServiceLocator points it; the API's job asks the master (the API itself) by 026's ServerService client.
            new AdministratorService { Url = _sites.ApiUrl + "Services/AdministratorService.asmx" }.SyncTemplateRepository(customer);

            // The outcome is read from the Consumer row straight after the call. If the column
            // were still NULL, ExecuteScalar would return DBNull and the cast to string would
            // throw, failing the test.
            using (var connection = new SqlConnection(_sites.ConnectionString))
            using (var command = new SqlCommand("SELECT [TemplateSyncResultData] FROM [dbo].[Consumer] WHERE [ConsumerID] = @id", connection))
            {
                connection.Open();
                command.Parameters.AddWithValue("@id", customer);
                Assert.Contains("License must be activated before synchronizing templates.", (string)command.ExecuteScalar());
            }
        }
        [Fact]
        public void The_server_sites_template_repository_sync_fires_on_its_cron_setting_and_ends_at_the_masters_refusal()
        {
            // This test uses its own customer, for the same reason as the test above.
            var customer = _sites.AddCustomer("synk");
            _sites.Sql("UPDATE [dbo].[Consumer] SET [LicenseKey] = @key WHERE [ConsumerID] = @id", ("@key", Guid.NewGuid()), ("@id", customer));

            // The variable stays null until the column holds text, because 'as string' turns
            // DBNull into null and the loop keeps polling.
            string result = null;
            // The loop polls once a second for at most a minute, giving the server site's
            // scheduled job time to run. If it never writes a result, result stays null and the
            // assertion below fails.
            for (var waited = System.Diagnostics.Stopwatch.StartNew(); result == null && waited.Elapsed < TimeSpan.FromMinutes(1); System.Threading.Thread.Sleep(1000))
                result = _sites.Sql("SELECT [TemplateSyncResultData] FROM [dbo].[Consumer] WHERE [ConsumerID] = @id", ("@id", customer)) as string;

            Assert.Contains("License must be activated before synchronizing templates.", result);
            // The captured output must show the trigger's cron expression, which ties the result
            // to the scheduled job rather than to a direct call.
            Assert.Contains("Trigger started with cron expression 0/5 * * * * ?", _sites.Output);
        }
        [Fact]
        public void The_customer_log_in_page_lets_a_customer_in_by_its_username_and_password_as_the_apis_administrator_service_finds_them()
        {
            var customer = _sites.AddCustomer("innlogging");
            // The password is stored as given in the Consumer row, and the log-in below must type
            // exactly the same text.
            _sites.Sql("UPDATE [dbo].[Consumer] SET [Password] = @password WHERE [ConsumerID] = @id", ("@password", "kunde passord"), ("@id", customer));
            // A fresh browser that is not logged in is used, since this is the customer log-in
            // page and not the administrator's.
            var browser = _sites.NewBrowser();
            browser.Get("Consumer/LogIn.aspx");

            var page = browser.Post("btnLogin", ("txtUsername", "innlogging"), ("txtPassword", "kunde passord"));

            Assert.DoesNotContain("Not authenticated.", page);
            // Success lands on ConsumerIndex.aspx; a refusal would leave 'Not authenticated.' on
            // the page instead.
            Assert.EndsWith("/ConsumerIndex.aspx", browser.Address.AbsolutePath);
        }
    }
}
