/*
 * Checks the refusals of the template repository's sync handler. The type is looked up by its full
 * name in ServiceUtil's assembly, resolved from the container, and its Process method is invoked
 * by reflection. The request's Username is the customer's licence key and its Password is the
 * requesting machine's name. The customer's activation state is changed in the database between
 * the two calls.
 */
using System;
using System.Reflection;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Services;
using Xunit;

namespace eDocument.Tests.Server
{
    /// <summary>The template repository's master side (SynchronizeTemplateRepositoryHandler, as the container resolves
    /// it for ServerService): a sync is served only to the machine the requesting licence was activated on.</summary>
    public class TemplateRepositorySyncTests
    {
        [Fact]
        public void The_master_refuses_a_licence_not_activated_or_activated_on_another_machine()
        {
            var dbFactory = new DefaultDbFactory(ServerDatabase.Create());
            Guid customer = Guid.NewGuid(), licenseKey = Guid.NewGuid();
            using (var db = dbFactory.CreateDbContext())
            {
                db.Customers.Add(new Customer { Id = customer, Username = "kommune", Password = "hemmelig", Name = "Kommunen", CreatedOn = DateTime.Now, LicenseKey = licenseKey });
                db.SaveChanges();
            }
            using (var state = ServerDatabase.Container(dbFactory, new DefaultClock()))
            {
                // Passing true makes GetType throw if the name matches no type, so the test fails
                // there instead of resolving a null type.
                var handler = state.ServiceLocator.Resolve(typeof(ServiceUtil).Assembly.GetType("eDocument.Server.BLL.AbstractionLayer.SynchronizeTemplateRepositoryHandler", true));
                var request = new SynchronizeTemplateRepositoryRequest { Credentials = new Credentials { Username = licenseKey.ToString(), Password = "SERVER-A" } };
                // Returns null when Process completes, or otherwise the message of the exception
                // it threw. Reflection wraps that exception in a TargetInvocationException, so the
                // handler's own text is in InnerException.
                Func<string> sync = () =>
                {
                    try { handler.GetType().GetMethod("Process").Invoke(handler, new object[] { request }); return null; }
                    catch (TargetInvocationException e) { return e.InnerException.Message; }
                };

                // The customer has a LicenseKey but no LicenseKeyActivatedOnMachineName, so the
                // sync is refused as not activated.
                Assert.Equal("License must be activated before synchronizing templates.", sync());

                using (var db = dbFactory.CreateDbContext())
                {
                    // The licence is now activated for server-b while the request names SERVER-A,
                    // so the second refusal quotes both names.
                    db.Customers.Find(customer).LicenseKeyActivatedOnMachineName = "server-b";
                    db.SaveChanges();
                }
                Assert.Equal("License is activated for machineName 'server-b', but sync was request from a different host: 'SERVER-A'.", sync());
            }
        }
    }
}
