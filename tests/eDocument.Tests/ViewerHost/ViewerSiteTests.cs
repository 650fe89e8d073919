using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web;
using eDocument.Core.Fluent;
using eDocument.DOM;
using eDocument.Integration.KommuneFraPostnr;
using eDocument.Model;
using System.Linq;
using skjema.fs;
using Xunit;
using TextBox = eDocument.Controls.TextBox;
using Assert = Xunit.Assert;

namespace eDocument.Tests.ViewerHost
{
    /// <summary>The viewer's site as a user's browser uses it, on the served server site with forms published to it.</summary>
    public class ViewerSiteTests : IClassFixture<ViewerSite>
    {
        private readonly ViewerSite _viewer;

        public ViewerSiteTests(ViewerSite viewer)
        {
            _viewer = viewer;
        }

        /// <summary>A form of two pages, its first page's field required.</summary>
        internal static priroRo SmallForm()
        {
            priroRo form;
            TextBox name, address;
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName)
                .Form(out form)
                    .Page("person", "Person")
                        .Field("name", out name)
                    .Page("address", "Adresse")
                        .Field("address", out address);
            name.Caption = "Navn";
            name.Required = true;
            address.Caption = "Adresse";
            return form;
        }

        // One user's browser: its session cookie, the page it shows, and the page's form posted back as a link of it does.
        private sealed class Browser
        {
            private readonly HttpClient _http = new HttpClient();
            private string _url;
            public string Html;

            public Browser Open(string url)
            {
                _url = url;
                var response = _http.GetAsync(url).Result;
                Html = response.Content.ReadAsStringAsync().Result;
                Assert.True(response.StatusCode == HttpStatusCode.OK, Html);
                return this;
            }

            public Browser Click(string target, params (string Name, string Value)[] typed)
            {
                return Click(target, HttpStatusCode.OK, typed);
            }

            public Browser Click(string target, HttpStatusCode expected, params (string Name, string Value)[] typed)
            {
                var fields = new Dictionary<string, string>();
                foreach (Match input in Regex.Matches(Html, "<input [^>]*name=\"([^\"]*)\"[^>]*>"))
                    fields[input.Groups[1].Value] = HttpUtility.HtmlDecode(Regex.Match(input.Value, "value=\"([^\"]*)\"").Groups[1].Value);
                foreach (var t in typed) fields[t.Name] = t.Value;
                fields["__EVENTTARGET"] = target;
                var response = _http.PostAsync(_url, new FormUrlEncodedContent(fields)).Result;
                Html = response.Content.ReadAsStringAsync().Result;
                Assert.True(response.StatusCode == expected, Html);
                return this;
            }
        }

        private string FormUrl(string formId, priroRo form, string user = null)
        {
            return _viewer.Site.Url + "Default.aspx?eDocumentTemplateID=" + _viewer.Publish(formId, form) + (user == null ? "" : "&User=" + user);
        }

        // A link to a form (its template id) opens the viewer's page on the form's first page: its title, its fields as
        // the inputs of the page's form, and the button to the next page.
        [Fact]
        public void A_form_opens_on_its_first_page()
        {
            var html = new Browser().Open(FormUrl("forside", SmallForm())).Html;

            Assert.Contains(">Navn *</span>", html);
            Assert.Contains("name=\"section$name$name\"", html);
            Assert.Contains("__doPostBack(&#39;next$ctl00&#39;,&#39;&#39;)\">Next</a>", html);
            Assert.DoesNotContain("Adresse", html);
        }

        // Next checks the page as the template's forward validation mode says (strict, the server's default): a required
        // field left empty keeps the user on the page with its message; filled in, the next page follows in the user's
        // session.
        [Fact]
        public void Next_stays_on_a_page_with_an_empty_required_field_and_moves_on_once_it_is_filled()
        {
            var browser = new Browser().Open(FormUrl("neste", SmallForm()));

            browser.Click("next$ctl00", ("section$name$name", ""));
            Assert.Contains("Navn is required.", browser.Html);
            Assert.Contains("name=\"section$name$name\"", browser.Html);

            browser.Click("next$ctl00", ("section$name$name", "Kari Nordmann"));
            Assert.Contains("<h2>Adresse</h2>", browser.Html);
            Assert.DoesNotContain("name=\"section$name$name\"", browser.Html);
        }

