/*
 * Drives the administrator's web pages end to end through a Browser that gets pages, posts forms
 * and clicks links, checking where each post lands and what the next page shows. Rows the pages
 * cannot make themselves are written straight into the database with the fixture's Sql method
 * before the browser logs in. Ids the pages generate, such as those of flows and processes, are
 * scraped back out of list pages with regular expressions. The three test classes differ in their
 * fixture, and xUnit shares one fixture instance among all tests of a class, so each test picks
 * fresh GUIDs and its own names rather than counting on an empty database.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using eDocument.Controls;
using eDocument.Controls.FieldRelations;
using eDocument.Core.Fluent;
using eDocument.DOM;
using Xunit;
using Assert = Xunit.Assert;

namespace eDocument.Tests.Admin
{
    /// <summary>The administrator's pages that other pages link to, reached by those links.</summary>
    public class AdminLinkedPagesTests : IClassFixture<AdminSite>
    {
        /// <summary>
        /// The class fixture shared by every test in this class; each test still calls LogIn for
        /// its own browser.
        /// </summary>
        private readonly AdminSite _site;

        /// <summary>
        /// xUnit builds the AdminSite once for the class and hands that same instance to the
        /// constructor for every test.
        /// </summary>
        public AdminLinkedPagesTests(AdminSite site)
        {
            _site = site;
        }

        /// <summary>
        /// Takes the text between the lblMessage element's closing quote-and-bracket and the next
        /// '&lt;', so id="lblMessage"&gt;Feil&lt; gives Feil; a page without the label gives ""
        /// because a failed Match has empty groups. Tests compare it with "" to show no error
        /// reached the page, and the API-backed tests below reuse it, hence internal static.
        /// </summary>
        internal static string Message(string page) => Regex.Match(page, "lblMessage\">([^<]*)<").Groups[1].Value;

        [Fact]
        public void A_mail_address_is_edited_and_a_new_distribution_list_takes_the_chosen_address()
        {
            var browser = _site.LogIn();
            // Two addresses are made through the Create page so that the attach page later has
            // more than one to offer.
            foreach (var (name, address) in new[] { ("Arkiv", "arkiv@kommune.test"), ("Postmottak", "post@kommune.test") })
            {
                // Each address is posted from a freshly loaded Create page.
                browser.Get("MailAddress/Create.aspx");
                browser.Post("btnCreate", ("txtName", name), ("txtAddress", address), ("txtComment", ""));
            }

            // Follows the Endre link on Postmottak's row, which the next line checks is the edit
            // page.
            browser.Click("Postmottak", "Endre");
            Assert.EndsWith("/MailAddress/Edit.aspx", browser.Address.AbsolutePath);
            // A successful update moves on to the Details page, which must show the new address
            // and the comment.
            var page = browser.Post("btnUpdate", ("txtName", "Postmottak"), ("txtAddress", "postmottak@kommune.test"), ("txtComment", "hovedadresse"));
            Assert.EndsWith("/MailAddress/Details.aspx", browser.Address.AbsolutePath);
            Assert.Contains("postmottak@kommune.test", page);
            Assert.Contains("hovedadresse", page);

            browser.Get("MailDistributionList/List.aspx");
            // The first btnCreate on the list only opens the create form; the second posts the
            // filled form, and success returns to the list.
            browser.Post("btnCreate");
            page = browser.Post("btnCreate", ("txtName", "Ledere"), ("txtComment", "alle ledere"));
            Assert.EndsWith("/MailDistributionList/List.aspx", browser.Address.AbsolutePath);
            Assert.Contains("alle ledere", page);
            browser.Click("Ledere", "Detaljer");
            // From the list's Details page, btnAttachMailAddress opens the page that offers
            // addresses to attach.
            page = browser.Post("btnAttachMailAddress");
            Assert.EndsWith("/MailDistributionList/AttachMailAddress.aspx", browser.Address.AbsolutePath);
            Assert.Contains("Postmottak", page);
            // Ticks chkSelect; the checks that follow find Arkiv's address on the details page, so
            // Arkiv is the address that gets attached.
            page = browser.Post("btnAttach", ("chkSelect", "on"));
            Assert.EndsWith("/MailDistributionList/Details.aspx", browser.Address.AbsolutePath);
            // An empty message label means the attach reported no error.
            Assert.Equal("", Message(page));
            Assert.Contains("arkiv@kommune.test", page);
            // The attach page, opened again, must no longer offer the attached Arkiv but still
            // offer Postmottak.
            page = browser.Post("btnAttachMailAddress");
            Assert.DoesNotContain("Arkiv", page);
            Assert.Contains("Postmottak", page);
        }

        [Fact]
        public void The_edit_pages_of_a_template_and_of_its_subscriber_save_their_settings()
        {
            // Fresh ids keep these rows apart from whatever other tests in the shared fixture have
            // inserted.
            Guid template = Guid.NewGuid(), category = Guid.NewGuid(), subscription = Guid.NewGuid();
            // A template owned by the fixture's customer; its current-version column takes @none,
            // and this test inserts no version row for it.
            _site.Sql("INSERT INTO [dbo].[eDocumentTemplate] ([eDocumentTemplateID], [FormID], [Name], [UploadedByConsumerID], [Visibility], [CreatedOn], [CurrentEDocumentTemplateVersionID], [IsDeleted], [IsPublished], [IsPrefillEnabled], [FriendlyPDFResponse], [FriendlyPDFPrint], [UpdateSavedToCurrentVersion], [IsMaintainedInWebDesigner], [IsLockedBySuperAdmin]) VALUES (@id, 'soknad', 'Byggesak', @customer, 0, @now, @none, 0, 1, 0, 0, 0, 0, 0, 0)",
                ("@id", template), ("@customer", _site.CustomerId), ("@now", DateTime.Now), ("@none", Guid.Empty));
            // The subscription starts with IsActive 0; the final checks expect no ticked box on
            // the subscriber's edit page.
            _site.Sql("INSERT INTO [dbo].[Subscription] ([SubscriptionID], [SubscribedByConsumerID], [eDocumentTemplateID], [ConsumerID], [CreatedOn], [IsActive], [SignMode], [SignObject], [ProcessMode], [DifiSign], [ForwardValidationMode], [BackwardValidationMode]) VALUES (@id, @customer, @template, @customer, @now, 0, 0, 0, 0, 0, 0, 0)",
                ("@id", subscription), ("@customer", _site.CustomerId), ("@template", template), ("@now", DateTime.Now));
            // A category of the same customer, so the template's edit page offers it in its
            // category list, shown by its caption Bygg og eiendom.
            _site.Sql("INSERT INTO [dbo].[eDocumentTemplateCategory] ([eDocumentTemplateCategoryID], [Name], [Caption], [ConsumerID], [CreatedOn]) VALUES (@id, 'Bygg', 'Bygg og eiendom', @customer, @now)",
                ("@id", category), ("@customer", _site.CustomerId), ("@now", DateTime.Now));
            var browser = _site.LogIn();

            // The edit page shows the name as a text box value and lists the category by caption.
            var page = browser.Get("eDocumentTemplate/Edit.aspx?eDocumentTemplateID=" + template);
            Assert.Contains("value=\"Byggesak\"", page);
            Assert.Contains("Bygg og eiendom", page);
            // The save goes on to the template's details page (which asks the API, a stand-in here).
            Record.Exception(() => browser.Post("btnUpdate", ("txtName", "Byggesøknad"), ("txtInstanceName", ""), ("txtComment", "ny"), ("ddlTemplateCategory", category.ToString()), ("checkActive", "on")));
            // Record.Exception swallows anything thrown while the details page loads, so this
            // check only shows the save redirected there.
            Assert.EndsWith("/eDocumentTemplate/Details.aspx", browser.Address.AbsolutePath);

            // Reloading the edit page shows what was stored: the name with its ø, the posted
            // category selected, and the posted checkActive ticked.
            page = browser.Get("eDocumentTemplate/Edit.aspx?eDocumentTemplateID=" + template);
            Assert.Contains("value=\"Byggesøknad\"", page);
            Assert.Contains("selected=\"selected\" value=\"" + category + "\"", page);
            Assert.Contains("checked=\"checked\"", page);

            // The subscriber's side of the subscription, back to its details (which ask the API).
            browser.Get("Subscription/SubscriberEdit.aspx?SubscriptionID=" + subscription);
            // An empty ddlTemplateCategory leaves the subscriber with no category, and no checkbox
            // is posted; only the property bag gets a value.
            Record.Exception(() => browser.Post("btnUpdate", ("ddlTemplateCategory", ""), ("txtPropertyBag", "kommune=0301")));
            Assert.EndsWith("/Subscription/SubscriberDetails.aspx", browser.Address.AbsolutePath);
            page = browser.Get("Subscription/SubscriberEdit.aspx?SubscriptionID=" + subscription);
            // The reloaded page keeps the property bag, ticks nothing and selects no category.
            Assert.Contains("kommune=0301", page);
            Assert.DoesNotContain("checked=\"checked\"", page);
            Assert.DoesNotContain("selected=\"selected\" value=\"" + category + "\"", page);
        }

        [Fact]
        public void A_new_work_flow_is_listed_and_its_details_lead_to_its_rules_editor_which_saves_back_to_them()
        {
            var browser = _site.LogIn();
            browser.Get("WorkFlow/List.aspx");
            // As with mail lists, the first btnCreate opens the form and the second posts it; here
            // success lands on the new flow's Details page.
            browser.Post("btnCreate");
            var page = browser.Post("btnCreate", ("txtName", "Byggesaksflyt"), ("txtCaption", "Byggesak"), ("txtDescription", "behandling"));
            Assert.EndsWith("/WorkFlow/Details.aspx", browser.Address.AbsolutePath);
            Assert.Contains("Byggesaksflyt", page);
            // Reads the new flow's id from the list link whose text is Byggesaksflyt; the 36
            // characters of hex digits and dashes match a hyphenated GUID, and with no such link
            // flow is "".
            var flow = Regex.Match(browser.Get("WorkFlow/List.aspx"), "FlowProcessID=([0-9a-f-]{36})\">Byggesaksflyt<").Groups[1].Value;

            Guid from = Guid.NewGuid(), to = Guid.NewGuid(), rule = Guid.NewGuid();
            // Two statuses on the new flow, each with ParentEndpointId set to its own id.
            foreach (var (id, name) in new[] { (from, "Mottatt"), (to, "Godkjent") })
                _site.Sql("INSERT INTO [dbo].[FlowStatus] ([FlowStatusID], [Name], [FlowProcessID], [ParentEndpointId], [IsLocked]) VALUES (@id, @name, @flow, @id, 0)", ("@id", id), ("@name", name), ("@flow", flow));
            // One rule leading from Mottatt to Godkjent, which the flow's Details page then lists
            // with a link to its editor.
            _site.Sql("INSERT INTO [dbo].[FlowRule] ([FlowRuleID], [FlowProcessID], [FromFlowStatusID], [ToFlowStatusID], [Name], [ExecuteOnFlowToADManager]) VALUES (@id, @flow, @from, @to, 'Godkjenn', 0)",
                ("@id", rule), ("@flow", flow), ("@from", from), ("@to", to));

            // The details page shows the statuses and links to the rule editor by the rule's id.
            page = browser.Get("WorkFlow/Details.aspx?FlowProcessID=" + flow);
            Assert.Contains("Mottatt", page);
            Assert.Contains("FlowRuleOnFlowProcessEdit.aspx?FlowRuleID=" + rule, page);
            browser.Get("WorkFlow/FlowRuleOnFlowProcessEdit.aspx?FlowRuleID=" + rule);
            // Text that is not JSON in txtMatchModels is refused with a message containing ikke
            // gyldig JSON, and nothing is saved yet.
            page = browser.Post("btnUpdate", ("txtName", "Godkjenn søknad"), ("txtMatchModels", "{ikke json"));
            Assert.Contains("ikke gyldig JSON", page);
            // An empty txtMatchModels passes the check; the save returns to the flow's details,
            // which show the rule's new name.
            page = browser.Post("btnUpdate", ("txtName", "Godkjenn søknad"), ("txtMatchModels", ""));
            Assert.EndsWith("/WorkFlow/Details.aspx", browser.Address.AbsolutePath);
            Assert.Contains("Godkjenn søknad", page);
        }

        [Fact]
        public void A_users_edit_page_shows_the_users_roles_and_saves_none_past_the_licences_refusal()
        {
            // The value Sql returns for this SELECT goes straight into the edit page's URL as the
            // member's id.
            var member = _site.Sql("SELECT [Id] FROM [dbo].[AdminUsers] WHERE [Username] = @username", ("@username", AdminSite.Member));
            var browser = _site.LogIn();

            var page = browser.Get("User/Edit.aspx?id=" + member);
            Assert.Contains(AdminSite.Member, page);
            // Accepts the chkDesigner box ticked with checked before or after its id, since the
            // test does not fix the attribute order.
            Assert.Matches("chkDesigner\" type=\"checkbox\" name=\"[^\"]*\" checked=\"checked\"|checked=\"checked\"[^>]*chkDesigner\"", page);
            // The roles are counted against the licence, which the API refuses.
            Assert.Throws<Exception>(() => browser.Post("btnUpdate", ("chkDesigner", "on"), ("chkCase", "on")));
            // After the refused post, the users' list still shows Redaktør, Sending for the
            // member.
            Assert.Contains("Redaktør, Sending", browser.Get("User/List.aspx"));
        }

        [Fact]
        public void A_receiving_clients_edit_page_saves_the_name_and_goes_back_to_the_clients_list()
        {
            Guid client = Guid.NewGuid();
            // A receiving client of the customer, and a form box of the same name that points at
            // it through VapourClientId.
            _site.Sql("INSERT INTO [dbo].[VapourClients] ([Id], [Name], [CustomerId], [Token]) VALUES (@id, 'Mottak 1', @customer, 'token')", ("@id", client), ("@customer", _site.CustomerId));
            _site.Sql("INSERT INTO [dbo].[FormBoxes] ([Id], [Name], [CustomerId], [VapourClientId]) VALUES (@id, 'Mottak 1', @customer, @client)", ("@id", Guid.NewGuid()), ("@customer", _site.CustomerId), ("@client", client));
            var browser = _site.LogIn();

            browser.Get("VapourClients/Edit.aspx?id=" + client);
            // The name is posted with spaces around it; the reloaded edit page shows Arkivmottak
            // without them.
            Record.Exception(() => browser.Post("btnUpdate", ("txtName", " Arkivmottak ")));
            Assert.EndsWith("/VapourClients/List.aspx", browser.Address.AbsolutePath);

            Assert.Contains("value=\"Arkivmottak\"", browser.Get("VapourClients/Edit.aspx?id=" + client));
        }
    }

    /// <summary>The linked pages whose siblings ask the API's AdministratorService (the action types are the API's).</summary>
    public class AdminLinkedPagesOverApiTests : IClassFixture<AdminAndApiSites>
    {
        /// <summary>
        /// This fixture serves the administrator together with the API, whose AdministratorService
        /// the pages here call.
        /// </summary>
        private readonly AdminAndApiSites _sites;

        /// <summary>
        /// xUnit hands every test in this class the same AdminAndApiSites instance.
        /// </summary>
        public AdminLinkedPagesOverApiTests(AdminAndApiSites sites)
        {
            _sites = sites;
        }

        /// <summary>An action (of the mail type) through Action/Create1 and Create2, which also make its process of the same name.</summary>
        private static void CreateAction(Browser browser, string name, string process = null)
        {
            // Given a process, Create1 opens for it and the finish is expected on that process's
            // Details page; without one, on the process list.
            browser.Get("Action/Create1.aspx" + (process == null ? "" : "?ProcessID=" + process));
            // Posts the action type by its id as given, with the name and an empty comment.
            browser.Post("btnNext", ("ddlActionType", "80f23851-a942-4e7c-b00a-1e21e1a8899e"), ("txtName", name), ("txtComment", ""));
            // Create2 appears only when Create1 leads on to it; otherwise Create1's post has
            // already finished the action.
            if (browser.Address.AbsolutePath.EndsWith("/Create2.aspx"))
            {
                // The action type's properties, left empty (or at their first choice) as a browser posts them.
                var fields = Regex.Matches(browser.Page, "<(?:input type=\"text\"|textarea[^>]*?) name=\"([^\"]+)\"").Cast<Match>().Select(m => (m.Groups[1].Value, ""))
                    .Concat(Regex.Matches(browser.Page, "<select name=\"([^\"]+)\"[^>]*>\\s*<option[^>]*value=\"([^\"]*)\"").Cast<Match>().Select(m => (m.Groups[1].Value, m.Groups[2].Value)));
                // Posts every text box and textarea empty and every select at its first option, so
                // <select name="ddlX"><option value="a"> is posted as ("ddlX", "a").
                browser.Post("btnCreate", fields.ToArray());
            }
            Assert.EndsWith(process == null ? "/Process/List.aspx" : "/Process/Details.aspx", browser.Address.AbsolutePath);
        }

        [Fact]
        public void An_action_on_two_processes_leads_to_a_new_action_named_like_another_process()
        {
            var browser = _sites.LogIn();
            // Making the action Purring also makes a process Purring, whose id is read from the
            // process list.
            CreateAction(browser, "Purring");
            var process = Regex.Match(browser.Get("Process/List.aspx"), "ProcessID=([0-9a-f-]{36})\">Purring<").Groups[1].Value;
            var other = Guid.NewGuid();
            // A second process, Sakarkiv, of the same customer, which gets no action of its own.
            _sites.Sql("INSERT INTO [dbo].[Process] ([ProcessID], [Name], [CreatedOn], [Comment], [ConsumerID], [IsDsl]) VALUES (@id, 'Sakarkiv', @now, '', @customer, 0)", ("@id", other), ("@now", DateTime.Now), ("@customer", _sites.CustomerId));
            // Attaches the existing Purring action, found by name, to Sakarkiv as well, so the
            // action belongs to two processes.
            _sites.Sql("INSERT INTO [dbo].[ProcessAction] ([ProcessActionID], [ActionID], [ProcessID], [Sequence], [IsAsync], [Comment]) VALUES (@id, @action, @process, 0, 0, '')",
                ("@id", Guid.NewGuid()), ("@action", _sites.Sql("SELECT [ActionID] FROM [dbo].[Action] WHERE [Name] = 'Purring'")), ("@process", other));

            // The process's only action opens for editing, whose Create leads to a new action on that process.
            browser.Get("Process/Details.aspx?ProcessID=" + process);
            // On Purring's details, btnCreate must lead to Create1 for a new action on that
            // process.
            browser.Post("btnCreate");
            Assert.EndsWith("/Action/Create1.aspx", browser.Address.AbsolutePath);
            // The new action is named like the other process, and the helper checks it ends on the
            // process's Details page.
            CreateAction(browser, "Sakarkiv", process);
        }

        [Fact]
        public void A_consumer_sees_its_templates_submitted_instances_also_one_sent_without_a_user()
        {
            Guid template = Guid.NewGuid(), version = Guid.NewGuid();
            // Gives the fixture's customer a password so it can log in on Consumer/LogIn below
            // with the username kunde.
            _sites.Sql("UPDATE [dbo].[Consumer] SET [Password] = 'kunde passord' WHERE [ConsumerID] = @id", ("@id", _sites.CustomerId));
            // A published template whose current version is the version row inserted next.
            _sites.Sql("INSERT INTO [dbo].[eDocumentTemplate] ([eDocumentTemplateID], [FormID], [Name], [UploadedByConsumerID], [Visibility], [CreatedOn], [CurrentEDocumentTemplateVersionID], [IsDeleted], [IsPublished], [IsPrefillEnabled], [FriendlyPDFResponse], [FriendlyPDFPrint], [UpdateSavedToCurrentVersion], [IsMaintainedInWebDesigner], [IsLockedBySuperAdmin]) VALUES (@id, 'klage', 'Klage', @customer, 0, @now, @version, 0, 1, 0, 0, 0, 0, 0, 0)",
                ("@id", template), ("@customer", _sites.CustomerId), ("@now", DateTime.Now), ("@version", version));
            _sites.Sql("INSERT INTO [dbo].[eDocumentTemplateVersion] ([eDocumentTemplateVersionID], [eDocumentTemplateID], [CreatedOn], [Version], [MergeWithXftTemplateVersionID], [SignMode], [SignObject], [IsDraft]) VALUES (@id, @template, @now, 1, @none, 0, 0, 0)",
                ("@id", version), ("@template", template), ("@now", DateTime.Now), ("@none", Guid.Empty));
            // A submitted instance of that version whose SubmitUserID is @none; no user row is
            // inserted for it, and the details page must still list it.
            _sites.Sql("INSERT INTO [dbo].[eDocumentInstance] ([eDocumentInstanceId], [ReferenceNumber], [IsCreatedByAutosave], [SubmitUserID], [eDocumentTemplateVersionID], [SubmittedByConsumerID], [IsSaved], [IsSubmitted], [IsDeleted], [CreatedOn], [SubmittedOn], [IsCoreModelDeleted]) VALUES (@id, 'REF-ANONYM', 0, @none, @version, @customer, 0, 1, 0, @now, @now, 0)",
                ("@id", Guid.NewGuid()), ("@none", Guid.Empty), ("@version", version), ("@customer", _sites.CustomerId), ("@now", DateTime.Now));
            // A browser not logged in to the administrator, which then logs in as the customer on
            // the consumer login page.
            var browser = _sites.NewBrowser();
            browser.Get("Consumer/LogIn.aspx");
            browser.Post("btnLogin", ("txtUsername", "kunde"), ("txtPassword", "kunde passord"));

            var page = browser.Get("eDocumentInstance/Details.aspx?eDocumentTemplateID=" + template);
            // Passes the message text as the failure text so any error the page shows appears in
            // the test output.
            Assert.True(AdminLinkedPagesTests.Message(page) == "", AdminLinkedPagesTests.Message(page));
            // Expects Kunden as the whole text of an element.
            Assert.Contains(">Kunden<", page);
        }

        [Fact]
        public void A_subscription_takes_a_process_attached_and_a_new_period()
        {
            Guid template = Guid.NewGuid(), subscription = Guid.NewGuid();
            _sites.Sql("INSERT INTO [dbo].[eDocumentTemplate] ([eDocumentTemplateID], [FormID], [Name], [UploadedByConsumerID], [Visibility], [CreatedOn], [CurrentEDocumentTemplateVersionID], [IsDeleted], [IsPublished], [IsPrefillEnabled], [FriendlyPDFResponse], [FriendlyPDFPrint], [UpdateSavedToCurrentVersion], [IsMaintainedInWebDesigner], [IsLockedBySuperAdmin]) VALUES (@id, 'melding', 'Melding', @customer, 0, @now, @none, 0, 1, 0, 0, 0, 0, 0, 0)",
                ("@id", template), ("@customer", _sites.CustomerId), ("@now", DateTime.Now), ("@none", Guid.Empty));
            // An active subscription of the customer to the new template.
            _sites.Sql("INSERT INTO [dbo].[Subscription] ([SubscriptionID], [SubscribedByConsumerID], [eDocumentTemplateID], [ConsumerID], [CreatedOn], [IsActive], [SignMode], [SignObject], [ProcessMode], [DifiSign], [ForwardValidationMode], [BackwardValidationMode]) VALUES (@id, @customer, @template, @customer, @now, 1, 0, 0, 0, 0, 0, 0)",
                ("@id", subscription), ("@customer", _sites.CustomerId), ("@template", template), ("@now", DateTime.Now));
            var browser = _sites.LogIn();
            // Two actions, and with them two processes named the same, for the attach page to
            // offer.
            CreateAction(browser, "Arkivering");
            CreateAction(browser, "Utsending");

            // Opened with TemplateID, the attach page lists the customer's processes, Arkivering
            // among them.
            var page = browser.Get($"Subscription/AttachProcess.aspx?SubscriptionID={subscription}&TemplateID={template}");
            Assert.Contains("Arkivering", page);
            // Goes back to the template's details page.
            Record.Exception(() => browser.Post("btnAttach", ("chkSelect", "on")));
            // The attach post is expected to end on the template's details, whatever that page
            // threw.
            Assert.EndsWith("/eDocumentTemplate/Details.aspx", browser.Address.AbsolutePath);

            // Opened again, the attach page no longer offers Arkivering, so that is the process
            // the ticked box attached, while Utsending is still offered.
            page = browser.Get("Subscription/AttachProcess.aspx?SubscriptionID=" + subscription);
            Assert.DoesNotContain("Arkivering", page);
            Assert.Contains("Utsending", page);

            browser.Get("Subscription/Details.aspx?SubscriptionID=" + subscription);
            // btnNewPeriodOnSubscription opens the new-period form, posted with ISO dates and a
            // reminder of 7 days.
            browser.Post("btnNewPeriodOnSubscription");
            browser.Post("btnCreate", ("txtName", "Sommerferie"), ("txtStartDate", "2027-01-01"), ("txtStopDate", "2027-06-30"), ("txtReminderDaysBeforeStopDate", "7"));
            Assert.EndsWith("/Subscription/Details.aspx", browser.Address.AbsolutePath);
            // The new period's id is read back by its subscription to open its edit page.
            var period = _sites.Sql("SELECT [Id] FROM [dbo].[PeriodOnSubscription] WHERE [SubscriptionId] = @id", ("@id", subscription));
            // The edit page shows the stored name and the reminder days.
            page = browser.Get($"Subscription/PeriodOnSubscriptionEdit.aspx?SubscriptionId={subscription}&PeriodOnSubscriptionId={period}");
            Assert.Contains("value=\"Sommerferie\"", page);
            Assert.Contains("value=\"7\"", page);
        }

        [Fact]
        public void A_category_shown_to_a_consumer_opens_its_details_from_the_list()
        {
            // These pages are the customer's own (Consumer/LogIn).
            var customer = _sites.AddCustomer("skolekunde");
            // The new customer skolekunde gets a password for the consumer login below.
            _sites.Sql("UPDATE [dbo].[Consumer] SET [Password] = 'kunde passord' WHERE [ConsumerID] = @id", ("@id", customer));
            // The consumer the category is shown to: one the customer made.
            _sites.Sql("UPDATE [dbo].[Consumer] SET [CreatedByConsumerID] = @customer, [Name] = 'Skole A' WHERE [ConsumerID] = @id", ("@customer", customer), ("@id", _sites.AddCustomer("skole-a")));
            // A category owned by skolekunde, which the create page should offer.
            _sites.Sql("INSERT INTO [dbo].[eDocumentTemplateCategory] ([eDocumentTemplateCategoryID], [Name], [Caption], [ConsumerID], [CreatedOn]) VALUES (@id, 'Skole', 'Skole', @customer, @now)",
                ("@id", Guid.NewGuid()), ("@customer", customer), ("@now", DateTime.Now));
            var browser = _sites.NewBrowser();
            browser.Get("Consumer/LogIn.aspx");
            browser.Post("btnLogin", ("txtUsername", "skolekunde"), ("txtPassword", "kunde passord"));
            var page = browser.Get("ConsumerOnEDocumentTemplateCategory/Create.aspx");
            // Reads the value of the first option of the named select in the create page held in
            // page at this point.
            string First(string list) => Regex.Match(page, "name=\"" + list + "\"[^>]*>\\s*<option[^>]*value=\"([^\"]*)\"").Groups[1].Value;
            // Posts the first consumer and first category offered, with the caption Detaljer is
            // later clicked on.
            browser.Post("btnCreate", ("ddlConsumer", First("ddlConsumer")), ("ddlTemplateCategory", First("ddlTemplateCategory")), ("txtCaption", "Skolefritid"), ("txtImageUrl", "skole.png"), ("txtDescription", "SFO"));
            Assert.EndsWith("/ConsumerOnEDocumentTemplateCategory/List.aspx", browser.Address.AbsolutePath);

            // Follows the Detaljer link on Skolefritid's row of the list.
            page = browser.Click("Skolefritid", "Detaljer");
            Assert.EndsWith("/ConsumerOnEDocumentTemplateCategory/Details.aspx", browser.Address.AbsolutePath);
            // The details page reports no error and shows the image URL, the category and the
            // consumer Skole A.
            Assert.True(AdminLinkedPagesTests.Message(page) == "", AdminLinkedPagesTests.Message(page));
            Assert.Contains("skole.png", page);
            Assert.Contains("Skole<", page);
            Assert.Contains("Skole A<", page);
        }

        [Fact]
        public void The_action_lists_edit_and_details_open_the_action_and_a_process_takes_another_action_attached()
        {
            var browser = _sites.LogIn();
            // Two actions, each with its own process of the same name.
            CreateAction(browser, "Varsel");
            CreateAction(browser, "Kopi");

            browser.Get("Action/List.aspx");
            // Endre on Varsel's row of the action list opens the edit page with the name in a text
            // box.
            var page = browser.Click("Varsel", "Endre");
            Assert.EndsWith("/Action/Edit.aspx", browser.Address.AbsolutePath);
            Assert.Contains("value=\"Varsel\"", page);
            browser.Get("Action/List.aspx");
            // Detaljer on Kopi's row opens a page that also shows the name as a value.
            page = browser.Click("Kopi", "Detaljer");
            Assert.Contains("value=\"Kopi\"", page);

            // A process of one action opens that action's edit page, whose Attach leads to the process's attach page.
            var process = Regex.Match(browser.Get("Process/List.aspx"), "ProcessID=([0-9a-f-]{36})\">Varsel<").Groups[1].Value;
            // On Varsel's process details, btnAttach with the action's name leads to the process's
            // attach page.
            browser.Get("Process/Details.aspx?ProcessID=" + process);
            page = browser.Post("btnAttach", ("txtActionName", "Varsel"));
            Assert.EndsWith("/Process/AttachAction.aspx", browser.Address.AbsolutePath);
            Assert.Contains("Kopi", page);
            // Finds the full name of the chkSelect box in Kopi's row: [^<]* keeps the match inside
            // that input, and </td><td>Kopi< ties it to the row.
            var kopi = Regex.Match(page, "name=\"([^\"]*chkSelect)\"[^<]*</td><td>Kopi<").Groups[1].Value;
            // Posting that name as on attaches Kopi; the Details page must then show both actions
            // and no error.
            page = browser.Post("btnAttach", (kopi, "on"));
            Assert.EndsWith("/Process/Details.aspx", browser.Address.AbsolutePath);
            Assert.True(AdminLinkedPagesTests.Message(page) == "", AdminLinkedPagesTests.Message(page));
            Assert.Contains("Varsel", page);
            Assert.Contains("Kopi", page);
            // Kopi, now attached, is no longer offered on the attach page.
            Assert.DoesNotContain(">Kopi<", browser.Get("Process/AttachAction.aspx?ProcessID=" + process));
        }

        [Fact]
        public void A_forms_field_relation_lists_the_key_values_added_and_drops_the_one_removed()
        {
            // Fresh ids for the template, its one version and a subscription to it.
            Guid template = Guid.NewGuid(), version = Guid.NewGuid(), subscription = Guid.NewGuid();
            // The builder hands back through out parameters a form with one page holding a
            // drop-down and a text box.
            priroRo form;
            DropDownList municipality;
            TextBox county;
            new FormBuilder().Form(out form).Page().Field(out municipality).Field(out county);
            // Naming the text box fylke lets the post below address it by that name; the drop-down
            // is addressed by its InnerGuid plus _caption.
            county.Name = "fylke";
            var relation = new FieldRelation { Name = "kommuner", Caption = "Kommuner" };
            // Makes the drop-down the relation's key field and the text box its dependent field.
            Prefill.Using(relation).KeyField(municipality).DependentField(county);
            relation.KeyField.Caption = "Kommune";
            relation.DependentFields[0].Caption = "Fylke";
            // Saves the form under the site's files folder at eDocumentTemplateVersion/ and the
            // version id, where the pages read that version's form.
            Directory.CreateDirectory(_sites.Files + "eDocumentTemplateVersion");
            form.Save(_sites.Files + "eDocumentTemplateVersion/" + version);
            // A template whose current version is the one saved above, with the matching version
            // row next.
            _sites.Sql("INSERT INTO [dbo].[eDocumentTemplate] ([eDocumentTemplateID], [FormID], [Name], [UploadedByConsumerID], [Visibility], [CreatedOn], [CurrentEDocumentTemplateVersionID], [IsDeleted], [IsPublished], [IsPrefillEnabled], [FriendlyPDFResponse], [FriendlyPDFPrint], [UpdateSavedToCurrentVersion], [IsMaintainedInWebDesigner], [IsLockedBySuperAdmin]) VALUES (@id, 'adresse', 'Adresse', @customer, 0, @now, @version, 0, 1, 0, 0, 0, 0, 0, 0)",
                ("@id", template), ("@customer", _sites.CustomerId), ("@now", DateTime.Now), ("@version", version));
            _sites.Sql("INSERT INTO [dbo].[eDocumentTemplateVersion] ([eDocumentTemplateVersionID], [eDocumentTemplateID], [CreatedOn], [Version], [MergeWithXftTemplateVersionID], [Comment], [SignMode], [SignObject], [IsDraft]) VALUES (@id, @template, @now, 1, @none, '', 0, 0, 0)",
                ("@id", version), ("@template", template), ("@now", DateTime.Now), ("@none", Guid.Empty));
            _sites.Sql("INSERT INTO [dbo].[Subscription] ([SubscriptionID], [SubscribedByConsumerID], [eDocumentTemplateID], [ConsumerID], [CreatedOn], [IsActive], [SignMode], [SignObject], [ProcessMode], [DifiSign], [ForwardValidationMode], [BackwardValidationMode]) VALUES (@id, @customer, @template, @customer, @now, 1, 0, 0, 0, 0, 0, 0)",
                ("@id", subscription), ("@customer", _sites.CustomerId), ("@template", template), ("@now", DateTime.Now));
            // The FieldRelation row uses the relation's name kommuner, so the pages match it with
            // the relation in the saved form.
            _sites.Sql("INSERT INTO [dbo].[FieldRelation] ([FieldRelationID], [ConsumerID], [eDocumentTemplateID], [Name], [Caption], [IsRequired]) VALUES (@id, @customer, @template, 'kommuner', 'Kommuner', 0)",
                ("@id", Guid.NewGuid()), ("@customer", _sites.CustomerId), ("@template", template));
            var browser = _sites.LogIn();

            // The form's only relation opens at once.
            browser.Get($"Solnozo.Administrator/SelectFieldRelation.aspx?eDocumentTemplateID={template}&SubscriptionID={subscription}&Name=Adresse");
            // The select page goes straight on to ShowFieldRelation.
            Assert.EndsWith("/Solnozo.Administrator/ShowFieldRelation.aspx", browser.Address.AbsolutePath);
            // Adds three rows; the third has no municipality caption, so it is refused and Troms
            // never appears.
            foreach (var (name, countyName) in new[] { ("Oslo", "Oslo"), ("Bergen", "Vestland"), ("", "Troms") })
                browser.Click("[Legg til]", "[Legg til]", (municipality.InnerGuid + "_caption", name), ("fylke", countyName), ("___from", ""), ("___to", ""));
            // The refusal names the key field by the caption set on it above.
            Assert.Contains("Du må angi ledetekst for Kommune", browser.Page);
            // Expects Bergen's row before Oslo's.
            Assert.Matches("(?s)<td>Bergen</td><td>Vestland</td>.*<td>Oslo</td><td>Oslo</td>", browser.Page);
            Assert.DoesNotContain("<td>Troms</td>", browser.Page);

            // The first row's delete.
            browser.Post("lnkDelete");
            // The page loaded again no longer shows Bergen, so the delete posted from the first
            // row removed Bergen.
            var page = browser.Get("Solnozo.Administrator/ShowFieldRelation.aspx?FieldRelationID=&FieldRelationCaption=Kommuner&FieldRelationName=kommuner");
            Assert.DoesNotContain("<td>Bergen</td>", page);
            Assert.Contains("<td>Oslo</td><td>Oslo</td>", page);

            // A relation name the form lacks gives this message instead of rows.
            page = browser.Get("Solnozo.Administrator/ShowFieldRelation.aspx?FieldRelationID=&FieldRelationCaption=Skoler&FieldRelationName=skoler");
            Assert.Equal("Skjemaet har ingen feltrelasjon med navnet skoler.", AdminLinkedPagesTests.Message(page));
        }

        [Fact]
        public void The_return_addresses_of_a_subscription_and_of_the_customer_are_saved_and_lead_home()
        {
            Guid template = Guid.NewGuid(), subscription = Guid.NewGuid();
            _sites.Sql("INSERT INTO [dbo].[eDocumentTemplate] ([eDocumentTemplateID], [FormID], [Name], [UploadedByConsumerID], [Visibility], [CreatedOn], [CurrentEDocumentTemplateVersionID], [IsDeleted], [IsPublished], [IsPrefillEnabled], [FriendlyPDFResponse], [FriendlyPDFPrint], [UpdateSavedToCurrentVersion], [IsMaintainedInWebDesigner], [IsLockedBySuperAdmin]) VALUES (@id, 'retur', 'Retur', @customer, 0, @now, @none, 0, 1, 0, 0, 0, 0, 0, 0)",
                ("@id", template), ("@customer", _sites.CustomerId), ("@now", DateTime.Now), ("@none", Guid.Empty));
            _sites.Sql("INSERT INTO [dbo].[Subscription] ([SubscriptionID], [SubscribedByConsumerID], [eDocumentTemplateID], [ConsumerID], [CreatedOn], [IsActive], [SignMode], [SignObject], [ProcessMode], [DifiSign], [ForwardValidationMode], [BackwardValidationMode]) VALUES (@id, @customer, @template, @customer, @now, 1, 0, 0, 0, 0, 0, 0)",
                ("@id", subscription), ("@customer", _sites.CustomerId), ("@template", template), ("@now", DateTime.Now));
            var browser = _sites.LogIn();

            // The same steps run on the subscription's return-address page and on the customer's
            // profile page.
            foreach (var page in new[] { "Solnozo.Administrator/ReturnUrlOnSubscription.aspx?SubscriptionID=" + subscription + "&Name=Retur", "Solnozo.Administrator/EditConsumerProfile.aspx" })
            {
                browser.Get(page);
                // A send address that is no URL is refused: the browser stays on the same page,
                // compared without its query string.
                browser.Click(null, "Lagre", ("txtReturnUrlSend", "ikke en adresse"), ("txtReturnUrlAbort", "https://kommune.test/avbrutt"), ("txtReturnUrlSave", "https://kommune.test/lagret"));
                Assert.EndsWith(page.Split('?')[0], browser.Address.AbsolutePath);
                // Three valid addresses are saved, the post leads to the user's home page, and the
                // reloaded page shows the send address.
                browser.Click(null, "Lagre", ("txtReturnUrlSend", "https://kommune.test/sendt"), ("txtReturnUrlAbort", "https://kommune.test/avbrutt"), ("txtReturnUrlSave", "https://kommune.test/lagret"));
                Assert.EndsWith("/User/Home.aspx", browser.Address.AbsolutePath);
                Assert.Contains("value=\"https://kommune.test/sendt\"", browser.Get(page));
            }
        }

        [Fact]
        public void The_menus_gdpr_xsl_and_mail_receipt_entries_open_the_customers_lists()
        {
            // An XSL and a mail receipt of the customer, for their lists to show.
            _sites.Sql("INSERT INTO [dbo].[Xsl] ([XslID], [Name], [ConsumerID], [CreatedOn], [HasParams]) VALUES (@id, 'Til arkiv-XML', @customer, @now, 1)", ("@id", Guid.NewGuid()), ("@customer", _sites.CustomerId), ("@now", DateTime.Now));
            _sites.Sql("INSERT INTO [dbo].[MailReceipts] ([Id], [Name], [CustomerId], [FromAddress], [IsReceipt], [IsFromCustomer], [IsHtml]) VALUES (@id, 'Kvittering', @customer, 'noreply@kommune.test', 1, 1, 0)", ("@id", Guid.NewGuid()), ("@customer", _sites.CustomerId));
            // A delete profile that leaves one of its periods empty.
            _sites.Sql("INSERT INTO [dbo].[ConsumerDeleteProfile] ([ConsumerDeleteProfileID], [ConsumerID], [CreatedOn], [LoggedIn_DeleteSaved], [Anonymous_DeleteSubmitted], [CreatedByConsumerID]) VALUES (@id, @customer, @now, 45, 14, @customer)",
                ("@id", Guid.NewGuid()), ("@customer", _sites.CustomerId), ("@now", DateTime.Now));
            // The menu is read once and checked for each entry's link.
            var browser = _sites.LogIn();
            var menu = browser.Get("eDocumentMenu/Menu.aspx");

            Assert.Contains("Consumer/ListConsumerDeleteProfiles.aspx", menu);
            // The menu links to the list of delete profiles rather than to a single profile.
            Assert.DoesNotContain("Consumer/DeleteProfile.aspx", menu);
            // The row shows the customer, 45, a cell holding only a non-breaking space, then 14.
            Assert.Contains("<td>Kunden</td><td>45</td><td>&nbsp;</td><td>14</td>", browser.Get("Consumer/ListConsumerDeleteProfiles.aspx"));
            Assert.Contains("XSL/List.aspx", menu);
            Assert.Contains("Til arkiv-XML", browser.Get("XSL/List.aspx"));
            Assert.Contains("MailReceipts/List.aspx", menu);
            Assert.Contains("noreply@kommune.test", browser.Get("MailReceipts/List.aspx"));
        }
    }

    /// <summary>The administrator with the vault's database beside its own.</summary>
    public sealed class AdminAndVaultSites : AdminSite
    {
        /// <summary>
        /// All setup lives in AdminSite; this subclass only picks the base constructor's flags, so
        /// it is a distinct fixture type and its test class gets its own instance.
        /// </summary>
        public AdminAndVaultSites() : base(false, true)
        {
        }
    }

    /// <summary>
    /// Tests that need the fixture built with those flags.
    /// </summary>
    public class AdminLinkedPagesWithVaultTests : IClassFixture<AdminAndVaultSites>
    {
        private readonly AdminAndVaultSites _site;

        public AdminLinkedPagesWithVaultTests(AdminAndVaultSites site)
        {
            _site = site;
        }

        [Fact]
        public void A_new_receiving_client_gets_its_form_box_and_opens_for_editing()
        {
            // A new client is posted with spaces around its name; the post is expected to end on
            // the clients' list.
            var browser = _site.LogIn();
            browser.Get("VapourClients/Create.aspx");
            // Goes on to the clients' list.
            Record.Exception(() => browser.Post("btnCreate", ("txtName", " Arkivmottak ")));
            Assert.EndsWith("/VapourClients/List.aspx", browser.Address.AbsolutePath);

            // Finds the form box made for the new client by its trimmed name with a KeyId other
            // than @none, and opens its client's edit page by VapourClientId.
            var client = _site.Sql("SELECT [VapourClientId] FROM [dbo].[FormBoxes] WHERE [Name] = 'Arkivmottak' AND [KeyId] <> @none", ("@none", Guid.Empty));
            Assert.Contains("value=\"Arkivmottak\"", browser.Get("VapourClients/Edit.aspx?id=" + client));
        }
    }
}
