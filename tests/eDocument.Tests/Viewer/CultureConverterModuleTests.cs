using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.Hosting;
using eDocument.Viewer;
using Xunit;

namespace eDocument.Tests.Viewer
{
    public class CultureConverterModuleTests
    {
        private sealed class Application : HttpApplication
        {
            // Raises PreRequestHandlerExecute as the pipeline does, to whatever the modules registered.
            public void RaisePreRequestHandlerExecute()
            {
                object key = typeof(HttpApplication).GetField("PreRequestHandlerExecuteEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                ((EventHandler)Events[key])(this, EventArgs.Empty);
            }
        }

        private sealed class Request : SimpleWorkerRequest
        {
            private readonly string _acceptLanguage;

            public Request(string acceptLanguage) : base("/", Path.GetTempPath(), "default.aspx", "", new StringWriter())
            {
                _acceptLanguage = acceptLanguage;
            }

            public override string GetKnownRequestHeader(int index)
            {
                return index == HeaderAcceptLanguage ? _acceptLanguage : base.GetKnownRequestHeader(index);
            }
        }

        // The module, registered in a site's web.config, turns the neutral Norwegian cultures of the
        // browser's languages into nb-NO/nn-NO before the page runs; other entries stay as sent.
        [Fact]
        public void Neutral_norwegian_languages_become_specific_cultures_before_the_handler_runs()
        {
            // Modules are initialized when the application starts, before any request.
            var application = new Application();
            new CultureConverterModule().Init(application);

            HttpContext.Current = new HttpContext(new Request("nb,nn;q=0.8,no-nyn;q=0.6,NB,en-US;q=0.5"));
            try
            {
                application.RaisePreRequestHandlerExecute();

                Assert.Equal(new[] { "nb-NO", "nn-NO", "nn-NO", "NB", "en-US;q=0.5" }, HttpContext.Current.Request.UserLanguages);
            }
            finally
            {
                HttpContext.Current = null;
            }
        }
    }
}
