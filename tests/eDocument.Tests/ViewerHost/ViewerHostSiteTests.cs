using System.Net;
using Xunit;

namespace eDocument.Tests.ViewerHost
{
    public class ViewerHostSiteTests : IClassFixture<ViewerHostSite>
    {
        private readonly ViewerHostSite _host;

        public ViewerHostSiteTests(ViewerHostSite host)
        {
            _host = host;
        }

        // A form's address (customer and form) answers the viewer's page: its settings name the customer, the form,
        // the API (with its closing slash) and the script and stylesheet beside the site.
        [Fact]
        public void A_forms_address_answers_the_viewers_page()
        {
            var html = _host.Site.Get("kommune/soknad", out var status);

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("customerId: \"kommune\"", html);
            Assert.Contains("formId: \"soknad\"", html);
            Assert.Contains("previewId: \"\"", html);
            Assert.Contains("apiUrl: \"" + ViewerHostSite.ApiUrl + "/\"", html);
            Assert.Contains("<script src=\"" + _host.Site.Url + "prod/k247.min.js?", html);
        }

        // A preview's address (?preview) hands the form's id to the viewer as the preview, not as the form.
        [Fact]
        public void A_preview_names_the_form_as_the_preview()
        {
            var html = _host.Site.Get("kommune/soknad?preview", out var status);

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("previewId: \"soknad\"", html);
            Assert.Contains("formId: \"\"", html);
        }
    }
}
