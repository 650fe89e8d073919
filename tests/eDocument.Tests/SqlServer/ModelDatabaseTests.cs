/*
 * Checks that the EF6 model agrees with a database built from the same scripts the DAL uses. One
 * test goes through the migrations Configuration and DbMigrator, and the other writes and queries
 * rows through PriroroContext. Each test builds its own database, so nothing carries over between
 * them.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Migrations;
using System.Linq;
using eDocument.Model;
using eDocument.Model.Migrations;
using Xunit;

namespace eDocument.Tests.SqlServer
{
    /// <summary>EF6's SQL Server provider and migrator on a database made from db/, through the SQL Server stand-in.</summary>
    public class ModelDatabaseTests
    {
        [Fact]
        public void The_migrator_finds_a_fresh_database_current()
        {
            // Aims the migrations at the new database by connection string and provider name
            // instead of a named connection.
            var configuration = new Configuration { TargetDatabase = new DbConnectionInfo(StandIn.CreateDatabase("eDocument.sql", "dal.sql", "procedures/*.sql"), "System.Data.SqlClient") };
            var migrator = new DbMigrator(configuration);
            // GetPendingMigrations lists the assembly's migrations missing from the database's
            // history, so an empty list means the scripts already record every one.
            Assert.Empty(migrator.GetPendingMigrations());
            // What MigrateDatabaseToLatestVersion does at the Api's start; it throws when the model differs from the database's.
            migrator.Update();
        }

        [Fact]
        public void PriroroContext_adds_a_customer_with_templates_and_reads_the_latest_back()
        {
            var connectionString = StandIn.CreateDatabase("eDocument.sql", "dal.sql", "procedures/*.sql");
            var customerId = Guid.NewGuid();
            using (var db = new PriroroContext(connectionString))
            {
                db.Customers.Add(new Customer { Id = customerId, Username = "kommune", Name = "Kommunen", CreatedOn = DateTime.Now });
                db.Templates.Add(new Template { Id = Guid.NewGuid(), Name = "Byggesøknad", FormId = "F1", CustomerId = customerId, CreatedOn = new DateTime(2020, 1, 1) });
                db.Templates.Add(new Template { Id = Guid.NewGuid(), Name = "Søknad om skjenkebevilling", FormId = "F2", CustomerId = customerId, CreatedOn = new DateTime(2021, 6, 1) });
                db.Templates.Add(new Template { Id = Guid.NewGuid(), Name = "Melding", FormId = "F3", CustomerId = customerId, CreatedOn = new DateTime(2022, 1, 1) });
                // SaveChanges returns the number of entities written: one customer plus three
                // templates gives 4.
                Assert.Equal(4, db.SaveChanges());
            }
            // A second context, so the query is answered by the database and not by entities the
            // first context still tracks.
            using (var db = new PriroroContext(connectionString))
            {
                // "Byggesøknad" and "Søknad om skjenkebevilling" contain "øknad", but "Melding"
                // does not. Newest first, the 2021 template F2 beats the 2020 one. Include brings
                // the customer along with the template, and the new templates have IsDeleted left
                // at false.
                var latest = db.Templates.Include(t => t.Customer)
                    .Where(t => t.CustomerId == customerId && !t.IsDeleted && t.Name.Contains("øknad"))
                    .OrderByDescending(t => t.CreatedOn)
                    .FirstOrDefault();
                Assert.NotNull(latest);
                Assert.Equal("F2", latest.FormId);
                Assert.Equal(new DateTime(2021, 6, 1), latest.CreatedOn);
                Assert.Equal("Kommunen", latest.Customer.Name);
            }
        }
    }
}
