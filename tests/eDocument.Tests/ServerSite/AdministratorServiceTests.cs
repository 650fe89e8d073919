using System;
using System.IO;
using System.Linq;
using System.Web.Services.Protocols;
using System.Xml;
using eDocument.Controls;
using eDocument.Core.Fluent;
using eDocument.Model;
using Xunit;
using Assert = Xunit.Assert;
using TextBox = eDocument.Controls.TextBox;
using priroRo = eDocument.DOM.priroRo;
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

        [Fact]
        public void DryDelete_marks_the_template_deleted_and_unpublished_and_deletes_its_subscriptions_and_an_unknown_template_is_refused()
        {
            var publisher = _site.AddCustomer("slettekunde", "Slettekunden", "hemmelig");
            var subscriber = _site.AddCustomer("slettabonnent", "Slettabonnenten", "hemmelig");
            Guid template = Guid.NewGuid(), other = Guid.NewGuid();
            using (var db = new DefaultDbFactory(_site.ConnectionString).CreateDbContext())
            {
                foreach (var id in new[] { template, other })
                {
                    db.Templates.Add(new Template { Id = id, Name = "Skjema", FormId = id.ToString("N"), CustomerId = publisher, CurrentVersionId = Guid.NewGuid(), CreatedOn = DateTime.Now, IsPublished = true });
                    db.Subscriptions.Add(new Subscription { Id = Guid.NewGuid(), TemplateId = id, SubscribedByCustomerId = subscriber, CreatedByCustomerId = publisher, PublisherIsActive = true, CreatedOn = DateTime.Now });
                }
                db.SaveChanges();
            }
            var service = new AdminProxy.AdministratorService { Url = _site.Url + "Services/AdministratorService.asmx" };

            service.DryDeletevlaRenTemplate(template);

            Func<Guid, int> subscriptions = id => Convert.ToInt32(_site.Scalar("SELECT COUNT(*) FROM [dbo].[Subscription] WHERE [eDocumentTemplateID] = @id", ("@id", id)));
            Assert.Equal(0, subscriptions(template));
            Assert.Equal(1, subscriptions(other));
            var deleted = service.GetEDocumentTemplateByEDocumentTemplateID(template).eDocumentTemplate[0];
            Assert.True(deleted.IsDeleted);
            Assert.False(deleted.IsPublished);
            var refused = Assert.Throws<SoapException>(() => service.DryDeletevlaRenTemplate(Guid.NewGuid()));
            Assert.Contains("No template with ID", refused.Message);
        }

        [Fact]
        public void The_aggregated_xsd_of_a_template_version_holds_any_number_of_the_forms_documents()
        {
            priroRo form;
            TextBox name;
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName).Form(out form).Page("person", "Person").Field("name", out name);
            var versionId = Guid.NewGuid();
            var folder = Directory.CreateDirectory(Path.Combine(_site.DataFolder, "eDocumentTemplateVersion")).FullName;
            File.WriteAllText(Path.Combine(folder, versionId + ".json"), form.JsonSerialize(JsonSerializeContext.Designer).ToString());
            var service = new AdminProxy.AdministratorService { Url = _site.Url + "Services/AdministratorService.asmx" };

            var xsd = new XmlDocument();
            xsd.LoadXml(service.GetAggregatedXSDAsString(versionId));

            var ns = new XmlNamespaceManager(xsd.NameTable);
            ns.AddNamespace("xs", "http://www.w3.org/2001/XMLSchema");
            var document = xsd.SelectSingleNode("/xs:schema/xs:element[@name='eDocuments']/xs:complexType/xs:sequence/xs:element[@name='belbeVex']", ns);
            Assert.NotNull(document);
            Assert.Equal("unbounded", document.Attributes["maxOccurs"].Value);
            Assert.NotNull(document.SelectSingleNode(".//xs:element[@name='name']", ns));
        }
    }
}
