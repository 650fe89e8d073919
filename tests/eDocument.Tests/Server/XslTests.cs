/*
 * Links two XSLs to one destination system and only one of them also to a template. It then asks
 * the IXslRepository resolved from the container for the XSL on both the system and a template,
 * once for that template and once for an unlinked one.
 */
using System;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.BLL;
using Xunit;

namespace eDocument.Tests.Server
{
    /// <summary>The XSL transform action's lookup (IXslRepository from the server's container): the XSL set on
    /// both the destination system and the template.</summary>
    public class XslTests
    {
        [Fact]
        public void The_xsl_on_both_the_destination_system_and_the_template_is_found_and_none_for_another_template()
        {
            var dbFactory = new DefaultDbFactory(ServerDatabase.Create());
            Guid system = Guid.NewGuid(), template = Guid.NewGuid(), other = Guid.NewGuid(), onSystemOnly = Guid.NewGuid(), wanted = Guid.NewGuid();
            using (var db = dbFactory.CreateDbContext())
            {
                // The XSLs' CustomerId values are fresh ids with no customer row; the lookup goes
                // only through the two link tables.
                db.Xsl.Add(new Xsl { Id = onSystemOnly, Name = "system", CustomerId = Guid.NewGuid(), CreatedOn = DateTime.Now });
                db.Xsl.Add(new Xsl { Id = wanted, Name = "both", CustomerId = Guid.NewGuid(), CreatedOn = DateTime.Now });
                db.XslOnDestinationSystems.Add(new XslOnDestinationSystem { XslId = onSystemOnly, DestinationSystemId = system });
                db.XslOnDestinationSystems.Add(new XslOnDestinationSystem { XslId = wanted, DestinationSystemId = system });
                db.XslOnTemplates.Add(new XslOnTemplate { XslId = wanted, TemplateId = template });
                db.SaveChanges();
            }
            using (var state = ServerDatabase.Container(dbFactory, new DefaultClock()))
            {
                var repository = state.ServiceLocator.Resolve<IXslRepository>();
                // The system-only XSL is linked to the system as well, but only the one also
                // linked to the template is returned.
                Assert.Equal(wanted, repository.GetByDestinationSystemIDAndTemplateID(system, template).Id);
                // The other template has no XslOnTemplates row, so the lookup gives null rather
                // than the system-only XSL.
                Assert.Null(repository.GetByDestinationSystemIDAndTemplateID(system, other));
            }
        }
    }
}
