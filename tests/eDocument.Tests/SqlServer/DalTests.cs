/*
 * Runs the DAL components and their SqlCommands against a database built anew for each test from
 * the db/ scripts. Each test first points the process-wide
 * ConfigurationSettings.Instance.DatabaseConnectionString at its own database. It then adds rows
 * to a typed eDocumentDataSet, saves them with a component's Update and reads them back by key.
 * The setting is set before any component is used, and a fresh database per test keeps one test's
 * rows out of another's lookups.
 */
using System;
using eDocument.Server.Common;
using eDocument.Server.DAL;
using eDocument.Server.Model;
using Xunit;

namespace eDocument.Tests.SqlServer
{
    /// <summary>The DAL of 026 and the code's own SqlCommands on a database made from db/, through the SQL Server stand-in.</summary>
    public class DalTests
    {
        private static string Database()
        {
            return StandIn.CreateDatabase("eDocument.sql", "dal.sql", "procedures/*.sql");
        }

        [Fact]
        public void A_DAL_component_writes_and_fills_its_typed_table_through_its_stored_procedures()
        {
            ConfigurationSettings.Instance.DatabaseConnectionString = Database();
            var id = Guid.NewGuid();
            var written = new eDocumentDataSet();
            written.CodeField.AddCodeFieldRow(id, "KOMMUNENR");
            new CodeField().Update(written);        // CodeField_Insert

            var row = new CodeField().GetByCode("KOMMUNENR");   // CodeField_GetByCode
            Assert.NotNull(row);
            Assert.Equal(id, row.CodeFieldID);
            // A code that has no row gives null rather than an exception.
            Assert.Null(new CodeField().GetByCode("ANNET"));
        }

        [Fact]
        public void A_parameterised_SqlCommand_of_the_DAL_deletes_only_its_row()
        {
            ConfigurationSettings.Instance.DatabaseConnectionString = Database();
            // Both rows share the Xsl id and differ only in the destination, so a delete that
            // matched one key alone would remove both.
            Guid xsl = Guid.NewGuid(), kept = Guid.NewGuid(), removed = Guid.NewGuid();
            var written = new eDocumentDataSet();
            written.XslOnDestinationSystem.AddXslOnDestinationSystemRow(xsl, kept);
            written.XslOnDestinationSystem.AddXslOnDestinationSystemRow(xsl, removed);
            new XslOnDestinationSystem().Update(written);

            new XslOnDestinationSystem().Delete(xsl, removed);

            Assert.Null(new XslOnDestinationSystem().GetByXslIDAndDestinationSystemID(xsl, removed));
            Assert.NotNull(new XslOnDestinationSystem().GetByXslIDAndDestinationSystemID(xsl, kept));
        }

        [Fact]
        public void A_read_more_link_of_a_template_is_read_by_its_own_id()
        {
            ConfigurationSettings.Instance.DatabaseConnectionString = Database();
            Guid template = Guid.NewGuid(), wanted = Guid.NewGuid(), other = Guid.NewGuid();
            var written = new eDocumentDataSet();
            // Both links belong to the same template, so a lookup by template instead of by link
            // id would return two rows and fail Assert.Single.
            written.ReadMoreOnEDocumentTemplate.AddReadMoreOnEDocumentTemplateRow(wanted, Guid.NewGuid(), template, 1, Guid.Empty, "");
            written.ReadMoreOnEDocumentTemplate.AddReadMoreOnEDocumentTemplateRow(other, Guid.NewGuid(), template, 2, Guid.Empty, "");
            new ReadMoreOnEDocumentTemplate().Update(written);

            var read = new ReadMoreOnEDocumentTemplate().GetByReadMoreOnEDocumentTemplateID(wanted).ReadMoreOnEDocumentTemplate;
            Assert.Equal(wanted, Assert.Single(read).ReadMoreOnEDocumentTemplateID);
        }

        [Fact]
        public void A_template_versions_document_longer_than_fifty_bytes_is_stored_whole()
        {
            var connectionString = Database();
            ConfigurationSettings.Instance.DatabaseConnectionString = connectionString;
            Guid customer = Guid.NewGuid(), template = Guid.NewGuid(), version = Guid.NewGuid();
            // The customer and template are written first, through the model's DbContext, so the
            // version row below has an existing template to point at.
            using (var db = new global::eDocument.Model.DefaultDbFactory(connectionString).CreateDbContext())
            {
                db.Customers.Add(new global::eDocument.Model.Customer { Id = customer, Username = "kommune", Password = "hemmelig", Name = "Kommunen", CreatedOn = DateTime.Now });
                db.Templates.Add(new global::eDocument.Model.Template { Id = template, Name = "Søknad", FormId = "F1", CustomerId = customer, CreatedOn = DateTime.Now });
                db.SaveChanges();
            }
            // 200 bytes, four times fifty, from a fixed seed, so every run writes the same
            // content; a column or parameter cut to fifty bytes would make the read-back differ.
            var document = new byte[200];
            new Random(1).NextBytes(document);
            var written = new eDocumentDataSet();
            written.eDocumentTemplateVersion.AddeDocumentTemplateVersionRow(version, template, DateTime.Now, Guid.Empty, "", 1, document, 0, 0, DateTime.Now, false, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty);
            new global::eDocument.Server.DAL.eDocumentTemplateVersion().Update(written);

            Assert.Equal(document, new global::eDocument.Server.DAL.eDocumentTemplateVersion().GetByEDocumentTemplateVersionID(version).Binary);
        }
    }
}
