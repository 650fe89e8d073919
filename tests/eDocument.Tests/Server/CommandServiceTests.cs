/*
 * Checks the three outcomes of adding a consumer, called as an existing customer with its
 * password. A username that already exists is refused, a new username is created, and Force turns
 * the refusal into an update of that existing consumer's name and password.
 */
using System;
using System.Linq;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Common;
using eDocument.Server.Services;
using Xunit;

namespace eDocument.Tests.Server
{
    /// <summary>The cmdlets' service (CommandService.AddConsumer, the Add-Consumer cmdlet's call: a new consumer is inserted through the DAL, which leaves the columns the migrations added to their defaults) through ServiceUtil.GenericService and the DAL.</summary>
    public class CommandServiceTests
    {
        [Fact]
        public void AddConsumer_creates_a_consumer_refuses_an_existing_username_and_with_force_updates_that_consumer()
        {
            var connectionString = ServerDatabase.Create();
            // The service reads its connection string from the shared settings, so it must be set
            // before the call; the value stays set for whatever runs after this test.
            ConfigurationSettings.Instance.DatabaseConnectionString = connectionString;
            var dbFactory = new DefaultDbFactory(connectionString);
            using (var db = dbFactory.CreateDbContext())
            {
                db.Customers.Add(new Customer { Id = Guid.NewGuid(), Username = "fylke", Name = "Fylket", Password = "hemmelig", CreatedOn = DateTime.Now });
                db.Customers.Add(new Customer { Id = Guid.NewGuid(), Username = "kommune", Name = "Kommunen", Password = "gammelt", CreatedOn = DateTime.Now });
                db.SaveChanges();
            }
            using (ServerDatabase.Container(dbFactory, new DefaultClock()))
            {
                var request = ServiceUtil.CreateRequest<AddConsumerRequest>("fylke");
                // The caller's credentials must match the stored customer "fylke".
                request.Credentials.Password = "hemmelig";
                request.Username = "kommune";
                request.Password = "nytt";
                request.Name = "Kommunen nye";

                // "kommune" already exists and Force is unset, so the call fails.
                var response = new CommandService().AddConsumer(request);
                Assert.False(response.IsSuccess);
                Assert.Contains("already exists", response.Message);

                // The same request under an unused name is created with the requested name.
                request.Username = "bydel";
                response = new CommandService().AddConsumer(request);
                Assert.True(response.IsSuccess, response.Message);
                using (var db = dbFactory.CreateDbContext())
                    Assert.Equal("Kommunen nye", db.Customers.Single(c => c.Username == "bydel").Name);

                request.Username = "kommune";
                // With Force set, the existing "kommune" gets the new name and password instead of
                // being refused.
                request.Force = true;
                response = new CommandService().AddConsumer(request);
                Assert.True(response.IsSuccess, response.Message);
                using (var db = dbFactory.CreateDbContext())
                {
                    var updated = db.Customers.Single(c => c.Username == "kommune");
                    Assert.Equal("Kommunen nye", updated.Name);
                    Assert.Equal("nytt", updated.Password);
                }
            }
        }
    }
}
