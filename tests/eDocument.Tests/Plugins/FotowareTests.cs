/*
 * Exercises FotowareAction's metadata building, the reading of embedded image tags and a full
 * upload run. The metadata type and the tag reader are not public and are reached by reflection by
 * name, so a rename shows up only as a run-time failure. The upload test builds the form layout
 * the action looks up by panel and grid names. It stores two attachments through a file-system
 * repository and serves token and upload requests from an HttpListener on port 8151. It then
 * checks the file names and metadata of each recorded upload.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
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
            // These four values are the only field data the expected metadata draws on.
            CoreModel model = new ModelBuilder()
                .SetValue((Field)form.GetFieldWithName("SAKSNR"), "2024/0117")
                .SetValue((Field)form.GetFieldWithName("ANLEGG_KOMMUNE"), "Bergen")
                .SetValue((Field)form.GetFieldWithName("ANLEGG_FYLKESNR"), "46")
                .SetValue((Field)form.GetFieldWithName("ANLEGG"), "Storvatn dam");
            var context = new ActionContext { CoreModel = model, Document = form };

            // The type is looked up by its full name because it is not public to the test
            // assembly.
            var builder = typeof(FotowareAction).Assembly.GetType("eDocument.Fotoware.AttachmentMetadata");
            // The true argument lets Activator use a constructor that is not public; the method
            // name is spelled as the assembly declares it.
            var metadata = (JArray)builder.GetMethod("GetMetadataForAllAttachemts")
                .Invoke(System.Activator.CreateInstance(builder, true), new object[] { context, "Intern", "Kulturminner", "{\"Comment\":\"Vestside\"}" });

            // Tuples are compared in order, so the sequence of entries is part of what is checked;
            // id 25 occurs twice, once for the facility and once for the archive keyword.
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
            // The comma-separated setting splits into one entry per word, here two.
            var metadata = (JArray)builder.GetMethod("GetMetadataForTilstand")
                .Invoke(System.Activator.CreateInstance(builder, true), new object[] { new ActionContext(), "Dam,Flomluke", "Video", null, null });

            // The keywords keep the order they have in the setting.
            Assert.Equal(new[] { (25, "add", "Dam"), (25, "add", "Flomluke") },
                metadata.Select(m => ((int)m["id"], (string)m["action"], (string)m["value"])).ToArray());
        }

        // The callers pass the extension as Path.GetExtension gives it (".jpg"); a JPEG whose IPTC
        // block holds an Object Name reports it as " Title".
        [Fact]
        public void Embedded_tags_are_found_for_an_extension_with_its_leading_dot()
        {
            var jpeg = new byte[] { 0xFF, 0xD8, 0xFF, 0xED, 0x00, 0x0C, 0x1C, 0x02, 0x05, 0x00, 0x05, (byte)'T', (byte)'i', (byte)'t', (byte)'l', (byte)'e', 0xFF, 0xD9 };
            // The reader is private and static, so it is invoked with a null target; if it were
            // renamed, GetMethod would return null.
            var check = typeof(FotowareAction).GetMethod("CheckIfExif", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);

            // The extension is passed with its dot, exactly as Path.GetExtension returns it.
            Assert.Equal(" Title", check.Invoke(null, new object[] { new System.IO.MemoryStream(jpeg), System.IO.Path.GetExtension("dam.jpg") }));
        }

        // One object's processes, technology and production section holds, in two rows, sketches of the
        // same name: the action run uploads both to the archive (the second under its place in the
        // section), each with its metadata, which carries the keywords configured for that section.
        [Fact]
        public async Task Both_same_named_files_of_the_processes_section_are_uploaded_with_its_metadata()
        {
            priroRo form;
            SectionGroup objekter;
            var page = new FormBuilder().Form(out form).Page();
            // Each of these panels gets its own page; the names match those the action and its
            // metadata look up.
            foreach (var panel in new[] { "PanelSamtykkeMuntlig", "PanelVedlegg", "PanelIllustrasjoner", "PanelFoto", "PanelSak", "Anleggets_adresse", "PanelAnlegg" })
                page.Page().Panel(panel);
            page.Page().DataGrid("MUNTLIG_SAMTYKKE_LYD_TAB").Column<FileBox>("MUNTLIG_SAMTYKKE_LYD_FIL").DataGrid("ANLEGG_Illustrasjoner").Column<FileBox>("ANLEGG_Last_opp_vedlegg")
                .DataGrid("ANLEGG_Foto").Column<FileBox>("ANLEGG_Last_opp_vedlegg").DataGrid("REVNE_Illustrasjoner").Column<FileBox>("Last_opp_vedlegg").DataGrid("REVNE_Foto").Column<FileBox>("Last_opp_vedlegg");
            // The page group is the repeating object; the attachment rows below are added under
            // its single row.
            page.PageGroup(out objekter).Page().Panel("PanelETASJE").Page().Panel("PANEL_INTERIOR_ROM").Page().Panel("PanelUVENTET").Page().Panel("PANEL_OBJEKT");
            foreach (var field in new[] { "Navn_på_objektet", "Objekt", "Objekttype", "Underliggende_objekt_type", "Element", "Formål", "Lokasjon", "Funksjon" })
                page.Field<TextBox>(field);
            objekter.Name = "Objekter";
            foreach (var type in new[] { "ILLUSTRASJONER", "FOTO" })
            {
                page.Page().DataGrid("UTVIKLINGSFASER_VEDLEGG_" + type + "_DYNTAB").Column<FileBox>("UTBYGGING_UTVIKLINGSFASER_VEDLEGG_" + type + "_FIL")
                    .DataGrid("INTERIOR_ETG_" + type + "_DYNTAB").Column<FileBox>("INTERIOR_VEDLEGG_" + type + "_FIL").DataGrid("INTERIOR_ROM_" + type + "_TAB").Column<FileBox>("INTERIOR_ROM_VEDLEGG_" + type + "_FIL");
                // Every section gets an illustrations grid and a photo grid named after it, so the
                // lookups by name find each one.
                foreach (var section in new[] { "EKSTERIOR", "MINDRE_EKSTERIOR", "MINDRE_INTERIOR", "PROSESSER", "MINDRE_ARKITEKTUR", "TILSTAND", "ANLEGG", "TILTAK_BESK", "TILTAK_UVENTET", "TILTAK_DAM" })
                    page.DataGrid(section + "_VEDLEGG_" + type + "_DYNTAB").Column<FileBox>(section + "_VEDLEGG_" + type + "_FIL");
            }
            string files = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fotoware-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(files);
            // The attachments live in a temporary folder under a fresh instance id, so the runs do
            // not share files.
            var model = new CoreModel { eDocumentInstanceID = System.Guid.NewGuid(), AttachmentRepository = new FileSystemAttachmentRepository(files) };
            var grid = (DataGrid)form.GetFieldWithName("PROSESSER_VEDLEGG_ILLUSTRASJONER_DYNTAB");
            var skisse = (FileBox)grid.GetFieldWithName("PROSESSER_VEDLEGG_ILLUSTRASJONER_FIL");
            foreach (var fileId in new[] { "f1", "f2" })
            {
                // Single() requires exactly one row in the object group; each file row is added
                // under that row.
                var row = new FieldIdentificator(grid.AddRow(model, new FieldIdentificator(objekter.GetGroupRows(model, null).Single())));
                // Both rows hold the same file name, which is the case the upload must tell apart.
                skisse.SetStringValue("skisse.pdf", model, row);
                skisse.SetMeta("fileIds", fileId, model, row);
                // The binary is stored under row id, field id and file id joined by underscores,
                // for example "<rowId>_<fieldId>_f1".
                model.AttachmentRepository.SetBinary(model.eDocumentInstanceID, row.Id + "_" + skisse.Id + "_" + fileId, Encoding.ASCII.GetBytes("%PDF-1.4 " + fileId));
            }

            var archive = new HttpListener();
            // The port is fixed and must match the action's Url below.
            archive.Prefixes.Add("http://127.0.0.1:8151/");
            archive.Start();
            var uploads = new List<string>();
            var server = Task.Run(() =>
            {
                while (true)
                {
                    HttpListenerContext ctx;
                    // Closing the listener makes GetContext throw, which ends the loop so that the
                    // await below completes.
                    try { ctx = archive.GetContext(); }
                    catch (System.Exception) { return; }
                    string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    // Token requests are answered but not recorded; every other body counts as one
                    // upload.
                    if (!ctx.Request.Url.AbsolutePath.EndsWith("/oauth2/token")) uploads.Add(body);
                    byte[] answer = Encoding.UTF8.GetBytes(ctx.Request.Url.AbsolutePath.EndsWith("/oauth2/token") ? "{\"access_token\":\"tok\"}"
                        : "{\"uploadedfiles\":[{\"collection\":\"/Dam/\",\"originalFilename\":\"skisse.pdf\"}],\"href\":\"/jobs/1\"}");
                    ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                    ctx.Response.Close();
                }
            });
            try
            {
                // PROSESSER_TEKONOLOGI_PRODUKSJON_METADATA holds the keywords for the processes
                // section, which is where the files sit.
                var action = new FotowareAction { Url = "http://127.0.0.1:8151/", UploadDestinationName = "fotoweb/archives/5000-Dam/", ClientID = "edoc", ClientSecret = "s",
                    ACCESS = "Intern", ARCHIVE = "Kraft", PROSESSER_TEKONOLOGI_PRODUKSJON_METADATA = "Turbin" };
                var context = new ActionContext { CoreModel = model, Document = form };
                // InitAsync runs before ExecuteAsync, on the same context.
                Assert.True((await action.InitAsync(context)).IsSuccess);
                Assert.True((await action.ExecuteAsync(context)).IsSuccess);
            }
            finally
            {
                // The listener is closed before awaiting the server task, which could not end
                // otherwise.
                archive.Close();
                await server;
                Directory.Delete(files, true);
            }

            // The regex collects the filename values of the multipart parts; each upload holds the
            // file and its .metadata.json, and the second file becomes "1_skisse.pdf".
            Assert.Equal(new[] { "skisse.pdf skisse.pdf.metadata.json", "1_skisse.pdf 1_skisse.pdf.metadata.json" },
                uploads.Select(b => string.Join(" ", Regex.Matches(b, "filename=\"?([^\";\r\n]+)").Cast<Match>().Select(m => m.Groups[1].Value))));
            // Every upload's metadata must carry the configured keyword, written with a space
            // after the colon.
            Assert.All(uploads, b => Assert.Contains("\"value\": \"Turbin\"", b));
        }
    }
}
