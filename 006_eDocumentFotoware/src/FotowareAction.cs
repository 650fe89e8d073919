/*
 * Collects media attachments from a filled-in form and sends them, with a JSON metadata record per
 * file, to an IFotoWebService upload client. ExecuteAsync first handles three document-level
 * sections with a null group id. It then runs the full list of object sections once for each row
 * of the "Objekter" section group. Each section method reads file boxes from a grid, either
 * directly or nested under one or two panels, and keeps only accepted extensions. It reads a few
 * embedded tag names with MetadataExtractor, builds each file's metadata through
 * AttachmentMetadata, and uploads the section's files in one UploadAttachment call. InitAsync must
 * run before ExecuteAsync when the parameterless constructor is used, because it creates the
 * service that every upload relies on.
 */
using Common.Logging;
using eDocument.Controls;
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.DOM;
using MetadataExtractor;
using MetadataExtractor.Formats.Avi;
using MetadataExtractor.Formats.Jpeg;
using MetadataExtractor.Formats.Mpeg;
using MetadataExtractor.Formats.Png;
using MetadataExtractor.Formats.QuickTime;
using MetadataExtractor.Formats.Wav;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;


namespace eDocument.Fotoware
{
    [Action(typeof(AttachmentResponseItems), typeof(PdfResponseItem))]
    public class FotowareAction : ActionAsync<byte[]>
    {
        /// <summary>
        /// One logger shared by all instances; the static helpers GetFilebox, IsMedia and
        /// CheckIfExif also write through it.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger<FotowareAction>();


        private StringBuilder _log;
        /// <summary>
        /// Upload client used by UploadAttachmentAndMetadata for every section. It stays null after
        /// the parameterless constructor until InitAsync builds one; the other constructor supplies
        /// it, and InitAsync then keeps it.
        /// </summary>
        private IFotoWebService _service = null;


        /// <summary>
        /// Passed to FotoWebService together with UploadDestinationName when InitAsync has to
        /// create the service, and named in InitAsync's success message.
        /// </summary>
        [ActionProperty(IsRequired = true, Caption = "URL til fotoware")]
        public string Url { get; set; }
        /// <summary>
        /// ClientID and ClientSecret go into a client_credentials token request that
        /// UploadAttachmentAndMetadata builds anew for each section upload.
        /// </summary>
        [ActionProperty(IsRequired = true, Caption = "Client ID for authentisering")]
        public string ClientID { get; set; }
        [ActionProperty(IsRequired = true, Caption = "Client secret for authentisering")]
        public string ClientSecret { get; set; }
        [ActionProperty(IsRequired = true, Caption = "Navn på opplasningsområde")]
        public string UploadDestinationName { get; set; }
        /// <summary>
        /// Template text resolved through context.GetReplacedText for every file and passed, with
        /// the resolved ARCHIVE, to the metadata builder shared by all attachments.
        /// </summary>
        [ActionProperty(IsRequired = true, Caption = "Metadata: Access")]
        public string ACCESS { get; set; }
        [ActionProperty(IsRequired = true, Caption = "Metadata: Arkiv navn")]
        public string ARCHIVE { get; set; }
        [ActionProperty(IsRequired = true, Caption = "Metadata: Anlegg / Relevant informasjon fra informanter")]
        public string ANLEGG_INFORMANT_LYD_FIL_METADATA { get; set; }
        /// <summary>
        /// Each section template from here on is resolved with GetReplacedText only while a file of
        /// its own section is being described. The resolved text is handed to that section's
        /// AttachmentMetadata builder as its value argument.
        /// </summary>
        [ActionProperty(IsRequired = true, Caption = "Metadata: Anlegg / Vedlegg anlegg")]
        public string ANLEGG_METADATA { get; set; }
        [ActionProperty(IsRequired = true, Caption = "Metadata: Utbygging og endring / Utviklingsfaser og endringshistorikk")]
        public string UTVIKLINGSFASER_METADATA { get; set; }
        [ActionProperty(IsRequired = true, Caption = "Metadata: Utbygging og endring / Spor etter revne objekter")]
        public string REVNE_METADATA { get; set; }
        [ActionProperty(IsRequired = true, Caption = "Metadata: Utbygging og endring / Relevant informasjon fra informanter")]
        public string RELEVANT_INFO_INFORMANTER__METADATA { get; set; }
        [ActionProperty(IsRequired = true, Caption = "Metadata: Arkitektur, teknologi og produksjon / Eksteriør")]
        public string EKSTERIOR_METADATA { get; set; }
        [ActionProperty(IsRequired = true, Caption = "Metadata: Arkitektur, teknologi og produksjon / Mindre endringer av eksteriør")]
        public string MINDRE_ENDRINGER_EKSTERIOR_METADATA { get; set; }
        /// <summary>
        /// Its builder is one of only two that also receive panel rows; here the PanelETASJE row
        /// arrives next to the grid row.
        /// </summary>
        [ActionProperty(IsRequired = true, Caption = "Metadata: Arkitektur, teknologi og produksjon / Interiør / Vedlegg for etasje")]
        public string INTERIOR_VEDLEGG_ETASJE_METADATA { get; set; }
        /// <summary>
        /// Its builder receives both panel rows, PanelETASJE and PANEL_INTERIOR_ROM, as well as the
        /// grid row.
        /// </summary>
        [ActionProperty(IsRequired = true, Caption = "Metadata: Arkitektur, teknologi og produksjon / Interiør / Vedlegg (for rom)")]
        public string INTERIOR_VEDLEGG_ROM_METADATA { get; set; }
        [ActionProperty(IsRequired = true, Caption = "Metadata: Arkitektur, teknologi og produksjon / Mindre endringer av interiør")]
        public string MINDRE_INTERIOR_METADATA { get; set; }
        [ActionProperty(IsRequired = true, Caption = "Metadata: Arkitektur, teknologi og produksjon / Prosesser, teknologi og produksjon")]
        public string PROSESSER_TEKONOLOGI_PRODUKSJON_METADATA { get; set; }
        [ActionProperty(IsRequired = true, Caption = "Metadata: Arkitektur, teknologi og produksjon / Mindre endringer prosesser, teknologi og produksjon")]
        public string MINDRE_ENDRINGER_PROSESS_TEKNOLOGI_PRODUSKJON_METADATA { get; set; }
        [ActionProperty(IsRequired = true, Caption = "Metadata: Arkitektur, teknologi og produksjon / Mindre endringer prosesser, teknologi og produksjon")]
        public string INTERVJUER_METADATA { get; set; }
        [ActionProperty(IsRequired = true, Caption = "Metadata: Tilstand")]
        public string TILSTAND { get; set; }
        [ActionProperty(IsRequired = true, Caption = "Metadata: Kontekst og betydning / Anlegget i landskapet")]
        public string ANLEGG_I_LANDSKAPET_METADATA { get; set; }
        /// <summary>
        /// The default text matches the fixed value that CreateJasonMetadataFile hands to the
        /// DokumentasjonsprosjektMuntlig builder, which has no template property of its own.
        /// </summary>
        [ActionProperty(IsRequired = true, Caption = "Metadata: Tiltak / Beskrivelse av tiltak",DefaultValue= "Tiltak")]
        public string TILTAK_BESKRIVELSE_METADATA { get; set; }
        [ActionProperty(IsRequired = true, Caption = "Metadata: Tiltak / Uventede funn")]
        public string TILTAK_UVENTETFUNN_METADATA { get; set; }
        [ActionProperty(IsRequired = true, Caption = "Metadata: Tiltak / Rehabilitering av eldre dammer")]
        public string TILTAK_REHABILITERING_METADATA { get; set; }

        /// <summary>
        /// Attachment type labels passed through to the metadata builders; each per-section upload
        /// passes either ILLUSTRASJON or FOTO, except the oral consent section.
        /// </summary>
        string ILLUSTRASJON = "Illustrasjoner";
        string FOTO = "Foto";
        string VIDEO = "Video";
        string LYD = "Lyd";
        /// <summary>
        /// Not sent as a type itself. ReadAttachmentsInPanelAndMetadata replaces it per file with
        /// LYD or VIDEO, based on the file's extension.
        /// </summary>
        string LYDOGFILM = "Lydogfilm";

        /// <summary>
        /// Leaves _service null, so InitAsync creates a FotoWebService from Url and
        /// UploadDestinationName.
        /// </summary>
        public FotowareAction() { }

        /// <summary>
        /// Supplies any IFotoWebService implementation. InitAsync sees a non-null service and does
        /// not replace it.
        /// </summary>
        public FotowareAction(IFotoWebService fotowebservice)
        {
            Log.Debug("FotowareAction() start");
            _service = fotowebservice;
        }

