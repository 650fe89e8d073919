/*
 * Sends a submitted form and its files to a Noark4 web service as one journal post on an existing
 * case. Init reads the form XML, works out the case number and looks the case up with GetSak, then
 * builds the journal post request from configured properties, XML nodes, case values and fixed
 * defaults. ProcessItem builds one document entry per response item and collects them in
 * _fileList. Finish attaches the collected documents to the request built in Init and sends it, so
 * Init must have completed successfully before Finish runs. The request objects and the file list
 * are instance state shared across these three calls.
 */
using eDocument.Core.Actions;
using eDocument.Core.Dsl;
using eDocument.Integration.KS_Noark4_WebService;
using eDocument.Integration.Noark4Ws;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Threading.Tasks;

namespace eDocument.Server.BLL.Processing.Actions
{
    /// <summary>
    /// One instance carries the state of a single send: Init fills the journal post request, each
    /// ProcessItem call adds to _fileList, and Finish reads both.
    /// </summary>
    [Action(
        Caption = "Send til Noark4 Web Services",
        ActionTypeID = "99F23851-A943-4E7C-B00A-1E21E1A8899E",
        IsSendAction = true,
        TransferToRemoteServer = true)]
    [Dsl("noark")]
    internal sealed class Noark4WsSendAction: eDocument.Core.Actions.Action<byte[]>
    {
        /// <summary>
        /// ParameterID values for the ActionProperty attributes of the four required connection and
        /// external-system properties below.
        /// </summary>
        private const string ParameteridNoark4WsServiceurl = "59F23851-A942-4E7C-B00A-1E21E1A8899E";
        private const string ParameteridNoark4WsUsername = "60F23851-A942-4E7C-B00A-1E21E1A8899E";
        private const string ParameteridNoark4WsPassword = "61F23851-A942-4E7C-B00A-1E21E1A8899E";
        private const string ParameteridNoark4WsExternalsystem = "62F23851-A942-4E7C-B00A-1E21E1A8899E";

        /// <summary>
        /// Shared request state: Init builds putJournalpostRequest, GetSak sets getSakRequest and
        /// getSakResponse, and Finish sends either putSakRequest, when it is set, or
        /// putJournalpostRequest.
        /// </summary>
        private PutSakRequest putSakRequest;
        private PutJournalpostRequest putJournalpostRequest;
        private GetSakRequest getSakRequest;
        private GetSakResponse getSakResponse;

        /// <summary>
        /// Used both as the declared default of JPOffInnhold and as the fallback passed to
        /// SetPlaceholders when the journal post title is built.
        /// </summary>
        private const string DEFAULT_JP_OFF_INNHOLD = "{form} {ref}";
        
        /// <summary>
        /// Documents collected by ProcessItem, attached to the journal post in Finish in the order
        /// they were added.
        /// </summary>
        private readonly List<DokumentType> _fileList;

        [ActionProperty(IsRequired = true, ParameterID = ParameteridNoark4WsServiceurl, Description = "URL til arkivsystemets implementasjon av Noark4 Web Service.")]
        public string WebserviceUrl { get; set; }

        [ActionProperty(IsRequired = true, ParameterID = ParameteridNoark4WsUsername, Description = "Brukernavn for å logge på Noark4 Web Service.")]
        public string Username { get; set; }

        [ActionProperty(IsRequired = true, ParameterID = ParameteridNoark4WsPassword, Description = "Passord for å logge på Noark4 Web Service.")]
        public string Password { get; set; }

        /// <summary>
        /// In milliseconds, and only applied to requests when greater than zero, so 0 or a negative
        /// value leaves the request's own timeout unchanged.
        /// </summary>
        [ActionProperty(IsRequired = false, Caption = "Web service timeout", DefaultValue = "100000", Description = "Timeout (millisekunder).")]
        public int WebServiceTimeout { get; set; }

        /// <summary>
        /// Used for every item, including attachments when AttachmentFilenamePattern is empty; when
        /// null, the item's own file name is used instead.
        /// </summary>
        [ActionProperty(IsRequired = false, Caption = "Mønster for filnavn", Description = "Mønster for filnavn. F.eks. {eDocumentInstance.ReferenceNumber}.{File.Extension}")]
        public string FilenamePattern { get; set; }