        // A signed-in user's draft: the server's save asks the licence master, which refuses here (the licence stays in
        // force), and the viewer shows the refusal. Submitted (in another browser of the same user), the receipt names the
        // instance's reference number, the server keeps the instance as submitted and starts the process of the form's
        // subscription.
        [Fact]
        public void A_drafts_save_is_refused_by_the_licence_and_the_form_is_submitted_to_its_process()
        {
            var url = FormUrl("utkast", SmallForm(), "kari");
            Guid process;
            using (var db = new DefaultDbFactory(_viewer.Server.ConnectionString).CreateDbContext())
            {
                // The subscription's process: one file-system send action.
                var subscription = db.Subscriptions.Single(s => s.Template.FormId == "utkast");
                var archive = new eDocument.Model.Process("Arkiv", subscription.SubscribedByCustomerId);
                var actionType = typeof(eDocument.Server.BLL.Processing.Actions.FileSystemSendAction).AssemblyQualifiedName;
                var action = new eDocument.Model.Action("Lagre", db.ActionTypes.Single(t => t.TypeName == actionType).Id, archive.CustomerId);
                db.Processes.Add(archive);
                db.Actions.Add(action);
                db.ActionOnProcesses.Add(new ActionOnProcess(action.Id, archive.Id, 0));
                db.ProcessesOnSubscriptions.Add(new ProcessOnSubscription(archive.Id, subscription.Id));
                db.SaveChanges();
                process = archive.Id;
            }
            var browser = new Browser().Open(url);
            browser.Click("save$ctl00", HttpStatusCode.InternalServerError, ("section$name$name", "Kari Nordmann"));
            Assert.Contains("no licenseKey was set", browser.Html);

            browser = new Browser().Open(url);
            browser.Click("next$ctl00", ("section$name$name", "Kari Nordmann")).Click("next$ctl00", ("section$address$address", "Storgata 1")).Click("submit$ctl00");
            var instance = (Guid)_viewer.Server.Scalar("SELECT i.[eDocumentInstanceID] FROM [dbo].[eDocumentInstance] i JOIN [dbo].[SubmitUser] u ON u.[SubmitUserID] = i.[SubmitUserID] WHERE u.[Username] = 'kari' AND i.[IsSubmitted] = 1");

            var reference = (string)_viewer.Server.Scalar("SELECT [ReferenceNumber] FROM [dbo].[eDocumentInstance] WHERE [eDocumentInstanceID] = @id", ("@id", instance));
            Assert.Contains(reference, browser.Html);
            // The process runs up to its action's licence check, which the licence master here refuses.
            for (var waited = System.Diagnostics.Stopwatch.StartNew(); ; System.Threading.Thread.Sleep(200))
            {
                if (_viewer.Server.Scalar("SELECT [Description] FROM [dbo].[AbortedProcess] WHERE [eDocumentInstanceID] = @id AND [ProcessID] = @process", ("@id", instance), ("@process", process)) is string aborted)
                {
                    Assert.Contains("licenseKey", aborted);
                    break;
                }
                Assert.True(waited.Elapsed < TimeSpan.FromSeconds(20), "The process did not run:\n" + _viewer.Server.Output);
            }
        }

