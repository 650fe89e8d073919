/*
 * Seeds a customer, template, version and one submitted instance through the EF context. It then
 * writes a single search-data row for that instance through the DAL path: IndexingDataSet, then
 * eDocumentInstanceSearchData.Update. Finally it queries through SearchInstanceContentHandler
 * inside the container. The EF seeding goes through the factory, while the DAL write runs after
 * the global ConfigurationSettings connection string has been pointed at the same new database.
 */
using System;
using System.Linq;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.BLL.Indexing;
using eDocument.Server.Common;
using eDocument.Server.DAL.Indexing;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using eDocument.Server.Services;
using Xunit;

namespace eDocument.Tests.Server
{
    /// <summary>The content search (SearchInstanceContent through ServiceUtil.GenericService) over the values the
    /// indexing stores for a submitted instance (eDocumentInstanceSearchData, the DAL's write of them).</summary>
    public class InstanceSearchTests
    {
        [Fact]
        public void Search_finds_a_submitted_instance_by_an_indexed_value_and_its_field_key()
        {
            var connectionString = ServerDatabase.Create();
            // Set before the DAL's Update further down runs, so the global setting names the
            // database that was just created and seeded.
            ConfigurationSettings.Instance.DatabaseConnectionString = connectionString;
            var dbFactory = new DefaultDbFactory(connectionString);
            Guid customer = Guid.NewGuid(), template = Guid.NewGuid(), version = Guid.NewGuid(), instance = Guid.NewGuid();
            using (var db = dbFactory.CreateDbContext())
            {
                db.Customers.Add(new Customer { Id = customer, Username = "kommune", Password = "hemmelig", Name = "Kommunen", CreatedOn = DateTime.Now });
                db.Templates.Add(new Template { Id = template, Name = "Søknad", FormId = "F1", CustomerId = customer, CreatedOn = DateTime.Now });
                db.TemplateVersions.Add(new TemplateVersion { Id = version, TemplateId = template, CreatedOn = DateTime.Now, Version = 1 });
                // The instance is submitted and has RefId AB12CD, which the search result returns
                // as ReferenceNumber. The result's TemplateName comes from the template that the
                // version belongs to.
                db.Instances.Add(new Instance { Id = instance, TemplateVersionId = version, CustomerId = customer, RefId = "AB12CD", IsSubmitted = true, CreatedOn = DateTime.Now, SubmittedOn = DateTime.Now });
                db.SaveChanges();
            }
            // With EnforceConstraints off, the search-data row can live in the data set without
            // the instance row it refers to.
            var index = new IndexingDataSet { EnforceConstraints = false };
            var row = index.eDocumentInstanceSearchData.NeweDocumentInstanceSearchDataRow();
            index.eDocumentInstanceSearchData.AddeDocumentInstanceSearchDataRow(row);
            row.eDocumentInstanceID = instance;
            // The keys are pipe-delimited Name= and Label= entries. A search word matches when its
            // Key equals the Name entry ("alder") and its Value equals SearchValue ("42"), as the
            // two queries below show.
            row.SearchKeys = "|Name=alder|Label=Alder|";
            row.SearchValue = "42";
            new eDocumentInstanceSearchData().Update(index);

            using (ServerDatabase.Container(dbFactory, new DefaultClock()))
            {
                var request = ServiceUtil.CreateRequest<SearchInstanceContentRequest>("kommune");
                request.SearchWords = new[] { new SearchWord { Key = "alder", Value = "42" } };
                var response = ServerDatabase.GenericService<SearchInstanceContentRequest, SearchInstanceContentResponse>("SearchInstanceContentHandler", request);
                Assert.True(response.IsSuccess, response.Message);
                var found = response.SearchResult.Single();
                Assert.Equal(instance, found.InstanceID);
                Assert.Equal("AB12CD", found.ReferenceNumber);
                Assert.Equal("Søknad", found.TemplateName);
                // Nothing seeded ties the instance to a logged-in user, so IsUserLoggedIn comes
                // back false.
                Assert.False(found.IsUserLoggedIn);

                // the value under another field's key is no match
                request.SearchWords = new[] { new SearchWord { Key = "navn", Value = "42" } };
                response = ServerDatabase.GenericService<SearchInstanceContentRequest, SearchInstanceContentResponse>("SearchInstanceContentHandler", request);
                Assert.Empty(response.SearchResult);
            }
        }
    }
}