        [ActionProperty(IsRequired = false, Caption = "Mønster for vedleggenes filnavn", Description = "Mønster for vedleggenes filnavn. F.eks. {eDocumentInstance.ReferenceNumber}_{File.Name}_{File.Id}.{File.Extension}")]
        public string AttachmentFilenamePattern { get; set; }

        [ActionProperty(IsRequired = true, ParameterID = ParameteridNoark4WsExternalsystem, Description = "Eksternt system som er registrert på saken.")]
        public string EksternSystem { get; set; }

        /// <summary>
        /// Saar and Seknr are used only as a pair: if either is empty, both are taken from the XML
        /// nodes instead.
        /// </summary>
        [ActionProperty(IsRequired = false, Caption = "Saar", Description = "Første del av saksnummeret til saken som journalposten skal inn på. Normalt 06 ved saksnummer 06/00793.")]
        public string Saar { get; set; }

        [ActionProperty(IsRequired = false, Caption = "Sekvensnr", Description = "Siste del av saksnummeret til saken som journalposten skal inn på. Normalt 00793 ved saksnummer 06/00793.")]
        public string Seknr { get; set; }

        [ActionProperty(IsRequired = true, Caption = "JP.OffInnhold", DefaultValue = DEFAULT_JP_OFF_INNHOLD, Description = "Journalpostens offentlige innhold (tittel). Blir satt til <skjemanavn> <referanseid> som standard. Feltet støtter placeholdere og uttrekk av verdier fra skjema.")]
        public string JPOffInnhold { get; set; }

        /// <summary>
        /// For each JP property, a non-empty value takes priority over the matching XML node and
        /// over any case value or default chosen in Init.
        /// </summary>
        [ActionProperty(IsRequired = false, Caption = "JP.NDokType", Description = "Journalpostens NDokType. Blir satt til I hvis den utelates.")]
        public string JPNDokType { get; set; }

        [ActionProperty(IsRequired = false, Caption = "JP.Status", Description = "Journalpostens Status. Blir satt til M hvis den utelates.")]
        public string JPStatus { get; set; }

        [ActionProperty(IsRequired = false, Caption = "JP.Tggruppnavn", Description = "Journalpostens Tggruppnavn. Blir satt til 0 hvis den utelates.")]
        public string JPTggruppnavn { get; set; }

        [ActionProperty(IsRequired = false, Caption = "JP.Tgkode", Description = "Journalpostens Tggruppnavn. Blir satt til U hvis den utelates.")]
        public string JPTgkode { get; set; }

        [ActionProperty(IsRequired = false, Caption = "JP.Tlkode")]
        public string JPTlkode { get; set; }

        [ActionProperty(IsRequired = false, Caption = "JP.Agkode")]
        public string JPAgkode { get; set; }

        [ActionProperty(IsRequired = false, Caption = "JP.Antved")]
        public string JPAntved { get; set; }

        [ActionProperty(IsRequired = false, Caption = "JP.Arkdel")]
        public string JPArkdel { get; set; }

        [ActionProperty(IsRequired = false, Caption = "JP.Id")]
        public string JPId { get; set; }

        [ActionProperty(IsRequired = false, Caption = "JP.Jpostnr")]
        public string JPJpostnr { get; set; }

        [ActionProperty(IsRequired = false, Caption = "JP.Jaar")]
        public string JPJaar { get; set; }

        [ActionProperty(IsRequired = false, Caption = "JP.Saksdel")]
        public string JPSaksdel { get; set; }

        [ActionProperty(IsRequired = false, Caption = "JP.Saseknr")]
        public string JPSaseknr { get; set; }

        [ActionProperty(IsRequired = false, Caption = "JP.Seknr")]
        public string JPSeknr { get; set; }

        [ActionProperty(IsRequired = false, Caption = "JP.Saar")]
        public string JPSaar { get; set; }

        [ActionProperty(IsRequired = false, Caption = "JP.U1")]
        public string JPU1 { get; set; }

        [ActionProperty(IsRequired = false, Caption = "JP.U2")]
        public string JPU2 { get; set; }

