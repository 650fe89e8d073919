using System.Net;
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
