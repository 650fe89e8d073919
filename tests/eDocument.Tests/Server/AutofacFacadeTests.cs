/*
 * Initialises the server's container through reflection on its facade type, found by name in the
 * services' assembly. It then checks that the PDF generator interface resolves to the expected
 * implementation, which shows the registrations build.
 */
using eDocument.Core.Actions;
using eDocument.Server.Services;
using Autofac;
using Xunit;

namespace eDocument.Tests.Server
{
    /// <summary>The server's own container (AutofacFacade), as the API's start initialises it.</summary>
    public class AutofacFacadeTests
    {
        [Fact]
        public void The_container_builds_and_hands_out_the_mimelio_pdf_generator()
        {
            // Passing true makes GetType throw at once if the facade type is missing.
            var facade = typeof(ServiceUtil).Assembly.GetType("eDocument.Server.AutofacFacade", true);
            facade.GetMethod("Initialize").Invoke(null, null);
            var container = (IContainer)facade.GetProperty("Container").GetValue(null);
            Assert.Equal("eDocument.Server.BLL.MimelioBlankett", container.Resolve<IMimelioPdfGenerator>().GetType().FullName);
        }
    }
}
