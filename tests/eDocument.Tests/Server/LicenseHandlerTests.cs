using System;
using System.Threading.Tasks;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server;
using eDocument.Server.BLL.Processing.Actions;
using eDocument.Server.Common;
using Xunit;

namespace eDocument.Tests.Server
{
    /// <summary>The licence check of an on-premise server (no cloud key in the settings): a module-gated
    /// action (ftp) is refused to a customer unless the licence master grants it.</summary>
    public class LicenseHandlerTests
    {
        private static LicenseHandler Handler(IDbFactory dbFactory)
        {
            var settings = new ServerConfigurationSettings();
            var clock = new DefaultClock();
            return new LicenseHandler(dbFactory, new LicenseInfoProvider(dbFactory, settings, clock), clock, settings);
        }

        [Fact]
        public async Task A_gated_action_is_refused_without_a_licence_key_and_when_the_master_gives_no_licence()
        {
            var dbFactory = new DefaultDbFactory(ServerDatabase.Create());
            using (var db = dbFactory.CreateDbContext())
            {
                db.Customers.Add(new Customer { Id = Guid.NewGuid(), Username = "utenlisens", Name = "Uten lisens", CreatedOn = DateTime.Now });
                db.Customers.Add(new Customer { Id = Guid.NewGuid(), Username = "medlisensnokkel", Name = "Med nøkkel", CreatedOn = DateTime.Now, LicenseKey = Guid.NewGuid(), AdditionalModules = "ftp|" });
                db.SaveChanges();
            }
            var handler = Handler(dbFactory);
            Assert.Equal(LicenseHandler.InstallationType.OnPremise, handler.GetInstallationType());
            var ftp = new FtpSendAction(dbFactory);

            var noKey = await Assert.ThrowsAnyAsync<Exception>(() => handler.HasLicenseFor("utenlisens", ftp, false));
            Assert.Contains("no licenseKey", noKey.Message);

            // the key alone grants nothing: the modules come from the licence master, which does not answer here
            await Assert.ThrowsAnyAsync<Exception>(() => handler.HasLicenseFor("medlisensnokkel", ftp, false));
        }
    }
}