        [ActionProperty(IsRequired = false, Caption = "JP.Uoff")]
        public string JPUoff { get; set; }

        public Noark4WsSendAction()
        {
            // Created once per instance, so files from every ProcessItem call accumulate until
            // Finish sends them together.
            _fileList = new List<DokumentType>();
        }

        public override Task<Result> ProcessItem(IResponseItem<byte[]> responseItem, IActionContext context)
        {
            // The decorator supplies the file extension used as the document format.
            var responseItemDecorator = new PersistableResponseItemDecorator(responseItem);

            DokumentType dokumentType = new DokumentType();
            dokumentType.fil = new FilType();
            // The raw bytes of the item become the file content; nothing is sent until Finish.
            dokumentType.fil.Item = responseItem.GetData(context);
            dokumentType.dbTittel = GetFilename(responseItem, context);
            dokumentType.veDokformat = responseItemDecorator.FileExtension;
            dokumentType.dbStatus = "B";
            dokumentType.veVariant = "P";
            // PDF items get document type H and every other item, attachments included, gets V;
            // status B and variant P are fixed for all documents.
            if (responseItem is PdfResponseItem)
            {
                dokumentType.dlType = "H";
            }
            else
            {
                dokumentType.dlType = "V";
            }
            // The result reports success for every item, since adding to the list cannot fail
            // here.
            this._fileList.Add(dokumentType);
            return Task.FromResult(Result.Success("Added file."));
        }

        /// <summary>
        /// Builds the document title from the configured patterns, replacing file tokens first and
        /// then passing the text through ActionTextReplacer with the action context.
        /// </summary>
        private string GetFilename(IResponseItem responseItem, IActionContext context)
        {
            string filename;

            PersistableResponseItemDecorator responseItemDecorator = new PersistableResponseItemDecorator(responseItem);

            // An attachment uses AttachmentFilenamePattern only when that pattern is non-empty;
            // otherwise it falls back to FilenamePattern like any other item.
            if (responseItem as AttachmentResponseItem != null && !string.IsNullOrEmpty(this.AttachmentFilenamePattern))
                filename = this.AttachmentFilenamePattern;
            else
                filename = this.FilenamePattern;

            if (!string.IsNullOrEmpty(filename))
            {
                string fileName;
                string fileExtension;

                // Attachments take name and extension from the attachment item itself and also
                // support the {File.Id} token, which is left untouched for other items.
                if (responseItem as AttachmentResponseItem != null)
                {
                    AttachmentResponseItem attachmentResponseItem = responseItem as AttachmentResponseItem;

                    fileName = attachmentResponseItem.FileName;
                    fileExtension = attachmentResponseItem.FileExtension;

                    filename = filename.Replace("{File.Id}",
                        attachmentResponseItem.FileId);
                }
                else
                {
                    fileName = responseItemDecorator.FileName;
                    fileExtension = responseItemDecorator.FileExtension;
                }

                // Example: pattern
                // "{eDocumentInstance.ReferenceNumber}_{File.Name}_{File.Id}.{File.Extension}" for
                // attachment name "doc", id "7", extension "pdf" becomes
                // "{eDocumentInstance.ReferenceNumber}_doc_7.pdf" here, and the remaining token is
                // handed to ActionTextReplacer.
                filename = filename.Replace("{File.Name}",
                    fileName);
                filename = filename.Replace("{File.Extension}",
                    fileExtension);
            }

            // When no pattern was configured, filename is still null and the item's own file name
            // is passed to the replacer instead.
            filename = new ActionTextReplacer().Replace(filename ?? responseItemDecorator.FileName, context);

            return filename;
        }

        /// <summary>
        /// Returns whether the node was found, or throws when it is missing and the flag is set;
        /// every call in this class passes false, so here it acts as a null check.
        /// </summary>
        private static bool NodeExists (XmlNode node, string xPathName, bool exceptionIfNodeNotExists)
        {
            if (node == null & exceptionIfNodeNotExists)
            {
                throw new Exception(string.Format("Unable to find node with xpath {0}. ", xPathName));
            }
            else
                return (node != null);
        }

