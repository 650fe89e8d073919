/*
 * These tests drive the administrator site end to end through the shared AdminSite fixture. A
 * typical test seeds rows with Sql, gets a browser with NewBrowser (not logged in) or LogIn, then
 * fetches pages with Get or submits forms with Post or Click. It then checks the browser's final
 * address, the page text, or row counts read back with Sql. Because xUnit gives every test in this
 * class the same fixture, rows and customer settings outlive each test. Most rows therefore get
 * fresh Guids and distinct reference numbers, and a test that changes a shared customer flag
 * restores it.
 */
using System;
using Xunit;

namespace eDocument.Tests.Admin
{
    /// <summary>The administrator's start and pages over HTTP, through nginx and fastcgi-mono-server4 (see AdminSite).</summary>
    public class AdminSiteTests : IClassFixture<AdminSite>
    {
        /// <summary>
        /// There is one AdminSite per test class, so its site, database and CustomerId are shared
        /// by all tests here, and rows left by earlier tests stay visible.
        /// </summary>
        private readonly AdminSite _site;

        public AdminSiteTests(AdminSite site)
        {
            _site = site;
        }

        [Fact]
        public void The_start_asks_for_a_log_in_that_refuses_a_wrong_password_and_takes_the_right_one_to_the_home_page()
        {
            // The browser follows redirects. After requesting the site root, its Address is the
            // log-in page and not the root.
            var browser = _site.NewBrowser();
            browser.Get("");
            Assert.EndsWith("/User/LogIn.aspx", browser.Address.AbsolutePath);

            // The same browser is reused for both attempts. The failed attempt must leave it on
            // the log-in page showing the error text, and the correct password then moves it on to
            // Home.aspx.
            browser.Post("btnLogIn", ("txtUsername", AdminSite.Member), ("txtPassword", "feil"));
            Assert.EndsWith("/User/LogIn.aspx", browser.Address.AbsolutePath);
            Assert.Contains("Feil brukernavn eller passord", browser.Page);

            browser.Post("btnLogIn", ("txtUsername", AdminSite.Member), ("txtPassword", AdminSite.Password));
            Assert.EndsWith("/User/Home.aspx", browser.Address.AbsolutePath);
        }

        [Fact]
        public void The_user_list_shows_the_customers_administrators_from_the_database()
        {
            // Get returns the page text, so the checks are plain substring matches. Both fixture
            // users must appear, and the third check matches a role list exactly as the page
            // renders it, joined with ", ".
            var page = _site.LogIn(AdminSite.Super).Get("User/List.aspx");

            Assert.Contains(AdminSite.Member, page);
            Assert.Contains(AdminSite.Super, page);
            Assert.Contains("Redaktør, Sending", page);
        }

        [Fact]
        public void Without_a_licence_from_the_API_a_customers_administrator_gets_no_menu_and_is_turned_away_from_its_pages()
        {
            // The test uses the "@Href" marker as a proxy for rendered menu entries. The Member
            // account gets none, while the Super account (checked last) does, so the two accounts
            // differ only in licence handling.
            var browser = _site.LogIn(AdminSite.Member);

            Assert.DoesNotContain("@Href", browser.Get("eDocumentMenu/Menu.aspx"));
            browser.Get("eDocumentTemplate/List.aspx");
            // The template list redirects to the forbidden page, and the query's reason=2
            // separates this refusal from other reasons the page may be given.
            Assert.EndsWith("/_Main/Forbidden.aspx", browser.Address.AbsolutePath);
            Assert.Contains("reason=2", browser.Address.Query);

            Assert.Contains("@Href", _site.LogIn(AdminSite.Super).Get("eDocumentMenu/Menu.aspx"));
        }

        [Fact]
        public void A_visitor_not_logged_in_is_turned_away_from_a_templates_submitted_instances()
        {
            var browser = _site.NewBrowser();
            // A random Guid matches no stored template. The check is only that an anonymous
            // request is redirected before any lookup could matter.
            browser.Get("eDocumentInstance/Details.aspx?eDocumentTemplateID=" + Guid.NewGuid());
            Assert.EndsWith("/_Main/Forbidden.aspx", browser.Address.AbsolutePath);
        }

