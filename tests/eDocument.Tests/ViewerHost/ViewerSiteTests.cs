using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace eDocument.Tests.ViewerHost
{
    public class ViewerSiteTests : IClassFixture<ViewerSite>
    {
        private readonly ViewerSite _viewer;

        public ViewerSiteTests(ViewerSite viewer)
        {
            _viewer = viewer;
        }

        // A link to a form (its template id) opens the viewer's page on the form's first page: its title, its fields as
        // the inputs of the page's form, and the button to the next page.
        [Fact]
        public void A_form_opens_on_its_first_page()
        {
            var html = _viewer.Site.Get("Default.aspx?eDocumentTemplateID=" + _viewer.Server.TemplateId, out var status);

            Assert.True(status == HttpStatusCode.OK, html);
            Assert.Contains(">Navn *</span>", html);
            Assert.Contains("name=\"section$name$name\"", html);
            Assert.Contains("__doPostBack(&#39;next$ctl00&#39;,&#39;&#39;)\">Next</a>", html);
            Assert.DoesNotContain("Adresse", html);
        }

        // The button to the next page posts the page back in the user's session (its cookie, through the site's
        // servers): the filled-in first page leads to the second.
        [Fact]
        public void The_next_button_moves_on_in_the_users_session()
        {
            using (var browser = new HttpClient())
            {
                var url = _viewer.Site.Url + "Default.aspx?eDocumentTemplateID=" + _viewer.Server.TemplateId;
                var fields = new Dictionary<string, string>();
                foreach (Match input in Regex.Matches(browser.GetStringAsync(url).Result, "<input [^>]*name=\"([^\"]*)\"[^>]*>"))
                    fields[input.Groups[1].Value] = HttpUtility.HtmlDecode(Regex.Match(input.Value, "value=\"([^\"]*)\"").Groups[1].Value);
                fields["__EVENTTARGET"] = "next$ctl00";
                fields["section$name$name"] = "Kari Nordmann";

                var html = browser.PostAsync(url, new FormUrlEncodedContent(fields)).Result.Content.ReadAsStringAsync().Result;

                Assert.Contains("<h2>Adresse</h2>", html);
                Assert.DoesNotContain("name=\"section$name$name\"", html);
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
