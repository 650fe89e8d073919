using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Linq;
using eDocument.Designer.Service;
using eDocument.Tests.SqlServer;
using eDocument.Tests.ViewerHost;
using Xunit;
using static eDocument.Tests.ServerSite.ServerSite;

namespace eDocument.Tests.Designer
{
    /// <summary>
    /// The designer's publishing client (eDocumentServer and its DesignerService proxy) against the REST API's
    /// Services/DesignerService.asmx as served (sites/eDocument.Api, a fresh database of the SQL Server stand-in),
    /// with the requests the publish dialogs fill.
    /// </summary>
    public class PublishTests : IDisposable
    {
        private readonly string _files = Path.Combine(Path.GetTempPath(), "designer-publish-" + Guid.NewGuid().ToString("N")) + "/";
        private readonly string _connectionString = StandIn.CreateDatabase("eDocument.sql", "dal.sql", "procedures/*.sql");
        private readonly Site _site;

        public PublishTests()
        {
            _site = Site.Api(_connectionString, _files);
        }

        public void Dispose()
        {
            _site.Dispose();
            if (Directory.Exists(_files)) Directory.Delete(_files, true);
        }

        private static T WithForm<T>(T request) where T : PublishVersionRequest
        {
            using (var stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, ViewerSiteTests.SmallForm());
                request.Document = stream.ToArray();
            }
            return request;
        }

        [Fact]
        public void A_form_is_published_as_a_new_template_then_as_its_next_version_and_a_wrong_password_is_refused()
        {
            AddCustomer(_connectionString, "designkunde", "Designkunden", "hemmelig");
            var server = new eDocumentServer(_site.Url + "Services/DesignerService.asmx", "designkunde", "hemmelig");
            server.Connect();
            Assert.Throws<InvalidOperationException>(() => new eDocumentServer(_site.Url + "Services/DesignerService.asmx", "designkunde", "feil").Connect());
            var customer = server.Customers.Single();

            var template = server.CreateService().PublishTemplate(WithForm(server.Prepare(new PublishTemplateRequest
            {
                TemplateId = Guid.NewGuid(), Name = "Søknad", InstanceName = "Søknad", FormID = "soknad", IsPublished = true, SetAsCurrentVersion = true,
                Category = new eDocumentTemplateCategory { eDocumentTemplateCategoryID = Guid.NewGuid(), Caption = "Skjema" }
            }, customer)));
            eDocumentServer.Check(template);
            var version = server.CreateService().PublishVersion(WithForm(server.Prepare(new PublishVersionRequest { TemplateId = template.TemplateId, SetAsCurrentVersion = true }, customer)));
            eDocumentServer.Check(version);

            Assert.Equal((1, 2), (template.VersionNumber, version.VersionNumber));
            Assert.Equal(version.VersionId, Scalar(_connectionString, "SELECT [CurrentEDocumentTemplateVersionID] FROM [dbo].[eDocumentTemplate] WHERE [FormID] = 'soknad'"));
            Assert.Equal("Skjema", Scalar(_connectionString, "SELECT c.[Caption] FROM [dbo].[eDocumentTemplateCategory] c JOIN [dbo].[eDocumentTemplateOnEDocumentTemplateCategory] t ON t.[eDocumentTemplateCategoryID] = c.[eDocumentTemplateCategoryID]"));
            Assert.Contains(server.CreateService().GetTemplates(server.Prepare(new GetTemplatesRequest { SkipSubscribedTemplates = true }, customer)).Templates, t => t.eDocumentTemplateID == template.TemplateId);
        }
    }
}