        [Fact]
        public void A_visitor_not_logged_in_is_turned_away_from_an_instances_process_history()
        {
            var browser = _site.NewBrowser();
            // This follows the same pattern as the previous test, applied to the process history
            // page with an unknown instance id.
            browser.Get("eDocumentInstance/ExecutedProcess.aspx?eDocumentInstanceID=" + Guid.NewGuid());
            Assert.EndsWith("/_Main/Forbidden.aspx", browser.Address.AbsolutePath);
        }

        [Fact]
        public void A_visitor_not_logged_in_is_turned_away_from_the_json_to_xml_page()
        {
            var browser = _site.NewBrowser();
            // Under Mono the forbidden page's redirect on to _Main leaves its "~" as it is when the query holds a ':'
            // (here the address), so that last page is not found; the visitor ends there all the same.
            Record.Exception(() => browser.Get("JsonToXml.aspx?url=" + Uri.EscapeDataString(_site.ApiUrl + "licenses/installationType")));
            Assert.EndsWith("/_Main/Forbidden.aspx", browser.Address.AbsolutePath);
        }
    

        [Fact]
        public void The_search_by_reference_shows_the_runs_of_an_instance_and_of_the_instances_descending_from_it()
        {
            // The template and its version point at each other, through
            // CurrentEDocumentTemplateVersionID and eDocumentTemplateID. Guid.Empty fills the id
            // columns that need no real row.
            Guid template = Guid.NewGuid(), version = Guid.NewGuid(), process = Guid.NewGuid(), parent = Guid.NewGuid(), child = Guid.NewGuid();
            _site.Sql("INSERT INTO [dbo].[eDocumentTemplate] ([eDocumentTemplateID], [FormID], [Name], [UploadedByConsumerID], [Visibility], [CreatedOn], [CurrentEDocumentTemplateVersionID], [IsDeleted], [IsPublished], [IsPrefillEnabled], [FriendlyPDFResponse], [FriendlyPDFPrint], [UpdateSavedToCurrentVersion], [IsMaintainedInWebDesigner], [IsLockedBySuperAdmin]) VALUES (@id, 'soknad', 'Byggesak', @customer, 0, @now, @version, 0, 1, 0, 0, 0, 0, 0, 0)",
                ("@id", template), ("@customer", _site.CustomerId), ("@now", DateTime.Now), ("@version", version));
            _site.Sql("INSERT INTO [dbo].[eDocumentTemplateVersion] ([eDocumentTemplateVersionID], [eDocumentTemplateID], [CreatedOn], [Version], [MergeWithXftTemplateVersionID], [SignMode], [SignObject], [IsDraft]) VALUES (@id, @template, @now, 1, @none, 0, 0, 0)",
                ("@id", version), ("@template", template), ("@now", DateTime.Now), ("@none", Guid.Empty));
            _site.Sql("INSERT INTO [dbo].[Process] ([ProcessID], [Name], [CreatedOn], [ConsumerID], [IsDsl], [IsWizardCreated]) VALUES (@id, 'Til arkiv', @now, @customer, 0, 0)",
                ("@id", process), ("@now", DateTime.Now), ("@customer", _site.CustomerId));
            // Each tuple is one instance with one run. The parent's AncestorIds is NULL, and the
            // (object) cast makes the array's element type object so that DBNull and a string fit
            // the same slot. The child's AncestorIds is the parent's id as text, which is what
            // links the child's run to the parent.
            foreach (var (instance, reference, ancestors, text) in new[] { (parent, "REF-FORELDER", (object)DBNull.Value, "arkivert"), (child, "REF-BARN", parent.ToString(), "videresendt") })
            {
                _site.Sql("INSERT INTO [dbo].[eDocumentInstance] ([eDocumentInstanceId], [ReferenceNumber], [IsCreatedByAutosave], [SubmitUserID], [eDocumentTemplateVersionID], [SubmittedByConsumerID], [IsSaved], [IsSubmitted], [IsDeleted], [CreatedOn], [SubmittedOn], [IsCoreModelDeleted]) VALUES (@id, @reference, 0, @none, @version, @customer, 0, 1, 0, @now, @now, 0)",
                    ("@id", instance), ("@reference", reference), ("@none", Guid.Empty), ("@version", version), ("@customer", _site.CustomerId), ("@now", DateTime.Now));
                _site.Sql("INSERT INTO [dbo].[ExecutedProcess] ([ExecutedProcessID], [ProcessStartedOn], [ProcessEndedOn], [ResponseItemLoadingStartedOn], [ResponseItemLoadingEndedOn], [ActionExecutionStartedOn], [ActionExecutionEndedOn], [ExecutionRequestedByConsumerID], [ProcessOwnerConsumerID], [eDocumentInstanceID], [ProcessID], [Text], [ProcessName], [AncestorIds]) VALUES (@id, @now, @now, @now, @now, @now, @now, @customer, @customer, @instance, @process, @text, 'Til arkiv', @ancestors)",
                    ("@id", Guid.NewGuid()), ("@now", DateTime.Now), ("@customer", _site.CustomerId), ("@instance", instance), ("@process", process), ("@text", text), ("@ancestors", ancestors));
            }
            var browser = _site.LogIn(AdminSite.Super);

            // Searching by the parent's reference must show both runs, because the child descends
            // from the parent. The page shows "arkivert" from the parent's run and "videresendt"
            // from the child's.
            var page = browser.Get("ExecutedProcess/Search.aspx?ReferenceNumber=REF-FORELDER");
            Assert.Contains("Byggesak", page);
            Assert.Contains("arkivert", page);
            Assert.Contains("videresendt", page);

            // Searching by the child's reference must show only the child's run. The link runs one
            // way, so the parent's "arkivert" must be absent.
            page = browser.Get("ExecutedProcess/Search.aspx?ReferenceNumber=REF-BARN");
            Assert.Contains("videresendt", page);
            Assert.DoesNotContain("arkivert", page);
        }

