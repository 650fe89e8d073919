/*
 * Feeds XFT templates and a colour matrix to HandleXMLPDF and inspects the HTML it produces and
 * the error properties it sets. The first test builds a two-page template from text draws, a
 * stippled rectangle, a text field, a numeric field and a nested subform. The second gives a
 * template without a subform and expects the failure to be reported through properties, not
 * thrown.
 */
using System.Xml;
using vellaVio;
using Xunit;

namespace eDocument.Tests.Integrations
{
    public class VellaVioTests
    {
        /// <summary>
        /// One colour whose rgb matches the rectangle's stipple colour, with a shade given for
        /// stipple rate 25, the same rate the rectangle uses.
        /// </summary>
        private const string Matrix =
            "<matrix><color name='green' rgb='102,174,94'><factor stipplerate='25'>230,241,228</factor></color></matrix>";

        private static XmlDocument Doc(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc;
        }

        /// <summary>
        /// Builds one area, which becomes one page, with fixed extras for size, occurrence, map
        /// index and orientation. PaperSize is left empty.
        /// </summary>
        private static string Page(string name, string content) =>
            "<area name='" + name + "'><extras><integer name='PageWidth'>2100</integer><integer name='PageHeight'>2970</integer>" +
            "<integer name='Occurrence'>1</integer><text name='MapIndex'>0</text><integer name='PageOrientation'>2</integer>" +
            "<integer name='PaperSize'></integer></extras>" + content + "</area>";

        // The server's XFT-to-PDF path: the template and colour matrix go in, one HTML page per <area> comes out.
        [Fact]
        public void Xft_template_becomes_html_pages_with_its_fields_and_drawings()
        {
            string xft = "<xfa><template><subform name='skjema'>" +
                Page("Side1",
                    "<draw name='Tittel' x='10mm' y='10mm' w='80mm' h='8mm'><value><text>Søknad om tilskudd</text></value>" +
                    "<font size='12pt' typeface='Arial'/></draw>" +
                    "<draw name='Ramme' x='5mm' y='5mm' w='100mm' h='50mm'><value><rectangle><edge thickness='0.2mm' stroke='solid'/>" +
                    "<fill><stipple rate='25'><color value='102,174,94'/></stipple></fill></rectangle></value></draw>" +
                    "<field name='Navn' x='10mm' y='20mm' w='80mm' h='6mm'><ui><textEdit/></ui><value><text maxChars='40'>Kari Nordmann</text></value></field>") +
                Page("Side2", "<subform name='Vedlegg' x='0mm' y='0mm' w='100mm' h='20mm'>" +
                    "<field name='Antall' x='1mm' y='1mm' w='20mm' h='6mm'><ui><numericEdit/></ui><value><integer>3</integer></value></field></subform>") +
                "</subform></template></xfa>";

            // Both documents go in at construction. GetHtml produces the pages, and failures show
            // up in COMPONENTERROR and ERRORDESCRIPTION.
            var handler = new HandleXMLPDF(Doc(xft), Doc(Matrix));
            string html = handler.GetHtml();

            Assert.True(string.IsNullOrEmpty(handler.COMPONENTERROR), handler.COMPONENTERROR + " " + handler.ERRORDESCRIPTION);
            Assert.Equal("skjema", handler.FormName);
            Assert.Equal("2", handler.PageCount);
            // Non-ASCII text is written as a numeric character reference, so ø appears as &#248;.
            Assert.Contains("S&#248;knad om tilskudd", html);
            Assert.Contains("value=\"Kari Nordmann\"", html);
            // The stipple fill takes the matrix's shade for its rate, not the base colour.
            Assert.Contains("background-color: rgb(230,241,228)", html);
            Assert.Contains("value=\"3\"", html);
            Assert.Contains("id=\"Vedlegg\"", html);
            // Two pages: one break between them.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(html, "page-break-after"));
        }

        [Fact]
        public void A_template_without_subform_is_reported_through_the_error_properties()
        {
            // Construction does not throw here. The error number and the name of the failing step
            // are left in the properties.
            var handler = new HandleXMLPDF(Doc("<xfa><template/></xfa>"), Doc(Matrix));

            Assert.Equal(1, handler.INTERNALERRNUMBER);
            Assert.Contains("InitilazeXFTForm", handler.COMPONENTERROR);
        }
    }
}
