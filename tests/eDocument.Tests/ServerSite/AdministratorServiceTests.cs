using System;
using System.Linq;
using Xunit;
using AdminProxy = global::eDocument.Server.Administrator.eDocument.Server.Services;

namespace eDocument.Tests.ServerSite
{
    /// <summary>The server's AdministratorService through the administrator portal's (027) proxy (see ServerSite).</summary>
    public class AdministratorServiceTests : IClassFixture<ServerSite>
    {
        private readonly ServerSite _site;

        public AdministratorServiceTests(ServerSite site)
        {
            _site = site;
        }

        [Fact]
        public void Update_saves_a_new_and_a_changed_category_of_the_data_set_and_the_consumers_categories_list_them()
        {
            var consumer = _site.AddCustomer("kategorikunde", "Kategorikunden", "hemmelig");
            var service = new AdminProxy.AdministratorService { Url = _site.Url + "Services/AdministratorService.asmx" };
            var ds = new AdminProxy.eDocumentDataSet();
            var row = ds.eDocumentTemplateCategory.NeweDocumentTemplateCategoryRow();
            row.eDocumentTemplateCategoryID = Guid.NewGuid();
            row.ConsumerID = consumer;
            row.Code = "SKOLE";
            row.Name = "skole";
            row.Caption = "Skole";
            row.CreatedOn = DateTime.Now;
            ds.eDocumentTemplateCategory.AddeDocumentTemplateCategoryRow(row);

            service.Update(ds);
            var saved = service.GetEDocumentTemplateCategories(consumer);
            Assert.Equal(new[] { "Skole" }, saved.eDocumentTemplateCategory.Select(c => c.Caption).ToArray());

            saved.eDocumentTemplateCategory[0].Caption = "Skoler";
            service.Update(saved);
            var changed = service.GetEDocumentTemplateCategories(consumer);
            Assert.Equal(new[] { "Skoler" }, changed.eDocumentTemplateCategory.Select(c => c.Caption).ToArray());
        }
    }
}