        [Fact]
        public void The_vapour_client_list_shows_a_running_receiver_and_a_stopped_one()
        {
            // The first receiver started now and has a NULL end, so it is running. The second
            // started two days ago and ended yesterday, so it is stopped. As before, the (object)
            // casts let DBNull and DateTime share the tuple's element type.
            foreach (var (name, started, ended) in new[] { ("Mottak i drift", (object)DateTime.Now, (object)DBNull.Value), ("Mottak stoppet", DateTime.Now.AddDays(-2), DateTime.Now.AddDays(-1)) })
            {
                var client = Guid.NewGuid();
                _site.Sql("INSERT INTO [dbo].[VapourClients] ([Id], [Name], [CustomerId], [ConnectionStartedOn], [ConnectionEndedOn]) VALUES (@id, @name, @customer, @started, @ended)",
                    ("@id", client), ("@name", name), ("@customer", _site.CustomerId), ("@started", started), ("@ended", ended));
                // Each receiver gets one form box with the same name, linked through
                // VapourClientId. The two asserted sentence fragments are the page's text for the
                // running and the stopped receiver.
                _site.Sql("INSERT INTO [dbo].[FormBoxes] ([Id], [Name], [CustomerId], [VapourClientId]) VALUES (@id, @name, @customer, @client)",
                    ("@id", Guid.NewGuid()), ("@name", name), ("@customer", _site.CustomerId), ("@client", client));
            }

            var page = _site.LogIn(AdminSite.Super).Get("VapourClients/List.aspx");

            Assert.Contains("men er ikke i bruk av noen skjema. Vurder", page);
            Assert.Contains("men er heller ikke bruk av noen skjema.", page);
        }

        [Fact]
        public void The_licence_list_shows_each_customers_licence()
        {
            // This update is not reverted, so the fixture customer keeps these licence values for
            // later tests.
            _site.Sql("UPDATE [dbo].[Consumer] SET [LicenseMaxActiveFormsCount] = 17, [LicenseKeyActivatedOnMachineName] = 'lisensmaskin' WHERE [ConsumerID] = @id", ("@id", _site.CustomerId));

            var page = _site.LogIn(AdminSite.Super).Get("SuperUser/Licenses.aspx");

            // The surrounding ">" and "<" make 17 match only as a whole element text, not as part
            // of a number such as 170.
            Assert.Contains(">17<", page);
            Assert.Contains("lisensmaskin", page);
        }