        /// <summary>
        /// Looks up the target case and builds the complete journal post request; it throws when no
        /// case number can be formed and returns a failed result when the case lookup gives nothing
        /// usable.
        /// </summary>
        public override Result Init(IActionContext context)
        {
            // The form data arrives as an XML response item from the context; all field lookups
            // below run against this document.
            var xmlDataItem = (context.GetResponseItem<XmlResponseItem>());
            var xmlData = xmlDataItem.GetData(context);

            // Each expression selects the first node anywhere in the document whose noark4type
            // attribute equals the given key, so a form marks its fields by that attribute and not
            // by element name.
            string xpathSaar = "//node()[@noark4type='SAAR']";
            string xpathSeknr = "//node()[@noark4type='SEKNR']";

            string xpathjpNdoktype = "//node()[@noark4type='JP.NDOKTYPE']";
            string xpathjpStatus = "//node()[@noark4type='JP.STATUS']";
            string xpathjpTggruppnavn = "//node()[@noark4type='JP.TGGRUPPNAVN']";
            string xpathjpTgkode = "//node()[@noark4type='JP.TGKODE']";
            string xpathjpTlkode = "//node()[@noark4type='JP.TLKODE']";
            string xpathjpAgkode = "//node()[@noark4type='JP.AGKODE']";
            string xpathjpAntved = "//node()[@noark4type='JP.ANTVED']";
            string xpathjpArkdel = "//node()[@noark4type='JP.ARKDEL']";
            string xpathjpId = "//node()[@noark4type='JP.ID']";
            string xpathjpJpostnr = "//node()[@noark4type='JP.JPOSTNR']";
            string xpathjpJaar = "//node()[@noark4type='JP.JAAR']";
            string xpathjpSaksdel = "//node()[@noark4type='JP.SAKSDEL']";
            string xpathjpSaseknr = "//node()[@noark4type='JP.SASEKNR']";
            string xpathjpSeknr = "//node()[@noark4type='JP.SEKNR']";
            string xpathjpSaar = "//node()[@noark4type='JP.SAAR']";
            string xpathjpU1 = "//node()[@noark4type='JP.U1']";
            string xpathjpU2 = "//node()[@noark4type='JP.U2']";
            string xpathjpUoff = "//node()[@noark4type='JP.UOFF']";

            string xpathAMFornavn = "//node()[@noark4type='AM.FORNAVN']";
            string xpathAMEtternavn = "//node()[@noark4type='AM.ETTERNAVN']";
            string xpathAMNavn = "//node()[@noark4type='AM.NAVN']";
            string xpathAMAdresse = "//node()[@noark4type='AM.ADRESSE']";
            string xpathAMPostnr = "//node()[@noark4type='AM.POSTNR']";
            string xpathAMPoststed = "//node()[@noark4type='AM.POSTSTED']";
            string xpathAMEpostadr = "//node()[@noark4type='AM.EPOSTADR']";

            // Name parts start empty so a missing first or last name still concatenates without a
            // null.
            string fornavn = string.Empty;
            string etternavn = string.Empty;
            string saar = string.Empty;
            string seknr = string.Empty;
            string saksnummer = string.Empty;
            XmlNode node;
            

            node = xmlData.SelectSingleNode(xpathSaar);

            XmlNode nodeSeknr;
            nodeSeknr = xmlData.SelectSingleNode(xpathSeknr);

            // Configured case-number parts win only when both are set; a single configured part is
            // ignored.
            if (!String.IsNullOrEmpty(Saar) && !String.IsNullOrEmpty(Seknr))
            {
                saar = Saar;
                seknr = Seknr;
            }
            else
            {
                // Both XML nodes must exist and contain non-whitespace text, but the untrimmed
                // text is what gets stored.
                if (NodeExists(node, xpathSaar, exceptionIfNodeNotExists: false) 
                    && node.InnerText.Trim().Length>0
                    &&NodeExists(nodeSeknr, xpathSeknr, exceptionIfNodeNotExists:false)
                    && nodeSeknr.InnerText.Trim().Length > 0)
                {
                    saar = node.InnerText;
                    seknr = nodeSeknr.InnerText;
                }
            }

            // Example: "06" and "00793" give "06/00793"; if either part already holds a slash,
            // such as "06/" and "00793", they are joined without adding one, giving "06/00793" as
            // well.
            if (!saar.Contains("/") && !seknr.Contains("/") && !string.IsNullOrEmpty(saar) && !string.IsNullOrEmpty(seknr))
                saksnummer = saar + "/" + seknr;
            else if (!string.IsNullOrEmpty(saar) && !string.IsNullOrEmpty(seknr))
                saksnummer = saar + seknr;

            // A missing case number is thrown as an exception, whereas the case lookup failures
            // below come back as failed results.
            if (string.IsNullOrEmpty(saksnummer))
            {
                throw new Exception("Saksnummer cannot be null or empty. ");
            }

            // The lookup sends saar and seknr as separate fields, not the combined saksnummer, and
            // stores the reply in getSakResponse.
            GetSak(saar, seknr);

            // Each of the three lookup outcomes (no response, unsuccessful response, no case list)
            // returns its own failure message naming the case number.
            if (getSakResponse != null)
            {
                if (getSakResponse.IsSuccess)
                {
                    if (getSakResponse.Sak != null)
                    {
                        this.putJournalpostRequest = new PutJournalpostRequest
                        {
                            Url = this.WebserviceUrl,
                            Username = this.Username,
                            Password = this.Password,
                        };

                        // Same timeout rule as in GetSak: only a positive value overrides the
                        // request default.
                        if (this.WebServiceTimeout > 0)
                            putJournalpostRequest.Timeout = this.WebServiceTimeout;

                        this.putJournalpostRequest.Journpost = new JournpostType();
                        // The public title is built from JPOffInnhold with placeholders filled
                        // from the context, while the non-public content field is always set to an
                        // empty string.
                        this.putJournalpostRequest.Journpost.jpOffinnhold = this.SetPlaceholders(this.JPOffInnhold, DEFAULT_JP_OFF_INNHOLD, context);
                        this.putJournalpostRequest.Journpost.jpInnhold = "";

                        // Field order of precedence: configured property, then the XML node, then
                        // a fixed default; a node that exists but is empty still wins and yields
                        // an empty value.
                        node = xmlData.SelectSingleNode(xpathjpNdoktype);
                        if (!String.IsNullOrEmpty(this.JPNDokType))
                            this.putJournalpostRequest.Journpost.jpNdoktype = this.JPNDokType;
                        else if (NodeExists(node, xpathjpNdoktype, false))
                            this.putJournalpostRequest.Journpost.jpNdoktype = node.InnerText;
                        else
                            this.putJournalpostRequest.Journpost.jpNdoktype = "I";

                        node = xmlData.SelectSingleNode(xpathjpStatus);
                        if (!String.IsNullOrEmpty(this.JPStatus))
                            this.putJournalpostRequest.Journpost.jpStatus = this.JPStatus;
                        else if (NodeExists(node, xpathjpStatus, false))
                            this.putJournalpostRequest.Journpost.jpStatus = node.InnerText;
                        else
                            this.putJournalpostRequest.Journpost.jpStatus = "M";

                        // Access code fields add one more fallback step: the first returned case's
                        // value is used before the fixed default.
                        node = xmlData.SelectSingleNode(xpathjpTggruppnavn);
                        if (!String.IsNullOrEmpty(this.JPTggruppnavn))
                            this.putJournalpostRequest.Journpost.jpTggruppnavn = this.JPTggruppnavn;
                        else if (NodeExists(node, xpathjpTggruppnavn, false))
                            this.putJournalpostRequest.Journpost.jpTggruppnavn = node.InnerText;
                        else if (!string.IsNullOrEmpty(getSakResponse.Sak[0].saTggruppnavn))
                            this.putJournalpostRequest.Journpost.jpTggruppnavn = getSakResponse.Sak[0].saTggruppnavn;
                        else
                            this.putJournalpostRequest.Journpost.jpTggruppnavn = "0";

                        node = xmlData.SelectSingleNode(xpathjpTgkode);
                        if (!String.IsNullOrEmpty(this.JPTgkode))
                            this.putJournalpostRequest.Journpost.jpTgkode = this.JPTgkode;
                        else if (NodeExists(node, xpathjpTgkode, false))
                            this.putJournalpostRequest.Journpost.jpTgkode = node.InnerText;
                        else if (!string.IsNullOrEmpty(getSakResponse.Sak[0].saTgkode))
                            this.putJournalpostRequest.Journpost.jpTgkode = getSakResponse.Sak[0].saTgkode;
                        else
                            this.putJournalpostRequest.Journpost.jpTgkode = "U";

                        // From here on the JP fields have no default; when neither property nor
                        // node is present they stay unset on the request.
                        node = xmlData.SelectSingleNode(xpathjpTlkode);
                        if (!String.IsNullOrEmpty(this.JPTlkode))
                            this.putJournalpostRequest.Journpost.jpTlkode = this.JPTlkode;
                        else if (NodeExists(node, xpathjpTlkode, false))
                            this.putJournalpostRequest.Journpost.jpTlkode = node.InnerText;

                        node = xmlData.SelectSingleNode(xpathjpAgkode);
                        if (!String.IsNullOrEmpty(this.JPAgkode))
                            this.putJournalpostRequest.Journpost.jpAgkode = this.JPAgkode;
                        else if (NodeExists(node, xpathjpAgkode, false))
                            this.putJournalpostRequest.Journpost.jpAgkode = node.InnerText;

                        node = xmlData.SelectSingleNode(xpathjpAntved);
                        if (!String.IsNullOrEmpty(this.JPAntved))
                            this.putJournalpostRequest.Journpost.jpAntved = this.JPAntved;
                        else if (NodeExists(node, xpathjpAntved, false))
                            this.putJournalpostRequest.Journpost.jpAntved = node.InnerText;

                        node = xmlData.SelectSingleNode(xpathjpArkdel);
                        if (!String.IsNullOrEmpty(this.JPArkdel))
                            this.putJournalpostRequest.Journpost.jpArkdel = this.JPArkdel;
                        else if (NodeExists(node, xpathjpArkdel, false))
                            this.putJournalpostRequest.Journpost.jpArkdel = node.InnerText;

                        node = xmlData.SelectSingleNode(xpathjpId);
                        if (!String.IsNullOrEmpty(this.JPId))
                            this.putJournalpostRequest.Journpost.jpId = this.JPId;
                        else if (NodeExists(node, xpathjpId, false))
                            this.putJournalpostRequest.Journpost.jpId = node.InnerText;

                        node = xmlData.SelectSingleNode(xpathjpJpostnr);
                        if (!String.IsNullOrEmpty(this.JPJpostnr))
                            this.putJournalpostRequest.Journpost.jpJpostnr = this.JPJpostnr;
                        else if (NodeExists(node, xpathjpJpostnr, false))
                            this.putJournalpostRequest.Journpost.jpJpostnr = node.InnerText;

                        node = xmlData.SelectSingleNode(xpathjpJaar);
                        if (!String.IsNullOrEmpty(this.JPJaar))
                            this.putJournalpostRequest.Journpost.jpJaar = this.JPJaar;
                        else if (NodeExists(node, xpathjpJaar, false))
                            this.putJournalpostRequest.Journpost.jpJaar = node.InnerText;

                        node = xmlData.SelectSingleNode(xpathjpSaksdel);
                        if (!String.IsNullOrEmpty(this.JPSaksdel))
                            this.putJournalpostRequest.Journpost.jpSaksdel = this.JPSaksdel;
                        else if (NodeExists(node, xpathjpSaksdel, false))
                            this.putJournalpostRequest.Journpost.jpSaksdel = node.InnerText;

                        node = xmlData.SelectSingleNode(xpathjpSaseknr);
                        if (!String.IsNullOrEmpty(this.JPSaseknr))
                            this.putJournalpostRequest.Journpost.jpSaseknr = this.JPSaseknr;
                        else if (NodeExists(node, xpathjpSaseknr, false))
                            this.putJournalpostRequest.Journpost.jpSaseknr = node.InnerText;

                        node = xmlData.SelectSingleNode(xpathjpSeknr);
                        if (!String.IsNullOrEmpty(this.JPSeknr))
                            this.putJournalpostRequest.Journpost.jpSeknr = this.JPSeknr;
                        else if (NodeExists(node, xpathjpSeknr, false))
                            this.putJournalpostRequest.Journpost.jpSeknr = node.InnerText;

                        node = xmlData.SelectSingleNode(xpathjpSaar);
                        if (!String.IsNullOrEmpty(this.JPSaar))
                            this.putJournalpostRequest.Journpost.jpSaar = this.JPSaar;
                        else if (NodeExists(node, xpathjpSaar, false))
                            this.putJournalpostRequest.Journpost.jpSaar = node.InnerText;

                        node = xmlData.SelectSingleNode(xpathjpU1);
                        if (!String.IsNullOrEmpty(this.JPU1))
                            this.putJournalpostRequest.Journpost.jpU1 = this.JPU1;
                        else if (NodeExists(node, xpathjpU1, false))
                            this.putJournalpostRequest.Journpost.jpU1 = node.InnerText;

                        node = xmlData.SelectSingleNode(xpathjpU2);
                        if (!String.IsNullOrEmpty(this.JPU2))
                            this.putJournalpostRequest.Journpost.jpU2 = this.JPU2;
                        else if (NodeExists(node, xpathjpU2, false))
                            this.putJournalpostRequest.Journpost.jpU2 = node.InnerText;

                        node = xmlData.SelectSingleNode(xpathjpUoff);
                        if (!String.IsNullOrEmpty(this.JPUoff))
                            this.putJournalpostRequest.Journpost.jpUoff = this.JPUoff;
                        else if (NodeExists(node, xpathjpUoff, false))
                            this.putJournalpostRequest.Journpost.jpUoff = node.InnerText;

                        // The journal post is keyed in the external system by the instance's
                        // reference number and linked to its case by the combined case number,
                        // both under the configured EksternSystem.
                        this.putJournalpostRequest.Journpost.jpEksternNokkel = new EksternNokkelType();
                        this.putJournalpostRequest.Journpost.jpEksternNokkel.eksternSystem = this.EksternSystem;
                        this.putJournalpostRequest.Journpost.jpEksternNokkel.nokkel = context.CoreModel.ReferenceNumber;

                        this.putJournalpostRequest.Journpost.jpSaEksternNokkel = new EksternNokkelType();
                        this.putJournalpostRequest.Journpost.jpSaEksternNokkel.eksternSystem = this.EksternSystem;
                        this.putJournalpostRequest.Journpost.jpSaEksternNokkel.nokkel = saksnummer;

                        // The first party, with type code 5, is filled from the form's AM nodes,
                        // each optional.
                        AvsmotType avsmot1 = new AvsmotType();
                        avsmot1.amIhtype = "5";
                        node = xmlData.SelectSingleNode(xpathAMNavn);
                        if (NodeExists(node, xpathAMNavn, false))
                            avsmot1.amNavn = node.InnerText;
                        else
                        {
                            node = xmlData.SelectSingleNode(xpathAMFornavn);
                            if (NodeExists(node, xpathAMFornavn, false))
                                fornavn = node.InnerText;

                            node = xmlData.SelectSingleNode(xpathAMEtternavn);
                            if (NodeExists(node, xpathAMEtternavn, false))
                                etternavn = node.InnerText;

                            // Example: first name "A" and no last name node give "A "; with
                            // neither node present the name is a single space.
                            avsmot1.amNavn = fornavn + " " + etternavn;
                        }

                        node = xmlData.SelectSingleNode(xpathAMAdresse);
                        if (NodeExists(node, xpathAMAdresse, false))
                            avsmot1.amAdresse = node.InnerText;

                        node = xmlData.SelectSingleNode(xpathAMPostnr);
                        if (NodeExists(node, xpathAMPostnr, false))
                            avsmot1.amPostnr = node.InnerText;

                        node = xmlData.SelectSingleNode(xpathAMPoststed);
                        if (NodeExists(node, xpathAMPoststed, false))
                            avsmot1.amPoststed = node.InnerText;

                        node = xmlData.SelectSingleNode(xpathAMEpostadr);
                        if (NodeExists(node, xpathAMEpostadr, false))
                            avsmot1.amEpostadr = node.InnerText;

                        // The second party, with type code 6, is taken from the responsible person
                        // on the first returned case.
                        AvsmotType avsmot2 = new AvsmotType();
                        avsmot2.amIhtype = "6";
                        avsmot2.amBehansv = "1";

                        // Initials are preferred over the full name; if the case has neither, Init
                        // fails and no journal post can be sent.
                        if (!string.IsNullOrEmpty(getSakResponse.Sak[0].saAnsvinit))
                            avsmot2.amSbhinit = getSakResponse.Sak[0].saAnsvinit;
                        else if (!string.IsNullOrEmpty(getSakResponse.Sak[0].saAnsvnavn))
                            avsmot2.amNavn = getSakResponse.Sak[0].saAnsvnavn;
                        else
                            return Result.Failed(string.Format("Can not generate receiver on journalpost, because there is no receiver on the given case: [{0}]. saAnsvinit or saAnsvnavn is null or empty.", saksnummer));

                        // The array always holds exactly these two parties, sender first.
                        this.putJournalpostRequest.Journpost.avsmot = new AvsmotType[2];
                        this.putJournalpostRequest.Journpost.avsmot[0] = avsmot1;
                        this.putJournalpostRequest.Journpost.avsmot[1] = avsmot2;
                    }
                    else
                    {
                        return Result.Failed(string.Format("Can not generate receiver on journalpost. GetSakResponse.Sak is null. No Noark4 case with case number {0}.", saksnummer));
                    }
                }
                else
                {
                    return Result.Failed(string.Format("Can not generate receiver on journalpost. GetSakResponse.IsSuccess is false. No Noark4 case with case number {0}.", saksnummer));
                }
            }
            else
            {
                return Result.Failed(string.Format("Can not generate receiver on journalpost. GetSakResponse is null. No Noark4 case with case number {0}.", saksnummer));
            }

            return Result.Ok;
        }