        public override async Task<Result> ProcessItemAsync(IResponseItem<byte[]> responseItem, IActionContext context)
        {
            Log.Debug("ProcessItemAsync() start");
            return Result.Ok;
        }

        public override async Task<Result> InitAsync(IActionContext context)
        {
            Log.Debug("InitAsync() start");
            // The service is created only when none was supplied, so an injected client survives
            // InitAsync; Url and UploadDestinationName must already be set at this point.
            if (_service == null)
            {
                _service = new FotoWebService(Url, UploadDestinationName);
            }

            _log = new StringBuilder();
            Log.Debug("InitAsync() end");
            return Result.Success($"Koblet til '{Url}'");
        }

        /// <summary>
        /// Runs document-level sections first, then object sections once per group row, collecting
        /// only failure messages into resultat. An exception from a helper is not caught here and
        /// ends the run, leaving later sections unprocessed. Examples are a missing grid in
        /// GetFilebox or a null extension in IsMedia.
        /// </summary>
        public override async Task<Result> ExecuteAsync(IActionContext context)
        {
            Log.Debug("ExecuteAsync() start");
            StringBuilder resultat = new StringBuilder();

            // Document-level sections pass a null group id, which makes GetFirstrows read panel
            // rows with no parent.
            await ProcessMain(context, resultat);

            SectionGroup sectionGroup = context.Document.GetFirstSectionWithName(@"Objekter") as SectionGroup;

            // Each group row id returned here becomes the parent for every grid and panel lookup
            // in ProcessSectionGroup.
            List<String> groupRows = sectionGroup.GetGroupRows(context.CoreModel, null);
            // Groups are awaited one after another, so within this method uploads for different
            // groups do not run at the same time.
            foreach (var groupId in groupRows)
              await ProcessSectionGroup(context, resultat, groupId);

            // Returns Success even when some sections failed. Failure texts are joined with no
            // separator, so an empty message means every section reported success.
            return Result.Success(resultat.ToString());
        }

        /// <summary>
        /// Handles the three sections that sit outside the object groups, each with a null group
        /// id, in a fixed order. A failed result does not stop the later steps, but an exception
        /// does.
        /// </summary>
        async Task ProcessMain(IActionContext context, StringBuilder resultat)
        {
            Result result = await UploadDokumentasjonsprosjektSamtykkeMuntlig(context,null);
            if (!result.IsSuccess)
                resultat.Append("UploadDokumentasjonsprosjektSamtykkeMuntlig: " + result.Message);

            result = await UploadAnleggVedleggAnleggIllustrasjon(context, null);
            if (!result.IsSuccess)
                resultat.Append("UploadAnleggVedleggAnleggIllustrasjon: " + result.Message);

            result = await UploadAnleggVedleggAnleggFoto(context, null);
            if (!result.IsSuccess)
                resultat.Append("UploadAnleggVedleggAnleggFoto: " + result.Message);
        }

