using System.Linq;
using eDocument.Controls;
using eDocument.Core.Actions;
using eDocument.Core.Fluent;
using eDocument.Core.Model;
using eDocument.DOM;
using eDocument.Fotoware;
using Newtonsoft.Json.Linq;
using Xunit;
using Assert = Xunit.Assert;
using Field = eDocument.Controls.Field;

namespace eDocument.Tests.Plugins
{
    public class FotowareTests
    {
        // The metadata the Fotoware action sends with every attachment: the case number, municipality and
        // county (joined to a comment the image already has), the facility as title (followed by a space
        // for the next piece) and keyword, then the action's access level and archive keyword, each as an id
        // from FotoFieldName with its operation.
        [Fact]
        public void Form_fields_are_mapped_to_the_archive_metadata_of_every_attachment()
        {
            priroRo form;
            var page = new FormBuilder().Form(out form).Page();
            page.Panel("PanelSak").Field<TextBox>("SAKSNR").EndPanel();
            page.Panel("Anleggets_adresse").Field<TextBox>("ANLEGG_KOMMUNE").Field<TextBox>("ANLEGG_FYLKESNR").EndPanel();
            page.Panel("PanelAnlegg").Field<TextBox>("ANLEGG").EndPanel();
            CoreModel model = new ModelBuilder()
                .SetValue((Field)form.GetFieldWithName("SAKSNR"), "2024/0117")
                .SetValue((Field)form.GetFieldWithName("ANLEGG_KOMMUNE"), "Bergen")
                .SetValue((Field)form.GetFieldWithName("ANLEGG_FYLKESNR"), "46")
                .SetValue((Field)form.GetFieldWithName("ANLEGG"), "Storvatn dam");
            var context = new ActionContext { CoreModel = model, Document = form };

            var builder = typeof(FotowareAction).Assembly.GetType("eDocument.Fotoware.AttachmentMetadata");
            var metadata = (JArray)builder.GetMethod("GetMetadataForAllAttachemts")
                .Invoke(System.Activator.CreateInstance(builder, true), new object[] { context, "Intern", "Kulturminner", "{\"Comment\":\"Vestside\"}" });

            Assert.Equal(new[]
            {
                (21, "append", "2024/0117"),
                (90, "append", ", Bergen"),
                (95, "append", ", 46"),
                (5, "append", "Storvatn dam "),
                (25, "add", "Storvatn dam"),
                (611, "add", "Intern"),
                (25, "add", "Kulturminner")
            }, metadata.Select(m => ((int)m["id"], (string)m["action"], (string)m["value"])).ToArray());
        }

        // The keywords of the action's setting (comma-separated) each become a keyword of the attachment.
        [Fact]
        public void Every_configured_keyword_is_added_to_an_attachments_metadata()
        {
            var builder = typeof(FotowareAction).Assembly.GetType("eDocument.Fotoware.AttachmentMetadata");
            var metadata = (JArray)builder.GetMethod("GetMetadataForTilstand")
                .Invoke(System.Activator.CreateInstance(builder, true), new object[] { new ActionContext(), "Dam,Flomluke", "Video", null, null });

            Assert.Equal(new[] { (25, "add", "Dam"), (25, "add", "Flomluke") },
                metadata.Select(m => ((int)m["id"], (string)m["action"], (string)m["value"])).ToArray());
        }

        // The callers pass the extension as Path.GetExtension gives it (".jpg"); a JPEG whose IPTC
        // block holds an Object Name reports it as " Title".
        [Fact]
        public void Embedded_tags_are_found_for_an_extension_with_its_leading_dot()
        {
            var jpeg = new byte[] { 0xFF, 0xD8, 0xFF, 0xED, 0x00, 0x0C, 0x1C, 0x02, 0x05, 0x00, 0x05, (byte)'T', (byte)'i', (byte)'t', (byte)'l', (byte)'e', 0xFF, 0xD9 };
            var check = typeof(FotowareAction).GetMethod("CheckIfExif", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);

            Assert.Equal(" Title", check.Invoke(null, new object[] { new System.IO.MemoryStream(jpeg), System.IO.Path.GetExtension("dam.jpg") }));
        }
    }
}