        [Fact]
        public void A_category_made_on_a_fresh_database_is_listed_with_its_name()
        {
            var browser = _site.LogIn(AdminSite.Super);
            browser.Get("eDocumentTemplateCategory/Create.aspx");

            // A successful create redirects to the category list, where the new name must then
            // appear.
            browser.Post("btnCreate", ("txtName", "Barnehage"), ("txtCode", "barnehage"), ("txtCaption", "Barnehage og skole"), ("txtImageUrl", ""), ("txtDescription", ""));

            Assert.EndsWith("/eDocumentTemplateCategory/List.aspx", browser.Address.AbsolutePath);
            Assert.Contains("Barnehage", browser.Page);
        }

        [Fact]
        public void A_pdf_template_deleted_from_the_list_is_the_one_clicked_though_another_was_added_meanwhile()
        {
            Guid clicked = Guid.NewGuid(), added = Guid.NewGuid();
            const string insert = "INSERT INTO [dbo].[MimelioBlankett] ([MimelioBlankettID], [Name], [CreatedOn], [Comment], [ConsumerID]) VALUES (@id, @name, @now, '', @customer)";
            // The clicked template exists before the list page loads. The second template is
            // inserted only after the browser already holds that page, so the list the user clicks
            // on no longer matches the table.
            _site.Sql(insert, ("@id", clicked), ("@name", "Byggeskjema"), ("@now", DateTime.Now), ("@customer", _site.CustomerId));
            var browser = _site.LogIn();
            browser.Get("MimelioBlankett/List.aspx");
            _site.Sql(insert, ("@id", added), ("@name", "Avtaleskjema"), ("@now", DateTime.Now), ("@customer", _site.CustomerId));

            // The delete goes on to the API (a stand-in here) for the template's file.
            Record.Exception(() => browser.Click("Byggeskjema", "Slett"));

            // Convert.ToInt32 turns the scalar that Sql returns into an int. The clicked row must
            // be gone and the row added meanwhile must remain, so the delete has to act on the
            // clicked row's id and not on its position in the list.
            Assert.Equal(0, Convert.ToInt32(_site.Sql("SELECT COUNT(*) FROM [dbo].[MimelioBlankett] WHERE [MimelioBlankettID] = @id", ("@id", clicked))));
            Assert.Equal(1, Convert.ToInt32(_site.Sql("SELECT COUNT(*) FROM [dbo].[MimelioBlankett] WHERE [MimelioBlankettID] = @id", ("@id", added))));
        }

        [Fact]
        public void Deleting_a_group_of_the_designer_guide_leaves_the_order_of_another_guides_groups()
        {
            // The fixed id is used as given for the guide the designer page works on. The other
            // guide gets a fresh id. Each guide gets three groups with Sequence 0, 1 and 2.
            Guid designerGuide = Guid.Parse("423F1A0F-E2F7-4E00-960B-DFE86EC34142"), otherGuide = Guid.NewGuid();
            foreach (var guide in new[] { designerGuide, otherGuide })
            {
                _site.Sql("INSERT INTO [dbo].[UserManuals] ([Id], [Title]) VALUES (@id, 'Veileder')", ("@id", guide));
                for (var sequence = 0; sequence < 3; sequence++)
                    _site.Sql("INSERT INTO [dbo].[UserManualGroups] ([Id], [Title], [Sequence], [UserManualId]) VALUES (@id, 'Gruppe', @sequence, @guide)",
                        ("@id", Guid.NewGuid()), ("@sequence", sequence), ("@guide", guide));
            }
            // The designer page needs this flag on the fixture customer. The finally block clears
            // it again even if the page or click throws, so tests that share the fixture still see
            // 0.
            _site.Sql("UPDATE [dbo].[Consumer] SET [IsSystemSourceCustomer] = 1 WHERE [ConsumerID] = @id", ("@id", _site.CustomerId));
            try
            {
                var browser = _site.LogIn();
                browser.Get("UserManuals/UserManualDesigner.aspx");
                browser.Click(null, "Slett gruppe");
            }
            finally
            {
                _site.Sql("UPDATE [dbo].[Consumer] SET [IsSystemSourceCustomer] = 0 WHERE [ConsumerID] = @id", ("@id", _site.CustomerId));
            }

            // Three groups minus the deleted one leaves 2. The other guide's sequences must still
            // sum to 0+1+2 = 3, which shows the delete did not renumber them.
            Assert.Equal(2, Convert.ToInt32(_site.Sql("SELECT COUNT(*) FROM [dbo].[UserManualGroups] WHERE [UserManualId] = @id", ("@id", designerGuide))));
            Assert.Equal(3, Convert.ToInt32(_site.Sql("SELECT SUM([Sequence]) FROM [dbo].[UserManualGroups] WHERE [UserManualId] = @id", ("@id", otherGuide))));
        }

