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

        // One user's browser: its session cookie, the page it shows, and the page's form posted back as a link of it does
        // (its inputs, leaving out radio buttons and check boxes that are not checked, and each list's chosen option).
        private sealed class Browser
        {
            private readonly HttpClient _http = new HttpClient();
            private string _url;
            public string Html;

            /// <summary>A browser that asks for the given languages (Accept-Language), or none.</summary>
            public Browser(string languages = null)
            {
                if (languages != null) _http.DefaultRequestHeaders.Add("Accept-Language", languages);
            }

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
                    if (!Regex.IsMatch(input.Value, "type=\"(radio|checkbox)\"") || input.Value.Contains("checked=\"checked\""))
                        fields[input.Groups[1].Value] = HttpUtility.HtmlDecode(Regex.Match(input.Value, "value=\"([^\"]*)\"").Groups[1].Value);
                foreach (Match select in Regex.Matches(Html, "<select name=\"([^\"]*)\"(?:(?!</select>)[\\s\\S])*?<option selected=\"selected\" value=\"([^\"]*)\""))
                    fields[select.Groups[1].Value] = HttpUtility.HtmlDecode(select.Groups[2].Value);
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
        // the inputs of the page's form, and the button to the next page; so does one by its short name before it, the
        // template's version then cached again.
        [Fact]
        public void A_form_opens_on_its_first_page()
        {
            var url = FormUrl("forside", SmallForm());
            Assert.Contains(">Navn *</span>", new Browser().Open(_viewer.Site.Url + "Default.aspx?ShortName=forside").Html);
            var html = new Browser().Open(url).Html;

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

        // The server's preview of a form (CommandService's Preview, as the designer's preview sends it, with the form's
        // texts of each language as .resx) gives the viewer's address of the preview.
        private string PreviewUrl(priroRo form, params (string Culture, byte[] Resx)[] resources)
        {
            var soap = "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><Preview xmlns=\"http://docservice.example/\"><request>" +
                "<Credentials><Username>kommune</Username><Password>hemmelig</Password></Credentials><Document>" + Convert.ToBase64String(form.BinarySerialize()) +
                "</Document><Resources>" + string.Concat(resources.Select(r => "<Resource><Binary>" + Convert.ToBase64String(r.Resx) + "</Binary><Culture>" + r.Culture + "</Culture></Resource>")) +
                "</Resources><SkipViewerUrlValidation>true</SkipViewerUrlValidation></request></Preview></soap:Body></soap:Envelope>";
            var content = new StringContent(soap, System.Text.Encoding.UTF8, "text/xml");
            content.Headers.Add("SOAPAction", "\"http://docservice.example/Preview\"");
            var answer = new HttpClient().PostAsync(_viewer.Server.Url + "Services/CommandService.asmx", content).Result.Content.ReadAsStringAsync().Result;
            var previewId = Regex.Match(answer, "<PreviewId>([^<]*)</PreviewId>").Groups[1].Value;
            Assert.True(Guid.TryParse(previewId, out var id) && id != Guid.Empty, answer);
            return _viewer.Site.Url + "Default.aspx?eDocumentPreviewID=" + previewId;
        }

        // A preview opens in the viewer by the preview's id.
        [Fact]
        public void A_preview_opens_in_the_viewer()
        {
            var html = new Browser().Open(PreviewUrl(SmallForm())).Html;

            Assert.Contains(">Navn *</span>", html);
            Assert.Contains("name=\"section$name$name\"", html);
        }

        // A form with bokmål (its standard language) and nynorsk texts opens in nynorsk for a browser that asks for nn.
        [Fact]
        public void A_form_with_nb_and_nn_texts_opens_in_nn_for_a_browser_that_asks_for_nn()
        {
            priroRo form;
            TextBox name;
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName).Form(out form).Page("person", "Person").Field("name", out name);
            form.DefaultCulture = new System.Globalization.CultureInfo("nb-NO");
            byte[] Texts(string caption)
            {
                name.Caption = caption;
                var resx = new System.IO.MemoryStream();
                using (var writer = new System.Resources.ResXResourceWriter(resx)) form.GetResources(writer);
                return resx.ToArray();
            }
            var url = PreviewUrl(form, ("nn-NO", Texts("Namn")), ("nb-NO", Texts("Navn")));

            var html = new Browser("nn").Open(url).Html;

            Assert.Contains(">Namn</span>", html);
            Assert.DoesNotContain(">Navn</span>", html);
        }

        // After the zip codes are filled from the shipped register (see ViewerSite), a postal code typed into the box the
        // postal code lookup listens to fills place, municipality number and name from the server's zip codes, and a
        // postal code box fills its place; a code not in the register leaves them empty.
        [Fact]
        public void Postal_codes_fill_place_and_municipality_from_the_servers_zip_codes()
        {
            priroRo form;
            TextBox postalCode, place, number, name, boxPlace;
            eDocument.Controls.PostalCodeBoxCityLookup box;
            var lookup = new KommuneFraPostnr();
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName).Form(out form).Page("adresse", "Adresse")
                .Field("postnr", out postalCode).Field("poststed", out place).Field("kommunenr", out number).Field("kommune", out name)
                .Field("boks", out box).Field("boksted", out boxPlace).Field(lookup);
            Prefill.Using(lookup).Input(postalCode).Output(Output.Poststed, place).Output(Output.Kommunenummer, number).Output(Output.Kommunenavn, name);
            box.FieldToUpdate = boxPlace;
            var browser = new Browser().Open(FormUrl("postnr", form));
            string Value(string field) => HttpUtility.HtmlDecode(Regex.Match(browser.Html, "<input [^>]*value=\"([^\"]*)\"[^>]*name=\"section\\$" + field + "\\$").Groups[1].Value);

            foreach (var (code, expected) in new[] { ("7011", "Trondheim 5001 TRONDHEIM"), ("9008", "Tromsø 5501 TROMSØ"), ("1234", "  ") })
            {
                browser.Click("section$postnr$postnr", ("section$postnr$postnr", code));
                Assert.Equal(expected, Value("poststed") + " " + Value("kommunenr") + " " + Value("kommune"));
                browser.Click("section$boks$boks", ("section$boks$boks", code));
                Assert.Equal(expected.Split(' ')[0], Value("boksted"));
            }
        }

        // A form with a map field (Zenvolin.Map's, which only the browser viewer draws) opens without it, and its two text
        // fields are filled and submitted.
        [Fact]
        public void A_form_with_a_map_field_opens_and_is_submitted()
        {
            priroRo form;
            TextBox name, address;
            var page = new FormBuilder(FormBuilder.ModelIdentifier.FieldName).Form(out form).Page("kart", "Kart");
            page.Field("name", out name);
            page.AddFieldInput("kart", "Kart", new Zenvolin.Map.MapField { StartPos = "10.75,59.91" });
            page.Field("address", out address);
            var browser = new Browser().Open(FormUrl("kart", form));
            Assert.Contains("name=\"section$address$address\"", browser.Html);

            browser.Click("next$ctl00", ("section$name$name", "Kari Nordmann"), ("section$address$address", "Storgata 1"));
            Assert.Contains("Kari Nordmann", browser.Html);
            Assert.Contains("Storgata 1", browser.Html);
            browser.Click("submit$ctl00");

            var reference = (string)_viewer.Server.Scalar("SELECT i.[ReferenceNumber] FROM [dbo].[eDocumentInstance] i JOIN [dbo].[eDocumentTemplateVersion] v ON v.[eDocumentTemplateVersionID] = i.[eDocumentTemplateVersionID] JOIN [dbo].[eDocumentTemplate] t ON t.[eDocumentTemplateID] = v.[eDocumentTemplateID] WHERE t.[FormID] = 'kart' AND i.[IsSubmitted] = 1");
            Assert.Contains(reference, browser.Html);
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

        // A host page with a Pay button (the site's page with one added) opens the form's pages: an image field shows its
        // image, and on the payable form's summary the Pay link calls payment() with the button's text, or with no text set
        // the viewer's.
        [Fact]
        public void A_page_with_a_pay_button_shows_an_image_field_and_on_the_summary_the_pay_link()
        {
            priroRo form;
            eDocument.Controls.ImageControl image;
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName).Form(out form).Page("bilde", "Bilde").Field(out image);
            image.ImageUrl = new Uri("http://127.0.0.1/logo.png");
            form.PaymentFixedAmount = 100;
            var page = System.IO.File.ReadAllText(System.IO.Path.Combine(_viewer.Site.Folder, "Default.aspx"));
            System.IO.File.WriteAllText(System.IO.Path.Combine(_viewer.Site.Folder, "Pay.aspx"), page.Replace("</form>", "<viewer:NavigatorButton ID=\"pay\" runat=\"server\" ButtonAction=\"Pay\" Text=\"Betal\" /><viewer:NavigatorButton ID=\"paydefault\" runat=\"server\" ButtonAction=\"Pay\" /></form>"));
            var browser = new Browser().Open(_viewer.Site.Url + "Pay.aspx?eDocumentTemplateID=" + _viewer.Publish("betal", form));
            Assert.Contains("src=\"http://127.0.0.1/logo.png\"", browser.Html);

            browser.Click("next$ctl00");
            Assert.Contains("href='javascript:payment();'>Betal</a>", browser.Html);
            Assert.Contains("href='javascript:payment();'>Pay</a>", browser.Html);
        }

        // A letter in a number box and in a telephone box: each message names its field, though the number box fills the
        // shared wrong-format message itself and the telephone box through StrictTextBox.
        [Fact]
        public void A_wrong_format_message_names_its_field()
        {
            priroRo form;
            eDocument.Controls.NumberBox age;
            eDocument.Controls.TelephoneBox phone;
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName).Form(out form).Page("person", "Person").Field("age", out age).Field("phone", out phone);
            age.Caption = "Alder";
            phone.Caption = "Telefon";

            var browser = new Browser().Open(FormUrl("format", form)).Click("next$ctl00", ("section$age$age", "tolv"), ("section$phone$phone", "tlf"));
            Assert.Contains("Alder: the value has the wrong format.", browser.Html);
            Assert.Contains("Telefon: the value has the wrong format.", browser.Html);
        }

        // Without a form or an instance named, the page has no handler for the viewer's error: it fails with the error.
        [Fact]
        public void A_page_naming_no_form_fails_with_the_viewers_error()
        {
            var html = _viewer.Site.Get("Default.aspx", out var status);

            Assert.Equal(HttpStatusCode.InternalServerError, status);
            Assert.Contains("neithter templateID nor instanceID was supplied", html);
        }

        // A drop-down, an XML drop-down (its options from an XML file), a radio-button list and a check-box list: the
        // required drop-down left at "---" keeps the page with its message; chosen, the choices show on the summary and
        // are stored in the submitted instance's model.
        [Fact]
        public void Choices_of_drop_downs_radio_buttons_and_check_boxes_show_on_the_summary_and_are_stored()
        {
            priroRo form;
            eDocument.Controls.DropDownList colour;
            eDocument.Controls.XmlDropDownList county;
            eDocument.Controls.RadioButtonList answer;
            eDocument.Controls.CheckBoxList fruit;
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName).Form(out form).Page("valg", "Valg")
                .Field("farge", out colour).Field("fylke", out county).Field("svar", out answer).Field("frukt", out fruit);
            colour.Caption = "Farge";
            colour.Required = true;
            (county.Source, county.NamePath, county.CaptionPath) = (System.IO.Path.GetTempFileName(), "//fylke/@nr", "//fylke/@navn");
            System.IO.File.WriteAllText(county.Source, "<fylker><fylke nr='50' navn='Trøndelag'/><fylke nr='55' navn='Troms'/></fylker>");
            foreach (var (field, options) in new (eDocument.Controls.IChoiceControl, string)[] { (colour, "r:Rød,b:Blå"), (answer, "j:Ja,n:Nei"), (fruit, "x:Eple,y:Pære,z:Plomme") })
                foreach (var option in options.Split(','))
                    field.Options.Add(new eDocument.Controls.FieldOption(option.Split(':')[0], option.Split(':')[1], field));
            var browser = new Browser().Open(FormUrl("valg", form));

            browser.Click("next$ctl00", ("section$svar$svar", "n"));
            Assert.Contains("Farge is required.", browser.Html);

            browser.Click("next$ctl00", ("section$farge$farge", "b"), ("section$fylke$fylke", "55"), ("section$svar$svar", "j"),
                ("section$frukt$frukt$0", "x"), ("section$frukt$frukt$2", "z"));
            foreach (var shown in new[] { ">Blå<", ">Troms<", ">Ja<", ">Eple, Plomme<" }) Assert.Contains(shown, HttpUtility.HtmlDecode(browser.Html));
            browser.Click("submit$ctl00");

            var instance = (Guid)_viewer.Server.Scalar("SELECT i.[eDocumentInstanceID] FROM [dbo].[eDocumentInstance] i JOIN [dbo].[eDocumentTemplateVersion] v ON v.[eDocumentTemplateVersionID] = i.[eDocumentTemplateVersionID] JOIN [dbo].[eDocumentTemplate] t ON t.[eDocumentTemplateID] = v.[eDocumentTemplateID] WHERE t.[FormID] = 'valg' AND i.[IsSubmitted] = 1");
            var model = System.IO.File.ReadAllText(System.IO.Path.Combine(_viewer.Server.DataFolder, "CoreModel", instance.ToString()));
            foreach (var stored in new[] { "[b]~[Blå]", "[55]~[Troms]", "[j]~[Ja]", "[x]~[Eple]|[z]~[Plomme]" }) Assert.Contains(stored, model);
        }
    }
}