        /// <summary>
        /// Builds a case lookup request with the shared credentials and timeout, calls the service
        /// synchronously and keeps the reply for Init to inspect.
        /// </summary>
        private void GetSak(string saar, string seknr)
        {
            this.getSakRequest = new GetSakRequest
            {
                Url = this.WebserviceUrl,
                Username = this.Username,
                Password = this.Password
            };

            if (this.WebServiceTimeout > 0)
                getSakRequest.Timeout = this.WebServiceTimeout;

            this.getSakRequest.Saksnummer = new SaksnummerType();
            this.getSakRequest.Saksnummer.saSaar = saar;
            this.getSakRequest.Saksnummer.saSeknr = seknr;

            Service service = new Service();
            this.getSakResponse = service.GetSak(getSakRequest);
        }

        /// <summary>
        /// Sends the prepared request; it depends on Init having created putJournalpostRequest,
        /// because the journal post branch uses it directly.
        /// </summary>
        public override Result Finish(IActionContext context)
        {
            Service service = new Service();
            Noark4WsResponse response;

            // A set putSakRequest takes priority, and in that branch the collected files are not
            // attached to anything.
            if (this.putSakRequest != null)
            {
                response = service.PutSak(this.putSakRequest);
            }
            else
            {
                // Documents are copied into a new array in collection order; with no files the
                // dokument field is left as Init built it.
                if (this._fileList != null && this._fileList.Count > 0)
                {
                    this.putJournalpostRequest.Journpost.dokument = new DokumentType[this._fileList.Count];

                    for (int i = 0; i < this._fileList.Count; i++)
                    {
                        this.putJournalpostRequest.Journpost.dokument[i] = this._fileList[i];
                    }
                }

                // One call sends the journal post with all its documents together.
                response = service.PutJournalpost(this.putJournalpostRequest);
            }

            // A failed service reply is turned into a failed result carrying the service's error
            // messages.
            if (!response.IsSuccess)
            {
                return Result.Failed(response.ErrorMessages);
            }

            return Result.Ok;
        }

        public override string ToString()
        {
            // Adds only the service URL to the base text, leaving out the username and password.
            return string.Format("{0}, WebServiceUrl={1}", base.ToString(), this.WebserviceUrl);
        }

    }
}