        [Fact]
        public void The_aborted_runs_page_that_cancel_and_execute_other_for_all_leads_back_to_lists_the_instances_runs()
        {
            Guid template = Guid.NewGuid(), version = Guid.NewGuid(), instance = Guid.NewGuid();
            _site.Sql("INSERT INTO [dbo].[eDocumentTemplate] ([eDocumentTemplateID], [FormID], [Name], [UploadedByConsumerID], [Visibility], [CreatedOn], [CurrentEDocumentTemplateVersionID], [IsDeleted], [IsPublished], [IsPrefillEnabled], [FriendlyPDFResponse], [FriendlyPDFPrint], [UpdateSavedToCurrentVersion], [IsMaintainedInWebDesigner], [IsLockedBySuperAdmin]) VALUES (@id, 'melding', 'Melding', @customer, 0, @now, @version, 0, 1, 0, 0, 0, 0, 0, 0)",
                ("@id", template), ("@customer", _site.CustomerId), ("@now", DateTime.Now), ("@version", version));
            _site.Sql("INSERT INTO [dbo].[eDocumentTemplateVersion] ([eDocumentTemplateVersionID], [eDocumentTemplateID], [CreatedOn], [Version], [MergeWithXftTemplateVersionID], [SignMode], [SignObject], [IsDraft]) VALUES (@id, @template, @now, 1, @none, 0, 0, 0)",
                ("@id", version), ("@template", template), ("@now", DateTime.Now), ("@none", Guid.Empty));
            _site.Sql("INSERT INTO [dbo].[eDocumentInstance] ([eDocumentInstanceId], [ReferenceNumber], [IsCreatedByAutosave], [SubmitUserID], [eDocumentTemplateVersionID], [SubmittedByConsumerID], [IsSaved], [IsSubmitted], [IsDeleted], [CreatedOn], [SubmittedOn], [IsCoreModelDeleted]) VALUES (@id, 'REF-AVBRUTT', 0, @none, @version, @customer, 0, 1, 0, @now, @now, 0)",
                ("@id", instance), ("@none", Guid.Empty), ("@version", version), ("@customer", _site.CustomerId), ("@now", DateTime.Now));
            // The single @id parameter supplies AbortedProcessID, ProcessID, EventLogItemID and
            // LastSuccessfulActionID. The description is the text checked at the end.
            _site.Sql("INSERT INTO [dbo].[AbortedProcess] ([AbortedProcessID], [eDocumentInstanceID], [ProcessID], [InvokerConsumerID], [ConsumerID], [AbortedOn], [Description], [EventLogItemID], [LastSuccessfulActionID], [LastSuccessfulActionIndex]) VALUES (@id, @instance, @id, @customer, @customer, @now, 'Arkivet svarte ikke', @id, @id, 0)",
                ("@id", Guid.NewGuid()), ("@instance", instance), ("@customer", _site.CustomerId), ("@now", DateTime.Now));
            var browser = _site.LogIn();
            // The details page finds the aborted run by its reference and the invoking customer.
            // Record.Exception lets the test go on when the post fails after redirecting, and only
            // the landing page is asserted.
            browser.Get("AbortedProcessListItem/Details.aspx?refId=REF-AVBRUTT&InvokerConsumerID=" + _site.CustomerId);
            Record.Exception(() => browser.Post("btnCancelAndExecuteOtherForAll"));
            Assert.EndsWith("/Process/Execute.aspx", browser.Address.AbsolutePath);

            // Where the execute page sends the user once the other process runs.
            var back = Uri.UnescapeDataString(System.Text.RegularExpressions.Regex.Match(browser.Address.Query, "BackUrl=([^&]*)").Groups[1].Value);
            // The unescaped BackUrl may start with "~" or "/". Trimming both gives the
            // site-relative form that Get takes here, and that page must list the aborted run by
            // its description.
            Assert.Contains("Arkivet svarte ikke", browser.Get(back.TrimStart('~', '/')));
        }
    }
}
