/*
 * Writes a four-line register in ISO-8859-1 at the path the settings' register address names. It
 * then runs ZipCodeService.UpdateZipCodes and reads the ZipCode table. The old row is gone, cities
 * are stored in their own case, and the municipality columns are kept as written.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using eDocument.Model;
using eDocument.Server.BLL;
using eDocument.Server.Common;
using Xunit;

namespace eDocument.Tests.Server
{
    /// <summary>The postal code register (Posten's tab-separated file, ISO-8859-1) read into the ZipCode table.</summary>
    public class ZipCodeImportTests
    {
        [Fact]
        public void The_register_replaces_the_zip_codes_and_the_cities_get_their_own_case()
        {
            var dbFactory = new DefaultDbFactory(ServerDatabase.Create());
            using (var db = dbFactory.CreateDbContext())
            {
                // 9999 is not in the file, so its absence afterwards shows that the table is
                // replaced, not merged.
                db.ZipCodes.Add(new ZipCode { Postnr = "9999", City = "Gammel" });
                db.SaveChanges();
            }
            // where the test settings (App.config) point the register's address
            var file = new Uri(new ServerConfigurationSettings().PostenEpabUrl.AbsoluteUri).LocalPath;
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // Columns in order: Postnr, City, KommuneNummer, KommuneNavn, Type. Code page 28591 is
            // ISO-8859-1, so Å and Æ are written as single bytes.
            File.WriteAllText(file, "0001\tOSLO\t0301\tOSLO\tP\r\n5003\tBERGEN\t4601\tBERGEN\tG\r\n9990\tBÅTSFJORD\t5634\tBÅTSFJORD\tB\r\n1337\tSANDVIKA-SENTRUM\t3024\tBÆRUM\tG\r\n", Encoding.GetEncoding(28591));

            new ZipCodeService(new ServerConfigurationSettings(), dbFactory).UpdateZipCodes();

            using (var db = dbFactory.CreateDbContext())
            {
                var zipCodes = db.ZipCodes.OrderBy(z => z.Postnr).ToList();
                Assert.Equal(new[] { "0001", "1337", "5003", "9990" }, zipCodes.Select(z => z.Postnr));
                // Upper-case names are turned into their own case, each hyphenated part
                // separately: SANDVIKA-SENTRUM becomes Sandvika-Sentrum and BÅTSFJORD becomes
                // Båtsfjord.
                Assert.Equal(new[] { "Oslo", "Sandvika-Sentrum", "Bergen", "Båtsfjord" }, zipCodes.Select(z => z.City));
                var batsfjord = zipCodes[3];
                Assert.Equal("5634", batsfjord.KommuneNummer);
                // KommuneNavn keeps the file's upper case; only City is recased.
                Assert.Equal("BÅTSFJORD", batsfjord.KommuneNavn);
                Assert.Equal("B", batsfjord.Type);
            }
        }
    }
}