        /// <summary>
        /// Runs all 28 object-level section uploads for one group id, the Illustrasjon variant
        /// before the Foto variant of each section. Every step appends its method name and message
        /// when its result is not a success, so the combined text shows which section failed.
        /// Example: if UploadTilstandFoto fails with message M, resultat gains "UploadTilstandFoto:
        /// M" directly after any earlier text.
        /// </summary>
        async Task ProcessSectionGroup(IActionContext context, StringBuilder resultat, string groupId)
        {
            Result result = await UploadUtbyggingOgEndringUtviklingsfaserOgEndringshistorikkIllustrasjon(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadUtbyggingOgEndringUtviklingsfaserOgEndringshistorikkIllustrasjon: " + result.Message);

            result = await UploadUtbyggingOgEndringUtviklingsfaserOgEndringshistorikkFoto(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadUtbyggingOgEndringUtviklingsfaserOgEndringshistorikkFoto: " + result.Message);

            result = await UploadUtbyggingOgEndringSporEtterRevneObjekterIllustrasjon(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadUtbyggingOgEndringSporEtterRevneObjekterIllustrasjon: " + result.Message);

            result = await UploadUtbyggingOgEndringSporEtterRevneObjekterFoto(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadUtbyggingOgEndringSporEtterRevneObjekterFoto: " + result.Message);

            result = await UploadArkitekturTeknologiOgProduksjonEksteriorIllustrasjon(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadArkitekturTeknologiOgProduksjonEksteriorIllustrasjon: " + result.Message);

            result = await UploadArkitekturTeknologiOgProduksjonEksteriorFoto(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadArkitekturTeknologiOgProduksjonEksteriorFoto: " + result.Message);

            result = await UploadArkitekturTeknologiOgProduksjonMindreEndringerAvEksteriorIllustrasjon(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadArkitekturTeknologiOgProduksjonMindreEndringerAvEksteriorIllustrasjon: " + result.Message);

            result = await UploadArkitekturTeknologiOgProduksjonMindreEndringerAvEksteriorFoto(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadArkitekturTeknologiOgProduksjonMindreEndringerAvEksteriorFoto: " + result.Message);

            result = await UploadArkitekturTeknologiOgProduksjonInteriørVedleggForEtasjeIllustrasjon(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadArkitekturTeknologiOgProduksjonInteriørVedleggForEtasjeIllustrasjon: " + result.Message);

            result = await UploadArkitekturTeknologiOgProduksjonInteriørVedleggForEtasjeFoto(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadArkitekturTeknologiOgProduksjonInteriørVedleggForEtasjeFoto: " + result.Message);

            result = await UploadArkitekturTeknologiOgProduksjonInteriørVedleggForRomIllustrasjon(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadArkitekturTeknologiOgProduksjonInteriørVedleggForRomIllustrasjon: " + result.Message);

            result = await UploadArkitekturTeknologiOgProduksjonInteriørVedleggForRomFoto(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadArkitekturTeknologiOgProduksjonInteriørVedleggForRomFoto: " + result.Message);

            result = await UploadArkitekturTeknologiOgProduksjonMindreEndringerAvInteriorIllustrasjon(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadArkitekturTeknologiOgProduksjonMindreEndringerAvInteriorIllustrasjon: " + result.Message);

            result = await UploadArkitekturTeknologiOgProduksjonMindreEndringerAvInteriorFoto(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadArkitekturTeknologiOgProduksjonMindreEndringerAvInteriorFoto: " + result.Message);

            result = await UploadArkitekturTeknologiOgProduksjonProsesserTeknologiProduksjonIllustrasjon(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadArkitekturTeknologiOgProduksjonProsesserTeknologiProduksjonIllustrasjon: " + result.Message);

            result = await UploadArkitekturTeknologiOgProduksjonProsesserTeknologiProduksjonFoto(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadArkitekturTeknologiOgProduksjonProsesserTeknologiProduksjonFoto: " + result.Message);

            result = await UploadArkitekturTeknologiOgProduksjonMindreEndringerProsesserTeknologiOgProduksjonIllustrasjon(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadArkitekturTeknologiOgProduksjonMindreEndringerProsesserTeknologiOgProduksjonIllustrasjon: " + result.Message);

            result = await UploadArkitekturTeknologiOgProduksjonMindreEndringerProsesserTeknologiOgProduksjonFoto(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadArkitekturTeknologiOgProduksjonMindreEndringerProsesserTeknologiOgProduksjonFoto: " + result.Message);

            result = await UploadTilstandIllustrasjon(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadTilstandIllustrasjon: " + result.Message);

            result = await UploadTilstandFoto(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadTilstandFoto: " + result.Message);

            result = await UploadKontekstOgBetydningAnleggetILandskapetIllustrasjon(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadKontekstOgBetydningAnleggetILandskapetIllustrasjon: " + result.Message);

            result = await UploadKontekstOgBetydningAnleggetILandskapetFoto(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadKontekstOgBetydningAnleggetILandskapetFoto: " + result.Message);

            result = await UploadTiltakBeskrivelseAvTiltakIllustrasjon(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadTiltakBeskrivelseAvTiltakIllustrasjon: " + result.Message);

            result = await UploadTiltakBeskrivelseAvTiltakFoto(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadTiltakBeskrivelseAvTiltakFoto: " + result.Message);

            result = await UploadTiltakUventedeFunnIllustrasjon(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadTiltakUventedeFunnIllustrasjon: " + result.Message);

            result = await UploadTiltakUventedeFunnFoto(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadTiltakUventedeFunnFoto: " + result.Message);

            result = await UploadTiltakRehabiliteringAvEldreDammerIllustrasjon(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadTiltakRehabiliteringAvEldreDammerIllustrasjon: " + result.Message);

            result = await UploadTiltakRehabiliteringAvEldreDammerFoto(context, groupId);
            if (!result.IsSuccess)
                resultat.Append("UploadTiltakRehabiliteringAvEldreDammerFoto: " + result.Message);
        }

        /// <summary>
        /// Oral consent recordings from the MUNTLIG_SAMTYKKE_LYD_TAB grid under
        /// PanelSamtykkeMuntlig. Type LYDOGFILM makes each file LYD or VIDEO by its extension. With
        /// the null group id from ProcessMain, every panel row in the document is read.
        /// </summary>
        private async Task<Result> UploadDokumentasjonsprosjektSamtykkeMuntlig(IActionContext context, string groupId)
        {
            Log.Debug("Dokumentasjonsprosjekt /Samtykkeskjema for muntlig");
            var attachments = await ReadAttachmentsInPanelAndMetadata(context, "PanelSamtykkeMuntlig", "MUNTLIG_SAMTYKKE_LYD_TAB", "MUNTLIG_SAMTYKKE_LYD_FIL", LYDOGFILM, "DokumentasjonsprosjektMuntlig", groupId);
    // All files of a section go to the service in one UploadAttachment call, together with the
    // metadata dictionary that has the same keys.
    return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
        }

        /// <summary>
        /// Nested read: grid ANLEGG_Illustrasjoner sits in PanelIllustrasjoner, which sits in
        /// PanelVedlegg. Each file therefore carries the rows of both panels and of the grid into
        /// its metadata call.
        /// </summary>
        private async Task<Result> UploadAnleggVedleggAnleggIllustrasjon(IActionContext context, string groupId)
        {
            Log.Debug("Anlegg / Vedlegg anlegg /Illustrasjon");
            var attachments = await ReadAttachmentsInPanelInPanelAndMetadata(context, "PanelVedlegg", "PanelIllustrasjoner", "ANLEGG_Illustrasjoner", "ANLEGG_Last_opp_vedlegg", ILLUSTRASJON, "AnleggVedleggAnlegg", groupId);
    return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
        }

        /// <summary>
        /// Same panels as the Illustrasjon variant but a different inner panel and grid. Both share
        /// the section name AnleggVedleggAnlegg, so they use the same builder and the
        /// ANLEGG_METADATA template.
        /// </summary>
        private async Task<Result> UploadAnleggVedleggAnleggFoto(IActionContext context, string groupId)
        {
            Log.Debug("Anlegg / Vedlegg anlegg / Foto");
            var attachments = await ReadAttachmentsInPanelInPanelAndMetadata(context, "PanelVedlegg", "PanelFoto", "ANLEGG_Foto", "ANLEGG_Last_opp_vedlegg", FOTO, "AnleggVedleggAnlegg", groupId);
    return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);

        }

        /// <summary>
        /// Flat read: rows come straight from the grid with the object group id as parent, and each
        /// file's metadata gets only the grid row.
        /// </summary>
        private async Task<Result> UploadUtbyggingOgEndringUtviklingsfaserOgEndringshistorikkIllustrasjon(IActionContext context, string groupId)
        {
            Log.Debug("Utbygging og endring / Utviklingsfaser og endringshistorikk /Illustrasjon");
            var attachments = await ReadAttachmentsAndMetadata(context, "UTVIKLINGSFASER_VEDLEGG_ILLUSTRASJONER_DYNTAB", "UTBYGGING_UTVIKLINGSFASER_VEDLEGG_ILLUSTRASJONER_FIL", ILLUSTRASJON, "UtbyggingOgEndringUtviklingsfaserOgEndringshistorikk", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        /// <summary>
        /// Shares its section name with the Illustrasjon variant, so both use
        /// UTVIKLINGSFASER_METADATA and the same builder; only the grid, file box and type differ.
        /// </summary>
        private async Task<Result> UploadUtbyggingOgEndringUtviklingsfaserOgEndringshistorikkFoto(IActionContext context, string groupId)
        {
            Log.Debug("Utbygging og endring / Utviklingsfaser og endringshistorikk / Foto");
            var attachments = await ReadAttachmentsAndMetadata(context, "UTVIKLINGSFASER_VEDLEGG_FOTO_DYNTAB", "UTBYGGING_UTVIKLINGSFASER_VEDLEGG_FOTO_FIL", FOTO, "UtbyggingOgEndringUtviklingsfaserOgEndringshistorikk", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        private async Task<Result> UploadUtbyggingOgEndringSporEtterRevneObjekterIllustrasjon(IActionContext context, string groupId)
        {
            Log.Debug("Utbygging og endring / Spor etter revne objekter /Illustrasjon");
            // GetFilebox resolves the field name Last_opp_vedlegg inside the REVNE_Illustrasjoner
            // grid, so it refers to that grid's file box. The Foto variant resolves the same name
            // inside REVNE_Foto.
            var attachments = await ReadAttachmentsAndMetadata(context, "REVNE_Illustrasjoner", "Last_opp_vedlegg", ILLUSTRASJON, "UtbyggingOgEndringSporEtterRevneObjekter", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        private async Task<Result> UploadUtbyggingOgEndringSporEtterRevneObjekterFoto(IActionContext context, string groupId)
        {
            Log.Debug("Utbygging og endring / Spor etter revne objekter / Foto");
            var attachments = await ReadAttachmentsAndMetadata(context, "REVNE_Foto", "Last_opp_vedlegg", FOTO, "UtbyggingOgEndringSporEtterRevneObjekter", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        /// <summary>
        /// ArkitekturTeknologiOgProduksjonEksterior is in the object-level list in
        /// CreateJasonMetadataFile. Its files get the shared object-level fields first, then the
        /// fields built from EKSTERIOR_METADATA.
        /// </summary>
        private async Task<Result> UploadArkitekturTeknologiOgProduksjonEksteriorIllustrasjon(IActionContext context, string groupId)
        {
            Log.Debug("Arkitektur, teknologi og produksjon / Eksteriør /Illustrasjon");
            var attachments = await ReadAttachmentsAndMetadata(context, "EKSTERIOR_VEDLEGG_ILLUSTRASJONER_DYNTAB", "EKSTERIOR_VEDLEGG_ILLUSTRASJONER_FIL", ILLUSTRASJON, "ArkitekturTeknologiOgProduksjonEksterior", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        private async Task<Result> UploadArkitekturTeknologiOgProduksjonEksteriorFoto(IActionContext context, string groupId)
        {
            Log.Debug("Arkitektur, teknologi og produksjon / Eksteriør / Foto");
            var attachments = await ReadAttachmentsAndMetadata(context, "EKSTERIOR_VEDLEGG_FOTO_DYNTAB", "EKSTERIOR_VEDLEGG_FOTO_FIL",  FOTO, "ArkitekturTeknologiOgProduksjonEksterior", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        /// <summary>
        /// The minor-exterior section pairs with MINDRE_ENDRINGER_EKSTERIOR_METADATA and also
        /// receives the object-level fields.
        /// </summary>
        private async Task<Result> UploadArkitekturTeknologiOgProduksjonMindreEndringerAvEksteriorIllustrasjon(IActionContext context, string groupId)
        {
            Log.Debug("Arkitektur, teknologi og produksjon / Mindre endringer av eksteriør /Illustrasjon");
            var attachments = await ReadAttachmentsAndMetadata(context, "MINDRE_EKSTERIOR_VEDLEGG_ILLUSTRASJONER_DYNTAB", "MINDRE_EKSTERIOR_VEDLEGG_ILLUSTRASJONER_FIL", ILLUSTRASJON, "ArkitekturTeknologiOgProduksjonMindreEndringerAvEksterior", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        private async Task<Result> UploadArkitekturTeknologiOgProduksjonMindreEndringerAvEksteriorFoto(IActionContext context, string groupId)
        {
            Log.Debug("Arkitektur, teknologi og produksjon / Mindre endringer av eksteriør / Foto");
            var attachments = await ReadAttachmentsAndMetadata(context, "MINDRE_EKSTERIOR_VEDLEGG_FOTO_DYNTAB", "MINDRE_EKSTERIOR_VEDLEGG_FOTO_FIL", FOTO, "ArkitekturTeknologiOgProduksjonMindreEndringerAvEksterior", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        /// <summary>
        /// Floor attachments: grid rows are read under each PanelETASJE row of the group. That
        /// panel row reaches the metadata builder as the second-panel argument.
        /// </summary>
        private async Task<Result> UploadArkitekturTeknologiOgProduksjonInteriørVedleggForEtasjeIllustrasjon(IActionContext context, string groupId)
        {
            Log.Debug("Arkitektur, teknologi og produksjon / Interiør / Vedlegg for etasje / Illustrasjon");
            var attachments = await ReadAttachmentsInPanelAndMetadata(context, "PanelETASJE", "INTERIOR_ETG_ILLUSTRASJONER_DYNTAB","INTERIOR_VEDLEGG_ILLUSTRASJONER_FIL", ILLUSTRASJON, "ArkitekturTeknologiOgProduksjonInteriørVedleggForEtasje", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        private async Task<Result> UploadArkitekturTeknologiOgProduksjonInteriørVedleggForEtasjeFoto(IActionContext context, string groupId)
        {
            Log.Debug("Arkitektur, teknologi og produksjon / Interiør / Vedlegg for etasje / Foto");
            var attachments = await ReadAttachmentsInPanelAndMetadata(context, "PanelETASJE", "INTERIOR_ETG_FOTO_DYNTAB","INTERIOR_VEDLEGG_FOTO_FIL",  FOTO, "ArkitekturTeknologiOgProduksjonInteriørVedleggForEtasje", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        /// <summary>
        /// Room attachments nest two panels: PanelETASJE rows under the group, PANEL_INTERIOR_ROM
        /// rows under each of them, then grid rows, and all three rows go to the room builder. This
        /// section name is not in the object-level list, so these files get no object-level fields.
        /// </summary>
        private async Task<Result> UploadArkitekturTeknologiOgProduksjonInteriørVedleggForRomIllustrasjon(IActionContext context, string groupId)
        {
            Log.Debug("Arkitektur, teknologi og produksjon / Interiør / Vedlegg (for rom) / Illustrasjon");
            var attachments = await ReadAttachmentsInPanelInPanelAndMetadata(context, "PanelETASJE", "PANEL_INTERIOR_ROM", "INTERIOR_ROM_ILLUSTRASJONER_TAB",  "INTERIOR_ROM_VEDLEGG_ILLUSTRASJONER_FIL", ILLUSTRASJON, "ArkitekturTeknologiOgProduksjonInteriørVedleggForRom", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }


        /// <summary>
        /// Same two panels as the room Illustrasjon variant; only the grid, the file box and the
        /// FOTO type differ.
        /// </summary>
        private async Task<Result> UploadArkitekturTeknologiOgProduksjonInteriørVedleggForRomFoto(IActionContext context, string groupId)
        {
            Log.Debug("Arkitektur, teknologi og produksjon / Interiør / Vedlegg (for rom) / Foto");
            var attachments = await ReadAttachmentsInPanelInPanelAndMetadata(context, "PanelETASJE", "PANEL_INTERIOR_ROM","INTERIOR_ROM_FOTO_TAB", "INTERIOR_ROM_VEDLEGG_FOTO_FIL",  FOTO, "ArkitekturTeknologiOgProduksjonInteriørVedleggForRom", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        private async Task<Result> UploadArkitekturTeknologiOgProduksjonMindreEndringerAvInteriorIllustrasjon(IActionContext context, string groupId)
        {
            Log.Debug("Arkitektur, teknologi og produksjon / Mindre endringer av interiør /Illustrasjon");
            var attachments = await ReadAttachmentsAndMetadata(context, "MINDRE_INTERIOR_VEDLEGG_ILLUSTRASJONER_DYNTAB", "MINDRE_INTERIOR_VEDLEGG_ILLUSTRASJONER_FIL", ILLUSTRASJON, "ArkitekturTeknologiOgProduksjonMindreEndringerAvInterior", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        private async Task<Result> UploadArkitekturTeknologiOgProduksjonMindreEndringerAvInteriorFoto(IActionContext context, string groupId)
        {
            Log.Debug("Arkitektur, teknologi og produksjon / Mindre endringer av interiør / Foto");
            var attachments = await ReadAttachmentsAndMetadata(context, "MINDRE_INTERIOR_VEDLEGG_FOTO_DYNTAB", "MINDRE_INTERIOR_VEDLEGG_FOTO_FIL", FOTO, "ArkitekturTeknologiOgProduksjonMindreEndringerAvInterior", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        /// <summary>
        /// The processes section pairs with PROSESSER_TEKONOLOGI_PRODUKSJON_METADATA for its own
        /// fields.
        /// </summary>
        private async Task<Result> UploadArkitekturTeknologiOgProduksjonProsesserTeknologiProduksjonIllustrasjon(IActionContext context, string groupId)
        {
            Log.Debug("Arkitektur, teknologi og produksjon / Prosesser, teknologi og produksjon /Illustrasjon");
            var attachments = await ReadAttachmentsAndMetadata(context, "PROSESSER_VEDLEGG_ILLUSTRASJONER_DYNTAB", "PROSESSER_VEDLEGG_ILLUSTRASJONER_FIL", ILLUSTRASJON, "ArkitekturTeknologiOgProduksjonProsesserTeknologiProduksjon", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        private async Task<Result> UploadArkitekturTeknologiOgProduksjonProsesserTeknologiProduksjonFoto(IActionContext context, string groupId)
        {
            Log.Debug("Arkitektur, teknologi og produksjon / Prosesser, teknologi og produksjon / Foto");
            var attachments = await ReadAttachmentsAndMetadata(context, "PROSESSER_VEDLEGG_FOTO_DYNTAB", "PROSESSER_VEDLEGG_FOTO_FIL", FOTO, "ArkitekturTeknologiOgProduksjonProsesserTeknologiProduksjon", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        /// <summary>
        /// The minor-processes section reads MINDRE_ARKITEKTUR grids but is described with
        /// MINDRE_ENDRINGER_PROSESS_TEKNOLOGI_PRODUSKJON_METADATA.
        /// </summary>
        private async Task<Result> UploadArkitekturTeknologiOgProduksjonMindreEndringerProsesserTeknologiOgProduksjonIllustrasjon(IActionContext context, string groupId)
        {
            Log.Debug("Arkitektur, teknologi og produksjon / Mindre endringer prosesser, teknologi og produksjon /Illustrasjon");
            var attachments = await ReadAttachmentsAndMetadata(context, "MINDRE_ARKITEKTUR_VEDLEGG_ILLUSTRASJONER_DYNTAB","MINDRE_ARKITEKTUR_VEDLEGG_ILLUSTRASJONER_FIL", ILLUSTRASJON, "ArkitekturTeknologiOgProduksjonMindreEndringerProsesserTeknologiOgProduksjon", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        private async Task<Result> UploadArkitekturTeknologiOgProduksjonMindreEndringerProsesserTeknologiOgProduksjonFoto(IActionContext context, string groupId)
        {
            Log.Debug("Arkitektur, teknologi og produksjon / Mindre endringer prosesser, teknologi og produksjon / Foto");
            var attachments = await ReadAttachmentsAndMetadata(context, "MINDRE_ARKITEKTUR_VEDLEGG_FOTO_DYNTAB","MINDRE_ARKITEKTUR_VEDLEGG_FOTO_FIL", FOTO, "ArkitekturTeknologiOgProduksjonMindreEndringerProsesserTeknologiOgProduksjon", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        /// <summary>
        /// Tilstand is both the section name and the key in the object-level list. Its own fields
        /// come from the TILSTAND template.
        /// </summary>
        private async Task<Result> UploadTilstandIllustrasjon(IActionContext context, string groupId)
        {
            Log.Debug("Tilstand /Illustrasjon");
            var attachments = await ReadAttachmentsAndMetadata(context, "TILSTAND_VEDLEGG_ILLUSTRASJONER_DYNTAB", "TILSTAND_VEDLEGG_ILLUSTRASJONER_FIL", ILLUSTRASJON, "Tilstand", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        private async Task<Result> UploadTilstandFoto(IActionContext context, string groupId)
        {
            Log.Debug("Tilstand /Foto");
            var attachments = await ReadAttachmentsAndMetadata(context, "TILSTAND_VEDLEGG_FOTO_DYNTAB","TILSTAND_VEDLEGG_FOTO_FIL", FOTO, "Tilstand", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        /// <summary>
        /// Grids named ANLEGG_VEDLEGG_* here belong to this landscape section, described with
        /// ANLEGG_I_LANDSKAPET_METADATA. The document-level AnleggVedleggAnlegg section uses
        /// ANLEGG_Illustrasjoner and ANLEGG_Foto instead.
        /// </summary>
        private async Task<Result> UploadKontekstOgBetydningAnleggetILandskapetIllustrasjon(IActionContext context, string groupId)
        {
            Log.Debug("Kontekst og betydning / Anlegget i landskapet /Illustrasjon");
            var attachments = await ReadAttachmentsAndMetadata(context, "ANLEGG_VEDLEGG_ILLUSTRASJONER_DYNTAB", "ANLEGG_VEDLEGG_ILLUSTRASJONER_FIL", ILLUSTRASJON, "KontekstOgBetydningAnleggetILandskapet", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        private async Task<Result> UploadKontekstOgBetydningAnleggetILandskapetFoto(IActionContext context, string groupId)
        {
            Log.Debug("Kontekst og betydning / Anlegget i landskapet / Foto");
            var attachments = await ReadAttachmentsAndMetadata(context, "ANLEGG_VEDLEGG_FOTO_DYNTAB", "ANLEGG_VEDLEGG_FOTO_FIL", FOTO, "KontekstOgBetydningAnleggetILandskapet", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        /// <summary>
        /// Described with TILTAK_BESKRIVELSE_METADATA, whose property has a default text.
        /// </summary>
        private async Task<Result> UploadTiltakBeskrivelseAvTiltakIllustrasjon(IActionContext context, string groupId)
        {
            Log.Debug("Tiltak / Beskrivelse av tiltak /Illustrasjon");
            var attachments = await ReadAttachmentsAndMetadata(context, "TILTAK_BESK_VEDLEGG_ILLUSTRASJONER_DYNTAB",  "TILTAK_BESK_VEDLEGG_ILLUSTRASJONER_FIL", ILLUSTRASJON, "TiltakBeskrivelseAvTiltak", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        private async Task<Result> UploadTiltakBeskrivelseAvTiltakFoto(IActionContext context, string groupId)
        {
            Log.Debug("Tiltak / Beskrivelse av tiltak / Foto");
            var attachments = await ReadAttachmentsAndMetadata(context, "TILTAK_BESK_VEDLEGG_FOTO_DYNTAB", "TILTAK_BESK_VEDLEGG_FOTO_FIL", FOTO, "TiltakBeskrivelseAvTiltak", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        /// <summary>
        /// Unlike the other Tiltak sections, this one reads grids under PanelUVENTET, one panel
        /// level per group. Its builder call in CreateJasonMetadataFile still uses only the grid
        /// row.
        /// </summary>
        private async Task<Result> UploadTiltakUventedeFunnIllustrasjon(IActionContext context, string groupId)
        {
            Log.Debug("Tiltak / Uventede funn /Illustrasjon");
            var attachments = await ReadAttachmentsInPanelAndMetadata(context, "PanelUVENTET","TILTAK_UVENTET_VEDLEGG_ILLUSTRASJONER_DYNTAB", "TILTAK_UVENTET_VEDLEGG_ILLUSTRASJONER_FIL",  ILLUSTRASJON, "TiltakUventedeFunn", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        private async Task<Result> UploadTiltakUventedeFunnFoto(IActionContext context, string groupId)
        {
            Log.Debug("Tiltak / Uventede funn / Foto");
            var attachments = await ReadAttachmentsInPanelAndMetadata(context, "PanelUVENTET","TILTAK_UVENTET_VEDLEGG_FOTO_DYNTAB", "TILTAK_UVENTET_VEDLEGG_FOTO_FIL",  FOTO, "TiltakUventedeFunn", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        /// <summary>
        /// Described with TILTAK_REHABILITERING_METADATA after the object-level fields.
        /// </summary>
        private async Task<Result> UploadTiltakRehabiliteringAvEldreDammerIllustrasjon(IActionContext context, string groupId)
        {
            Log.Debug("Tiltak / Rehabilitering av eldre dammer /Illustrasjon");
            var attachments = await ReadAttachmentsAndMetadata(context, "TILTAK_DAM_VEDLEGG_ILLUSTRASJONER_DYNTAB",  "TILTAK_DAM_VEDLEGG_ILLUSTRASJONER_FIL", ILLUSTRASJON, "TiltakRehabiliteringAvEldreDammer", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        private async Task<Result> UploadTiltakRehabiliteringAvEldreDammerFoto(IActionContext context, string groupId)
        {
            Log.Debug("Tiltak / Rehabilitering av eldre dammer / Foto");
            var attachments = await ReadAttachmentsAndMetadata(context, "TILTAK_DAM_VEDLEGG_FOTO_DYNTAB", "TILTAK_DAM_VEDLEGG_FOTO_FIL", FOTO, "TiltakRehabiliteringAvEldreDammer", groupId);
                return await UploadAttachmentAndMetadata(attachments.Item1, attachments.Item2);
    }

        //2 columns where column nummer 2 opens panel / 3 column
        private async Task<(Dictionary<string, Stream>, Dictionary<string, string>)> ReadAttachmentsInPanelInPanelAndMetadata(IActionContext context, string firstpanelname, string secondpanelname, string gridname, string fieldname, string attachmenttype, string attachment, string groupId)
        {
            // Walks three levels: first-panel rows under the group (or all rows when groupId is
            // null), second-panel rows under each, and grid rows under each of those. In a grid
            // row the file box holds two parallel lists, ids in meta "fileIds" and names in its
            // string value, paired by position. Each file with an accepted extension is streamed,
            // scanned for tags, named and given its metadata JSON. Other files are skipped but
            // still advance the position.
            IRowContainer firstpanel = (IRowContainer)context.Document.GetFieldWithName(firstpanelname);
            IEnumerable<IFieldIdentificator> firstrows = GetFirstrows(context, groupId, firstpanel);
            // The second panel and the grid are found by name in the whole document. GetRows then
            // narrows their rows to those under the parent row it is given.
            IRowContainer secondpanel = (IRowContainer)context.Document.GetFieldWithName(secondpanelname);
            IRowContainer datagrid = (IRowContainer)context.Document.GetFieldWithName(gridname);
            // Throws, after logging, when the grid or its file box is missing. This ends the
            // section before any row is read.
            FileBox filebox = GetFilebox(gridname, fieldname, datagrid);

            // Both dictionaries are keyed by the name the file is uploaded under: its file name, or,
            // for a name already taken in this section, that name after the count of files before it.
            Dictionary<string, Stream> attachments = new Dictionary<string, Stream>();
            Dictionary<string, string> metadataContent = new Dictionary<string, string>();

            foreach (IFieldIdentificator firstrow in firstrows)
            {
                var secondrows = secondpanel.GetRows(context.CoreModel, firstrow);
                foreach (IFieldIdentificator secondrow in secondrows)
                {
                    IEnumerable<IFieldIdentificator> thirdrows = datagrid.GetRows(context.CoreModel, secondrow);
                    foreach (IFieldIdentificator thirdrow in thirdrows)
                    {
                        // A true return means the row is skipped because it has no ids, or below
                        // because it has no names value. Names are read only when ids exist.
                        if (GetFileIds(context, filebox, thirdrow, out string[] fileIds)) continue;
                        if (GetFilenames(context, filebox, thirdrow, out string[] filenames)) continue;

                        // Index into filenames, advanced for every id whether media or not, so id
                        // i stays paired with name i. Example: ids "x;y" with names "a.txt\nb.jpg"
                        // skip a.txt and store y's stream under b.jpg.
                        int filenameIterator = 0;
                        foreach (string fileid in fileIds)
                        {
                            // GetExtension keeps the leading dot and returns an empty string for a
                            // name without one; IsMedia strips the dot before comparing.
                            string extension = System.IO.Path.GetExtension(filenames[filenameIterator]);

                            if (IsMedia(extension, filenames[filenameIterator]))
                            {
                                Log.Debug("Fieldnavn = " + filenames[filenameIterator] + " FildId = " + fileid);
                                // The stream is read for tags and then kept in the dictionary for
                                // the later upload.
                                Stream stream = filebox.GetBinaryAsStream(context.CoreModel, fileid, thirdrow);

                                // An empty string when the type has no reader or none of the four
                                // tag names is present.
                                string exif = CheckIfExif(stream, extension);

                                // The key is made unique before Add, because Dictionary.Add throws
                                // on a duplicate key.
                                string name = UploadName(attachments, filenames[filenameIterator]);
                                attachments.Add(name, stream);

                                // All three rows are passed, so the builders that take panel rows
                                // can read them.
                                Result metadata = await CreateJasonMetadataFile(context, attachment, attachmenttype, firstrow, secondrow, thirdrow, exif);
                                // Stored under the same key as the stream, so both returned
                                // dictionaries share their keys.
                                metadataContent.Add(name, metadata.Message);

                                Log.Debug("Attachment metadata: " + metadata.Message);
                            }
                            filenameIterator++;
                        }
                    }
                }
            }
            Log.Debug("ReadAttachmentsInPanelAndMetadata: Number of attachements: " + attachments.Count());
            return (attachments, metadataContent);
        }



        //1 column where column 1 opens panel / 3 column
        private async Task<(Dictionary<string, Stream>, Dictionary<string, string>)> ReadAttachmentsInPanelAndMetadata(IActionContext context, string panelName, string gridname, string fieldname, string attachmentType, string attachment, string groupId)
        {
            // Two-level walk: panel rows under the group (or all rows when groupId is null), and
            // grid rows under each panel row. The panel row is passed as the builder's
            // second-panel argument and the grid row as its grid argument, while the first-panel
            // argument is null.
            IRowContainer firstpanel = (IRowContainer)context.Document.GetFieldWithName(panelName);
            IEnumerable<IFieldIdentificator> firstrows = GetFirstrows(context, groupId, firstpanel);
            IRowContainer datagrid = (IRowContainer)context.Document.GetFieldWithName(gridname);
            FileBox filebox = GetFilebox(gridname, fieldname, datagrid);

            Dictionary<string, Stream> attachments = new Dictionary<string, Stream>();
            Dictionary<string, string> metadataContent = new Dictionary<string, string>();
            foreach (IFieldIdentificator firstrow in firstrows)
            {
                IEnumerable<IFieldIdentificator> secondrows = datagrid.GetRows(context.CoreModel, firstrow);
                foreach (IFieldIdentificator secondrow in secondrows)
                {
                    // As in the nested reader, ids are fetched first, and a row without ids never
                    // has its names read.
                    if (GetFileIds(context, filebox, secondrow, out string[] fileIds)) continue;
                    if (GetFilenames(context, filebox, secondrow, out string[] filenames)) continue;


                    int filenameIterator = 0;
                    foreach (string fileid in fileIds)
                    {
                        // Logged before the extension check, so skipped files also appear in the
                        // debug log.
                        Log.Debug("Fieldnavn = " + filenames[filenameIterator] + " FildId = " + fileid);
                        string extension = System.IO.Path.GetExtension(filenames[filenameIterator]);

                        if (IsMedia(extension,filenames[filenameIterator]))
                        {
                            Stream stream = filebox.GetBinaryAsStream(context.CoreModel, fileid, secondrow);

                            string exif = CheckIfExif(stream, extension);

                            string name = UploadName(attachments, filenames[filenameIterator]);
                            attachments.Add(name, stream);

                            Result metadata;
                            // For the sound and film section, an extension of ".mp3" in any case
                            // marks the file as LYD. Every other accepted extension, including
                            // ".wav", is sent as VIDEO.
                            if (attachmentType == LYDOGFILM)
                            {
                                // Example: "clip.MP3" gives ".MP3", which becomes ".mp3" and
                                // selects LYD; "clip.wav" gives ".wav" and falls to VIDEO.
                                if (extension.ToLower() == ".mp3")
                                {
                                    metadata = await CreateJasonMetadataFile(context, attachment, LYD, null, firstrow, secondrow, exif);
                                }
                                else
                                {
                                    metadata = await CreateJasonMetadataFile(context, attachment, VIDEO, null, firstrow, secondrow, exif);
                                }
                            }
                            else
                            {
                                   // Every section other than the oral consent one passes its own
                                   // type unchanged.
                                   metadata = await CreateJasonMetadataFile(context, attachment, attachmentType, null, firstrow, secondrow, exif);
                            }
                            
                            // Same key as the stream added above, keeping the two dictionaries
                            // aligned.
                            metadataContent.Add(name, metadata.Message);
                            Log.Debug("Attachment metadata: " + metadata.Message);
                        }
                        filenameIterator++;
                    }
                }

            }
            Log.Debug("ReadAttachmentsInPanelAndMetadata: Number of attachements: " + attachments.Count());
            return (attachments, metadataContent);
        }

        //1 column where column 1 is just row rows
        private async Task<(Dictionary<string, Stream>, Dictionary<string, string>)> ReadAttachmentsAndMetadata(IActionContext context, string gridname, string fieldname, string attachmenttype, string attachment, string groupId)
        {
            // Single-level walk: grid rows under the object group row, with no panel. groupId is
            // wrapped in a FieldIdentificator without a null check; every caller in
            // ProcessSectionGroup passes a group row id. Each file's metadata gets only the grid
            // row, and both panel arguments are null.
            IRowContainer datagrid = (IRowContainer)context.Document.GetFieldWithName(gridname);
            IEnumerable<IFieldIdentificator> rows = datagrid.GetRows(context.CoreModel, new  FieldIdentificator(groupId));
            FileBox filebox = GetFilebox(gridname, fieldname, datagrid);


            Dictionary<string, Stream> attachments = new Dictionary<string, Stream>();
            Dictionary<string, string> metadataContent = new Dictionary<string, string>();
            foreach (IFieldIdentificator row in rows)
            {
                // Same skip rule as the panel readers: no ids or no names value means the row
                // contributes nothing.
                if (GetFileIds(context, filebox, row, out string[] fileIds)) continue;
                if (GetFilenames(context, filebox, row, out string[] filenames)) continue;


                int filenameIterator = 0;
                foreach (string fileid in fileIds)
                {
                    Log.Debug("Fieldnavn = " + filenames[filenameIterator] + " FildId = " + fileid);

                    string extension = System.IO.Path.GetExtension(filenames[filenameIterator]);

                    if (IsMedia(extension, filenames[filenameIterator]))
                    {
                        Stream stream = filebox.GetBinaryAsStream(context.CoreModel, fileid, row);

                        string exif = CheckIfExif(stream, extension);

                        string name = UploadName(attachments, filenames[filenameIterator]);
                        attachments.Add(name, stream);

                        // Both panel arguments are null here, so only builders that read the grid
                        // row get useful row data.
                        Result metadata =  await CreateJasonMetadataFile(context, attachment, attachmenttype, null, null, row, exif);

                        metadataContent.Add(name, metadata.Message);
                        Log.Debug("Attachment metadat: " + metadata.Message);
                    }
                    filenameIterator++;
                }
            }
            Log.Debug("ReadAttachments: Number of attachements: " + attachments.Count());
            return (attachments, metadataContent);
        }

        /// <summary>
        /// Returns true to mean "skip this row" when the file box has no string value. Otherwise it
        /// splits on line feeds and trims each part, which also drops a carriage return. Example:
        /// "a.jpg\r\n b.png" gives ["a.jpg", "b.png"]. An empty value gives one empty name, whose
        /// extension is empty, so IsMedia rejects it.
        /// </summary>
        private static bool GetFilenames(IActionContext context, FileBox filebox, IFieldIdentificator thirdrow, out string[] filenamesArr)
        {
            string filenames = filebox.GetStringValue(context.CoreModel, thirdrow);

            filenamesArr = null;
            if (filenames == null) return true;
            filenamesArr = filenames.Split('\n').Select(s => s.Trim()).ToArray();
            return false;
        }

        /// <summary>
        /// Returns true to skip the row when meta "fileIds" is absent; otherwise it splits on ';'.
        /// Example: "id1;id2" gives two ids, paired with the first two names. The readers index the
        /// name array with each id's position, so there must be at least as many names as ids.
        /// </summary>
        private static bool GetFileIds(IActionContext context, FileBox filebox, IFieldIdentificator thirdrow, out string[] fileIdsArr)
        {
            string fileIds = filebox.GetMeta("fileIds", context.CoreModel, thirdrow);
            fileIdsArr = null;
            if (fileIds == null) return true;
            fileIdsArr = fileIds?.Split(';');
            return false;
        }

        /// <summary>
        /// A null groupId reads the panel's rows with no parent, as the document-level sections
        /// need. Otherwise the id is wrapped so that only rows under that group are returned.
        /// </summary>
        private static IEnumerable<IFieldIdentificator> GetFirstrows(IActionContext context, string groupId, IRowContainer firstpanel)
        {
            IEnumerable<IFieldIdentificator> firstrows;
            if (groupId == null)
            {
                firstrows = firstpanel.GetRows(context.CoreModel, null);
            }
            else {
                firstrows = firstpanel.GetRows(context.CoreModel, new FieldIdentificator(groupId));
            }

            return firstrows;
        }

        /// <summary>
        /// The name a file is uploaded under: its file name, or, for a name already taken in the
        /// section, that name after the count of files before it.
        /// </summary>
        private static string UploadName(Dictionary<string, Stream> attachments, string filename)
        {
            // Example: with "a.jpg" and "b.jpg" already added (Count 2), a second "a.jpg" becomes
            // "2_a.jpg". Each reader starts with an empty dictionary, so the check applies within
            // one section only.
            return attachments.ContainsKey(filename) ? attachments.Count + "_" + filename : filename;
        }

        /// <summary>
        /// The file box is looked up inside the given grid by field name, not in the whole
        /// document. A missing grid, a missing field, or a field of another type, where the cast
        /// throws InvalidCastException, is logged and rethrown.
        /// </summary>
        private static FileBox GetFilebox(string gridname, string fieldname, IRowContainer datagrid)
        {
            FileBox filebox;
            try
            {
                if (datagrid == null)
                    throw new Exception("grid " + gridname + " was null");

                Log.Debug("Datagrid '" + gridname + "' = " + datagrid);

                filebox = (FileBox) datagrid.GetFieldWithName(fieldname);
                if (filebox == null)
                    throw new Exception("filebox " + fieldname + " was null");

                Log.Debug("Filebox  = " + filebox);
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
                // A bare throw rethrows the original exception with its stack trace, so callers
                // see the real failure after it has been logged.
                throw;
            }

            return filebox;
        }

        /// <summary>
        /// Accepts eleven extensions, compared without the dot and in lower case. Example: ".JPG"
        /// becomes "jpg" and is accepted, ".gif" is rejected, and "" (no extension) is rejected. It
        /// throws only when extension is null, which Path.GetExtension returns only for a null
        /// path.
        /// </summary>
        private static bool IsMedia(string extension, string filename)
        {
            if (extension == null)
                throw new Exception("Field extention for " + filename + " was null");

            extension = extension.TrimStart('.').ToLower();
            bool result = extension == "jpg" ||
                   extension == "jpeg" ||
                    extension == "png" ||
                    extension == "mp3" ||
                    extension == "wav" ||
                    extension == "mp4" ||
                    extension == "avi" ||
                    extension == "docx" ||
                    extension == "pdf"||
                    extension == "mov"||
                    extension == "m2v";

            return result;
        }

        /// <summary>
        /// Picks a MetadataExtractor reader by extension and reads the stream's metadata
        /// directories; mp4, pdf, docx and m2v read nothing and return an empty string. It then
        /// appends a label for each non-empty tag among four names: Object Name as " Title",
        /// Keywords, Windows XP Subject as " Subject", and Caption/Abstract as " Comment". Example:
        /// a JPEG with Keywords and Caption/Abstract set gives " Keywords Comment", with a leading
        /// space.
        /// </summary>
        private static string CheckIfExif(Stream stream, string extension)
        {
            string exif = "";
            IReadOnlyList<MetadataExtractor.Directory> directories = null;
            // The cases are written without a leading dot; the extension is matched as IsMedia does.
            switch (extension.TrimStart('.').ToLower())
            {
                case "jpg":
                    Log.Debug("jpg");
                    directories = JpegMetadataReader.ReadMetadata(stream);
                    break;
                case "jpeg":
                    Log.Debug("jpeg");
                    directories = JpegMetadataReader.ReadMetadata(stream);
                    break;
                case "png":
                    Log.Debug("png");
                    directories = PngMetadataReader.ReadMetadata(stream);
                    break;
                case "wav":
                    Log.Debug("wav");
                    directories = WavMetadataReader.ReadMetadata(stream);
                    break;
                case "mp3":
                    Log.Debug("mp3");
                    directories = Mp3MetadataReader.ReadMetadata(stream);
                    break;
                case "mp4":
                    Log.Debug("mp4");
                    break;
                case "mov":
                    Log.Debug("mov");
                    directories = QuickTimeMetadataReader.ReadMetadata(stream);
                    break;
                case "avi":
                    Log.Debug("avi");
                    directories = AviMetadataReader.ReadMetadata(stream);
                    break;
                case "pdf":
                    Log.Debug("pdf");
                    break;
                case "docx":
                    Log.Debug("docx");
                    break;

                // Among the extensions IsMedia accepts, only m2v reaches this branch, and nothing
                // is read for it.
                default:
                    {
                        Log.Debug("Image");
                        break;
                    }
            }

            // Null when no reader ran, which leaves exif as the empty string.
            if (directories != null)
            {
                foreach (var directory in directories)
                {
                    // Tags are checked in every directory, so a tag name present in two
                    // directories adds its label twice.
                    foreach (var tag in directory.Tags)
                    {
                        if (tag.Name == "Object Name") { if (string.IsNullOrEmpty(tag.Description) == false) { exif = exif + " Title"; Log.Debug("EXIF: " + exif + " - Tag: " + tag.Name + " = " + tag.Description); } }
                        if (tag.Name == "Keywords") { if (string.IsNullOrEmpty(tag.Description) == false) { exif = exif + " Keywords"; Log.Debug("EXIF: " + exif + " - Tag: " + tag.Name + " = " + tag.Description); } }
                        if (tag.Name == "Windows XP Subject") { if (string.IsNullOrEmpty(tag.Description) == false) { exif = exif + " Subject"; Log.Debug("EXIF: " + exif + " - Tag: " + tag.Name + " = " + tag.Description); } }
                        if (tag.Name == "Caption/Abstract") { if (string.IsNullOrEmpty(tag.Description) == false) { exif = exif + " Comment"; Log.Debug("EXIF: " + exif + " - Tag: " + tag.Name + " = " + tag.Description); } }
                    }
                }
            }

            return exif;
        }




        /// <summary>
        /// Sends one section's files and metadata through the service, using a client_credentials
        /// request built from ClientID and ClientSecret. With no files it returns Ok without
        /// calling the service. An empty or missing uploadedfiles list logs the raw response and
        /// still returns Ok, so neither case adds text to ExecuteAsync's result.
        /// </summary>
        private async Task<Result> UploadAttachmentAndMetadata(Dictionary<string, Stream> readAttachments, Dictionary<string, string> metadataContent)
        {
            TokenAndExpireTimeRequest request = new TokenAndExpireTimeRequest()
            {
                Grant_type = "client_credentials",
                Client_id = ClientID,
                Client_secret = ClientSecret
            };

            if (readAttachments.Count() != 0)
            {
                    // An exception from the service is not caught here and propagates up through
                    // ExecuteAsync.
                    UploadedFilesResponse uploadAttachmentResult = await _service.UploadAttachment(request, readAttachments, metadataContent);

                string uploadedFiles = "";
                if (uploadAttachmentResult.uploadedfiles != null && uploadAttachmentResult.uploadedfiles.Length != 0)
                {
                    foreach (UploadedFile uploadedFile in uploadAttachmentResult.uploadedfiles)
                    {
                        // Collection and original file name are joined with no separator, and
                        // entries are separated by commas. Trim(',') then drops the trailing
                        // comma. Example: a.jpg and b.png in collection C give "Uploaded files:
                        // Ca.jpg,Cb.png".
                        uploadedFiles = uploadedFiles + uploadedFile.collection + uploadedFile.originalFilename + ",";
                    }
                    return Result.Success($"Uploaded files: {uploadedFiles.Trim(',')}");
                }
                else
                {
                    Log.Debug(uploadAttachmentResult.RawResponse + " did not have any attachments.");
                    return (Result.Ok);
                }
            }
            else 
            {
                Log.Debug("There was no attached files");
                return Result.Ok;
            }
        }

        //Attachemetype Lydfil,Bilder,Video osv.
        private async Task<Result> CreateJasonMetadataFile(IActionContext context, string attachment, string attachementtype, IFieldIdentificator firstpanelrow, IFieldIdentificator secondpanelrow, IFieldIdentificator datagridrow, string exif)
        {
            // Builds one file's metadata as indented JSON of the form {"fields": [...]}, returned
            // in the Result message that the readers store per file. The section name selects
            // which AttachmentMetadata builders contribute. The document-level and Utbygging
            // sections get only their own builder. The eleven sections in the object-level list
            // get shared object-level fields and then their own, and every section ends with
            // fields common to all attachments.
            JObject fields = new JObject();
            JArray fieldsarray = new JArray();
            JArray tempFieldsarray = new JArray();
            // Fixed value used only by the DokumentasjonsprosjektMuntlig branch; each later branch
            // replaces it with its own resolved template before calling its builder.
            var value = "Tiltak";

            AttachmentMetadata attachmentMetadata = new AttachmentMetadata();
            if (attachment == "DokumentasjonsprosjektMuntlig")
            {
                tempFieldsarray = attachmentMetadata.GetMetadataForDokumetasjonsprosjekt(context, value, attachementtype, datagridrow, exif);
                // JArray.Merge with default settings appends the items, so the builders' fields
                // follow one another in call order.
                if (tempFieldsarray.HasValues) fieldsarray.Merge(tempFieldsarray);
            }

            if (attachment == "AnleggVedleggAnlegg")
            {
                // GetReplacedText is awaited for each file rather than once per section.
                value = await context.GetReplacedText(ANLEGG_METADATA);
                tempFieldsarray = attachmentMetadata.GetMetadataForAnleggVedleggAnlegg(context, value, attachementtype, datagridrow, exif);
                if (tempFieldsarray.HasValues) fieldsarray.Merge(tempFieldsarray);
            }

            if (attachment == "UtbyggingOgEndringUtviklingsfaserOgEndringshistorikk")
            {
                value = await context.GetReplacedText(UTVIKLINGSFASER_METADATA);
                tempFieldsarray = attachmentMetadata.GetMetadataForUtbyggingOgEndringUtviklingsfaserOgEndringshistorikk(context, value, attachementtype, datagridrow, exif);
                if (tempFieldsarray.HasValues) fieldsarray.Merge(tempFieldsarray);
            }

            if (attachment == "UtbyggingOgEndringSporEtterRevneObjekter")
            {
                value = await context.GetReplacedText(REVNE_METADATA);
                tempFieldsarray = attachmentMetadata.GetMetadataForUtbyggingOgEndringSporEtterRevneObjekter(context, value, attachementtype, datagridrow, exif);
                if (tempFieldsarray.HasValues) fieldsarray.Merge(tempFieldsarray);
            }

            if (attachment == "ArkitekturTeknologiOgProduksjonEksterior" ||
                attachment == "ArkitekturTeknologiOgProduksjonMindreEndringerAvEksterior" ||
                attachment == "ArkitekturTeknologiOgProduksjonInteriørVedleggForEtasje" ||
                attachment == "ArkitekturTeknologiOgProduksjonMindreEndringerAvInterior" ||
                attachment == "ArkitekturTeknologiOgProduksjonProsesserTeknologiProduksjon" ||
                attachment == "ArkitekturTeknologiOgProduksjonMindreEndringerProsesserTeknologiOgProduksjon" ||
                attachment == "KontekstOgBetydningAnleggetILandskapet" ||
                attachment == "TiltakBeskrivelseAvTiltak" ||
                attachment == "TiltakUventedeFunn" ||
                attachment == "TiltakRehabiliteringAvEldreDammer" ||
                attachment == "Tilstand")

            {
                // Added before the section's own fields. The room section
                // ArkitekturTeknologiOgProduksjonInteriørVedleggForRom is not in the list, so its
                // files skip this step.
                tempFieldsarray = attachmentMetadata.GetMetadataForAllAttachemtsOnObjectLevel(context, exif);
                if (tempFieldsarray.HasValues) fieldsarray.Merge(tempFieldsarray);
            }

            if (attachment == "ArkitekturTeknologiOgProduksjonEksterior")
            {
                value = await context.GetReplacedText(EKSTERIOR_METADATA);
                tempFieldsarray = attachmentMetadata.GetMetadataForArkitekturTeknologiOgProduksjonEksterior(context, value, attachementtype, datagridrow, exif);
                if (tempFieldsarray.HasValues) fieldsarray.Merge(tempFieldsarray);
            }

            if (attachment == "ArkitekturTeknologiOgProduksjonMindreEndringerAvEksterior")
            {
                value = await context.GetReplacedText(MINDRE_ENDRINGER_EKSTERIOR_METADATA);
                tempFieldsarray = attachmentMetadata.GetMetadataForArkitekturTeknologiOgProduksjonMindreEndringerAvEksterior(context, value, attachementtype, datagridrow, exif);
                if (tempFieldsarray.HasValues) fieldsarray.Merge(tempFieldsarray);
            }

            if (attachment == "ArkitekturTeknologiOgProduksjonInteriørVedleggForEtasje")
            {
                value = await context.GetReplacedText(INTERIOR_VEDLEGG_ETASJE_METADATA);
                // The floor section is handed the panel row received as secondpanelrow; from
                // ReadAttachmentsInPanelAndMetadata this is the PanelETASJE row.
                tempFieldsarray = attachmentMetadata.GetMetadataForArkitekturTeknologiOgProduksjonInteriørVedleggForEtasje(context, value, attachementtype, secondpanelrow, datagridrow, exif);
                if (tempFieldsarray.HasValues) fieldsarray.Merge(tempFieldsarray);
            }

            if (attachment == "ArkitekturTeknologiOgProduksjonInteriørVedleggForRom")
            {
                value = await context.GetReplacedText(INTERIOR_VEDLEGG_ROM_METADATA);
                // From the nested reader, firstpanelrow is the PanelETASJE row and secondpanelrow
                // the PANEL_INTERIOR_ROM row.
                tempFieldsarray = attachmentMetadata.GetMetadataForArkitekturTeknologiOgProduksjonInteriørVedleggForRom(context, value, attachementtype, firstpanelrow, secondpanelrow, datagridrow, exif);
                if (tempFieldsarray.HasValues) fieldsarray.Merge(tempFieldsarray);
            }

            if (attachment == "ArkitekturTeknologiOgProduksjonMindreEndringerAvInterior")
            {
                value = await context.GetReplacedText(MINDRE_INTERIOR_METADATA);
                tempFieldsarray = attachmentMetadata.GetMetadataForArkitekturTeknologiOgProduksjonMindreEndringerAvInterior(context, value, attachementtype, datagridrow, exif);
                if (tempFieldsarray.HasValues) fieldsarray.Merge(tempFieldsarray);
            }

            if (attachment == "ArkitekturTeknologiOgProduksjonProsesserTeknologiProduksjon")
            {
                value = await context.GetReplacedText(PROSESSER_TEKONOLOGI_PRODUKSJON_METADATA);
                tempFieldsarray = attachmentMetadata.GetMetadataForArkitekturTeknologiOgProduksjonProsesserTeknologiProduksjon(context, value, attachementtype, datagridrow, exif);
                if (tempFieldsarray.HasValues) fieldsarray.Merge(tempFieldsarray);
            }

            if (attachment == "ArkitekturTeknologiOgProduksjonMindreEndringerProsesserTeknologiOgProduksjon")
            {
                value = await context.GetReplacedText(MINDRE_ENDRINGER_PROSESS_TEKNOLOGI_PRODUSKJON_METADATA);
                tempFieldsarray = attachmentMetadata.GetMetadataForArkitekturTeknologiOgProduksjonMindreEndringerProsesserTeknologiOgProduksjon(context, value, attachementtype, datagridrow, exif);
                if (tempFieldsarray.HasValues) fieldsarray.Merge(tempFieldsarray);
            }

            if (attachment == "Tilstand")
            {
                value = await context.GetReplacedText(TILSTAND);
                tempFieldsarray = attachmentMetadata.GetMetadataForTilstand(context, value, attachementtype, datagridrow, exif);
                if (tempFieldsarray.HasValues) fieldsarray.Merge(tempFieldsarray);
            }

            if (attachment == "KontekstOgBetydningAnleggetILandskapet")
            {
                value = await context.GetReplacedText(ANLEGG_I_LANDSKAPET_METADATA);
                tempFieldsarray = attachmentMetadata.GetMetadataForKontekstOgBetydningAnleggetILandskapet(context, value, attachementtype, datagridrow, exif);
                if (tempFieldsarray.HasValues) fieldsarray.Merge(tempFieldsarray);
            }

            if (attachment == "TiltakBeskrivelseAvTiltak")
            {
                value = await context.GetReplacedText(TILTAK_BESKRIVELSE_METADATA);
                tempFieldsarray = attachmentMetadata.GetMetadataForTiltakBeskrivelseAvTiltak(context, value, attachementtype, datagridrow, exif);
                if (tempFieldsarray.HasValues) fieldsarray.Merge(tempFieldsarray);
            }

            if (attachment == "TiltakUventedeFunn")
            {
                value = await context.GetReplacedText(TILTAK_UVENTETFUNN_METADATA);
                tempFieldsarray = attachmentMetadata.GetMetadataForTiltakUventedeFunn(context, value, attachementtype, datagridrow, exif);
                if (tempFieldsarray.HasValues) fieldsarray.Merge(tempFieldsarray);
            }

            if (attachment == "TiltakRehabiliteringAvEldreDammer")
            {
                value = await context.GetReplacedText(TILTAK_REHABILITERING_METADATA);
                tempFieldsarray = attachmentMetadata.GetMetadataForTiltakRehabiliteringAvEldreDammer(context, value, attachementtype, datagridrow, exif);
                if (tempFieldsarray.HasValues) fieldsarray.Merge(tempFieldsarray);
            }


            // The common fields come last for every section, and ACCESS and ARCHIVE are resolved
            // again for each file.
            string access = await context.GetReplacedText(ACCESS);
            string archive = await context.GetReplacedText(ARCHIVE);
            tempFieldsarray = attachmentMetadata.GetMetadataForAllAttachemts(context, access, archive, exif);
            if (tempFieldsarray.HasValues) fieldsarray.Merge(tempFieldsarray);

            fields.Add(new JProperty("fields", fieldsarray));
            // Indented formatting means the stored metadata string contains line breaks.
            string json = JsonConvert.SerializeObject(fields, Formatting.Indented);

            // Success is fixed to true; the JSON text travels in the message field.
            return new Result(true, json);
        }

    }

}
