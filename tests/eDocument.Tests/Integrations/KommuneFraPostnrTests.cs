using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using eDocument.Controls;
using eDocument.Core.Fluent;
using eDocument.Core.Model;
using Xunit;
using Assert = Xunit.Assert;
using Lookup = eDocument.Integration.KommuneFraPostnr.KommuneFraPostnr;
using Output = eDocument.Integration.KommuneFraPostnr.Output;

namespace eDocument.Tests.Integrations
{
    public class KommuneFraPostnrTests
    {
        // The postal code field fills municipality number, name and place from Posten's register
        // file (tab separated, Windows-1252), here at its default place in the application folder.
        [Fact]
        public async Task Postal_code_fills_the_municipality_from_the_register_file()
        {
            string folder = Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data")).FullName;
            File.WriteAllText(Path.Combine(folder, "Postnummerregister-ansi.txt"),
                "0150\tOSLO\t0301\tOSLO\tG\r\n9990\tBÅTSFJORD\t5630\tBÅTSFJORD\tB\r\n", Encoding.GetEncoding(1252));

            TextBox postalCode, number, name, place;
            new FormBuilder().Form().Page().Field(out postalCode).Field(out number).Field(out name).Field(out place);
            var prefill = new Lookup();
            Prefill.Using(prefill).Input(postalCode)
                .Output(Output.Kommunenummer, number).Output(Output.Kommunenavn, name).Output(Output.Poststed, place);
            CoreModel model = new ModelBuilder().SetValue(postalCode, "9990");

            await prefill.Trigger(new PrefillIntegrationContext(model));

            Assert.Equal("5630", number.GetStringValue(model, null));
            Assert.Equal("BÅTSFJORD", name.GetStringValue(model, null));
            Assert.Equal("BÅTSFJORD", place.GetStringValue(model, null));
        }
    }
}