        // The server's preview of a form (CommandService's Preview, as the designer's preview sends it) opens in the
        // viewer by the preview's id.
        [Fact]
        public void A_preview_opens_in_the_viewer()
        {
            var soap = "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><Preview xmlns=\"http://docservice.example/\"><request>" +
                "<Credentials><Username>kommune</Username><Password>hemmelig</Password></Credentials><Document>" + Convert.ToBase64String(SmallForm().BinarySerialize()) +
                "</Document><SkipViewerUrlValidation>true</SkipViewerUrlValidation></request></Preview></soap:Body></soap:Envelope>";
            var content = new StringContent(soap, System.Text.Encoding.UTF8, "text/xml");
            content.Headers.Add("SOAPAction", "\"http://docservice.example/Preview\"");
            var answer = new HttpClient().PostAsync(_viewer.Server.Url + "Services/CommandService.asmx", content).Result.Content.ReadAsStringAsync().Result;
            var previewId = Regex.Match(answer, "<PreviewId>([^<]*)</PreviewId>").Groups[1].Value;
            Assert.True(Guid.TryParse(previewId, out var id) && id != Guid.Empty, answer);

            var html = new Browser().Open(_viewer.Site.Url + "Default.aspx?eDocumentPreviewID=" + previewId).Html;

            Assert.Contains(">Navn *</span>", html);
            Assert.Contains("name=\"section$name$name\"", html);
        }

        // A postal code typed into the box the postal code lookup listens to posts the page back: the lookup fills the
        // place's box from the register.
        [Fact]
        public void The_postal_code_prefill_fills_the_place_name()
        {
            priroRo form;
            TextBox postalCode, place;
            var lookup = new KommuneFraPostnr();
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName).Form(out form).Page("adresse", "Adresse")
                .Field("postnr", out postalCode).Field("poststed", out place).Field(lookup);
            Prefill.Using(lookup).Input(postalCode).Output(Output.Poststed, place);

            var browser = new Browser().Open(FormUrl("postnr", form));
            browser.Click("section$postnr$postnr", ("section$postnr$postnr", "7010"));

            Assert.Matches("value=\"TRONDHEIM\"[^>]*name=\"section\\$poststed\\$poststed\"", browser.Html);
        }

        // The FS exam lookup of a student with no exam registration (FS answers none) refuses: its message is shown on
        // the page.
        [Fact]
        public void The_FS_prefills_refusal_shows_its_message()
        {
            priroRo form;
            TextBox personNr;
            eDocument.Controls.CheckBoxList exams;
            var lookup = new FsMeldtTilEksamenPrefill { StudentFagNotFoundMessage = "Studenten er ikke meldt opp til eksamener." };
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName).Form(out form).Page("student", "Student")
                .Field("fnr", out personNr).Field("emner", out exams).Field(lookup);
            Prefill.Using(lookup).Input(personNr).Output(FsMeldtTilEksamenPrefill.PrefillOutput.EksamensEmner, exams);
            var url = FormUrl("fs", form);

            var fs = new HttpListener();
            fs.Prefixes.Add("http://127.0.0.1:" + _viewer.FsPort + "/");
            fs.Start();
            var answer = System.Threading.Tasks.Task.Run(() =>
            {
                var request = fs.GetContext();
                var bytes = System.Text.Encoding.UTF8.GetBytes("<doSelectResponse xmlns='http://fsws.usit.no/schemas/crud'/>");
                request.Response.OutputStream.Write(bytes, 0, bytes.Length);
                request.Response.Close();
            });
            try
            {
                var browser = new Browser().Open(url).Click("section$fnr$fnr", ("section$fnr$fnr", "01019012345"));
                Assert.True(answer.Wait(1000));
                browser.Click("next$ctl00");

                Assert.Contains("Studenten er ikke meldt opp til eksamener.", browser.Html);
            }
            finally
            {
                fs.Close();
            }
        }

        // Without a form or an instance named, the page has no handler for the viewer's error: it fails with the error.
        [Fact]
        public void A_page_naming_no_form_fails_with_the_viewers_error()
        {
            var html = _viewer.Site.Get("Default.aspx", out var status);

            Assert.Equal(HttpStatusCode.InternalServerError, status);
            Assert.Contains("neithter templateID nor instanceID was supplied", html);
        }
    }
}
