/*
 * Sends a submitted form's PDF receipt, and optionally its uploaded files, to KS SvarUt as one
 * encrypted multipart POST. Execute reads the per-customer SvarUt settings, loads a client
 * certificate from the machine store and uses it to get a Maskinporten token. It then gathers the
 * recipient address and document metadata into a SvarUtForsendelse, whose ToJson output becomes
 * the "forsendelse" part. Each file is encrypted with a public certificate read from disk before
 * it is added. Execute must set the shared Sikkerhetsnivå field before GetSvarUtForsendelse reads
 * it.
 */
using Common.Logging;
using eDocument.Controls;
using eDocument.Core;
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.DOM;
using eDocument.Integration.Common.Maskinporten.Client;
using eDocument.Model;
using eDocument.Public360;
using KS.Fiks.Crypto;
using MimeKit;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.X509.Extension;
using Quartz.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using Result = eDocument.Core.Actions.Result;
using MimeTypes = MimeKit.MimeTypes;
using IField = eDocument.Core.Model.IField;
using X509Certificate = Org.BouncyCastle.X509.X509Certificate;

namespace eDocument.Integration.KsFiks
{
    /// <summary>
    /// Execute reads both response item types named here through GetResponseItem: the PDF receipt
    /// and, through GetSvarUtDokumenter, the attachment list.
    /// </summary>
    [Action(typeof (AttachmentResponseItems), typeof(PdfResponseItem), Caption = "Send kvittering via SvarUt", IsSendAction = true, Description = "SvarUt leverer den digitale posten til privatpersoner via Digital post til innbygger (eBoks / Digipost), Altinn og print.")]
    public class SvarUtAction : IAction
    {
        static readonly ILog Log = LogManager.GetLogger(typeof(SvarUtAction).FullName);

        /// <summary>
        /// These settings are read from AppSettings each time an instance is constructed; a missing
        /// key leaves the field null, and the methods that use each field check it before use.
        /// </summary>
        private string audience = System.Configuration.ConfigurationManager.AppSettings["eDocumement.Integration.KsFiks.Audience"];
        private string tokenEndpoint = System.Configuration.ConfigurationManager.AppSettings["eDocumement.Integration.KsFiks.TokenEndpoint"];
        private string klientSertifikatThumbprint = System.Configuration.ConfigurationManager.AppSettings["eDocumement.Integration.KsFiks.KlientSertifikatThumbprint"];
        private string client_id = System.Configuration.ConfigurationManager.AppSettings["eDocumement.Integration.KsFiks.Client_id"];
        private string forsendelseRequestUrl = System.Configuration.ConfigurationManager.AppSettings["eDocumement.Integration.KsFiks.SvarUt.ForsendelseRequestUrl"];
        private string publicCryptoCertifikate = System.Configuration.ConfigurationManager.AppSettings["eDocumement.Integration.KsFiks.SvarUt.publicCryptoCertifikate"];

        /// <summary>
        /// Holds the subscription's security level for the current run; Execute overwrites it
        /// before GetSvarUtForsendelse compares it with 4.
        /// </summary>
        private int? Sikkerhetsnivå = 0;

        /// <summary>
        /// Ja is the default of SendVedlegg, so attachments are sent unless Nei is chosen.
        /// </summary>
        public enum SendAttachment
        {
            Ja = 1,
            Nei = 2
        }


        [ActionProperty(Name = "Meldingstittel", Editor = ActionPropertyAttribute.EditorType.Text, IsRequired = true, Description = "Tittel på meldingen slik brukeren ser den i sin postkasse. Støtter placeholdere {ref} dvs referansenummeret til saken og {form} dvs Navnet på skjemaet for eksempel 'Kvittering for skjema {ref}'.")]
        public string MeldingsTittel { get; set; }

        [ActionProperty(Name = "Skal vedlegg sendes med kvitteringen?", IsRequired = true, Description = ".pdf av innsendt skjema sendes alltid som kvittering. Kun vedlegg som er .pdf printes. Alle vedlegg sendes digitalt.")]
        public SendAttachment SendVedlegg { get; set; } = SendAttachment.Ja;

        [ActionProperty(Name = "Fødselsnummer til innsender", Editor = ActionPropertyAttribute.EditorType.Text, IsRequired = true, Description = "Fødselsnummer på sender. Støtter placeholder for eksempel AM.FNR.")]
        public string Fødselsnummer { get; set; }

        [ActionProperty(Name = "Fornavn til innsender", Editor = ActionPropertyAttribute.EditorType.Text, IsRequired = true, Description = "Fornavn på sender. Støtter placeholder for eksempel AM.FORNAVN.")]
        public string Fornavn { get; set; }

        [ActionProperty(Name = "Etternavn til innsender", Editor = ActionPropertyAttribute.EditorType.Text, IsRequired = true, Description = "Etternavn på sender. Støtter placeholder for eksempel AM.ETTERNAVN.")]
        public string Etternavn { get; set; }

        [ActionProperty(Name = "Adresselinje1 til innsender", Editor = ActionPropertyAttribute.EditorType.Text, IsRequired = true, Description = "Adresselinje1 til innsender. Støtter placeholder for eksempel AM.ADRESSE.")]
        public string Adresselinje1 { get; set; }

        [ActionProperty(Name = "Postnr til innsender", Editor = ActionPropertyAttribute.EditorType.Text, IsRequired = true, Description = "Postnummer til innsender. Påkrevd dersom forsendelse ikke er kun digital og det er en norsk adresse. Støtter placeholder for eksempel AM.POSTNR.")]
        public string Postnummer { get; set; }

        [ActionProperty(Name = "Poststed til innsender", Editor = ActionPropertyAttribute.EditorType.Text, IsRequired = true, Description = "Poststed til innsender. Påkrevd dersom forsendelse ikke er kun digital. Støtter placeholder for eksempel AM.POSTSTED.")]
        public string Poststed { get; set; }


        /// <summary>
        /// Steps run in a fixed order: settings check, certificate, token, model check, metadata,
        /// then building and posting the form. Each earlier failure returns Result.Failed before
        /// any HTTP request is made.
        /// </summary>
        public async Task<Result> Execute(IActionContext context)
        {
            Log.Debug($"KS SvarUt prosessen startet.");

            //Hent config
            var customerProperties = JObject.Parse(context.InvokerConsumer.JsonProperties);
            string kontoId = customerProperties["ksSvarUt"]?["kontoId"]?.ToString();
            string integrasjonsId = customerProperties["ksSvarUt"]?["integrasjonsId"]?.ToString();
            string integrasjonsPwd = customerProperties["ksSvarUt"]?["integrasjonsPwd"]?.ToString();

            // Only checks that the three values are present; GetHead later reads the ID and
            // password again and Base64-decodes the password.
            if (string.IsNullOrEmpty(kontoId) || string.IsNullOrEmpty(integrasjonsId) || string.IsNullOrEmpty(integrasjonsPwd))
            {
                return Result.Failed($"Ks SvarUt er ikke aktivert. Konto ID, Integrasjon ID eller Integrasjons passord mangler under \"Innstillinger og opsjoner\"");
            }

            //Hent klient sertifikat til maskinporten
            var klientCertificatet = GetCertificate();
            if (klientCertificatet == null) return Result.Failed($"Ks SvarUt klientsertifikat feiler. Se Log for detaljer.");
            //Hent access_token fra maskinporten
            var accessToken = await GetToken(klientCertificatet).ConfigureAwait(false);
            if (accessToken == null) return Result.Failed($"Ks SvarUt tilgangs token mangler. Se Log for detaljer.");

            // Checked after the token is fetched, so a model without fields still costs one
            // Maskinporten call.
            if (context.CoreModel == null || context.CoreModel.FieldHashtable.Count == 0) return Result.Failed("KS SvarUt prosessen kunne ikke hente model.");

            // A subscription with no level stores 0, which never matches the level-4 branch in
            // GetSvarUtForsendelse.
            Sikkerhetsnivå = context.Subscription.SecurityLevel.HasValue ? context.Subscription.SecurityLevel : 0;

            // The metadata list comes from the attachment response items, while the files added to
            // the form below come from FileBox fields, so the two are built from separate sources.
            List<SvarUtDokument> svarUtDokumenter = GetSvarUtDokumenter(context);

            Adresse adresse = await GetAdresse(context);

            SvarUtForsendelse svarUtForsendelse = await GetSvarUtForsendelse(context, adresse, svarUtDokumenter);

            using (HttpClient client = new HttpClient())
            {
                using (MultipartFormDataContent form = new MultipartFormDataContent())
                {
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        using (MemoryStream encryptedStream = new MemoryStream())
                        {
                            //Hold på alle streams slik at vi kan dispose de til slutt.
                            List<MemoryStream> attatchementStreams = new List<MemoryStream>();

                            //Tar svarUtForsendelse objektet og lager "Forsendelse" JSON somm KS SvarUt forventer.
                            string json = JsonConvert.SerializeObject(svarUtForsendelse.ToJson());
                            // The JSON part must be named "forsendelse"; it carries the metadata
                            // that describes the file parts that follow.
                            StringContent jsonContent = new StringContent(json, Encoding.UTF8, "application/json");
                            form.Add(jsonContent, "forsendelse");

                            //Skriver PDF til memeorystream.
                            byte[] pdfBinary = context.GetResponseItem<PdfResponseItem>().GetData(context);
                            // The replaced title is used as the multipart field name of every file
                            // part, while the file name sits in the part's filename.
                            string meldingsTittel = await context.GetReplacedText(MeldingsTittel);
                            memoryStream.Write(pdfBinary, 0, pdfBinary.Length);
                            // The stream is rewound after writing so Encrypt reads the PDF from
                            // its first byte.
                            memoryStream.Position = 0;

                            //Tar det public sertifikatet og krypterer med det.
                            X509Certificate cer = GetX509Certificate();
                            // One encryption service, built from the public certificate, encrypts
                            // the PDF and every attachment in this request.
                            var encryptionService = KS.Fiks.Crypto.EncryptionService.Create(cer);

                            //Krypter stream og send encryptedstream
                            encryptionService.Encrypt(memoryStream, encryptedStream);

                            // Rewound so StreamContent sends the encrypted bytes from the start
                            // instead of from the end of what Encrypt wrote.
                            encryptedStream.Position = 0;
                            StreamContent fileContent = new StreamContent(encryptedStream);
                            fileContent.Headers.ContentType = new MediaTypeHeaderValue("multipart/octet-stream");
                            // The filename matches the main document's filnavn set in
                            // GetSvarUtDokumenter, template name plus ".pdf".
                            form.Add(fileContent, meldingsTittel, context.CoreModel.eDocumentTemplateName + ".pdf");

                            IField[] fileBoxes = FieldSearcher.GetFieldsOfType(context.Document, context.CoreModel, typeof(FileBox), null);

                            // Attachments are added only when SendVedlegg is Ja, the same rule
                            // GetSvarUtDokumenter uses for the metadata list.
                            if(fileBoxes != null && SendVedlegg== SendAttachment.Ja)
                            {
                                foreach (IField fileBox in fileBoxes)
                                {
                                    // A FileBox with an empty or whitespace value holds no upload
                                    // and is skipped; its Value is otherwise used as the part's
                                    // filename.
                                    if (fileBox.Value.IsNullOrWhiteSpace()) continue;

                                    byte[] attachmentBinary = null;
                                    // With the vault module the bytes come from the already
                                    // decrypted attachments keyed by field ID; otherwise they come
                                    // from the attachment repository for this instance. In both
                                    // branches a missing file fails the whole send.
                                    if (HasVault(context))
                                    {
                                        var success = context.DecryptedAttachments != null && context.DecryptedAttachments.TryGetValue(fileBox.FieldIdentificator.Id, out attachmentBinary);
                                        if (!success || attachmentBinary == null) return Result.Failed("KS SvarUt prosessen kunne ikke hente dekrypterte vedlegg.");
                                    }
                                    else
                                    {
                                        attachmentBinary = context.CoreModel.AttachmentRepository.GetBinary(context.Instance.Id, fileBox.FieldIdentificator.Id);
                                        if (attachmentBinary == null) return Result.Failed("KS SvarUt prosessen kunne ikke hente vedlegg.");
                                    }

                                    MemoryStream memoryStreamAttachment = new MemoryStream();
                                    memoryStreamAttachment.Write(attachmentBinary, 0, attachmentBinary.Length);
                                    memoryStreamAttachment.Position = 0;

                                    //Krypter stream og send encryptedstream
                                    MemoryStream encryptedStreamAttachment = new MemoryStream();
                                    // Each attachment gets its own plain and encrypted stream pair
                                    // because StreamContent reads its stream only when the request
                                    // is sent.
                                    encryptionService.Encrypt(memoryStreamAttachment, encryptedStreamAttachment);

                                    encryptedStreamAttachment.Position = 0;
                                    string filename = fileBox.Value;
                                    StreamContent fileContentAttachement = new StreamContent(encryptedStreamAttachment);
                                    fileContentAttachement.Headers.ContentType = new MediaTypeHeaderValue("multipart/octet-stream");
                                    form.Add(fileContentAttachement, meldingsTittel, filename);

                                    //legg til stream så vi kan dispose til slutt
                                    attatchementStreams.Add(memoryStreamAttachment);
                                    attatchementStreams.Add(encryptedStreamAttachment);

                                    attachmentBinary = null;
                                }
                            }

                            // Returns null when the configured URL has no "{kontoId}" placeholder,
                            // which ends the run as a failure.
                            var url = GetSendUrl(kontoId);

                            if (url == null) return Result.Failed("Forsendelseurl mangler KontoId.");

                            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url);

                            request.Content = form;
                            // The Maskinporten token goes in the Bearer header, and the
                            // integration ID and password travel as separate custom headers.
                            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken.Token);
                            Head head = GetHead(customerProperties);
                            if (head == null) return Result.Failed($"Ks SvarUt integrasjonid eller integrasjonspassord mangler. Se Log for detaljer.");

                            request.Headers.Add("IntegrasjonId", head.IntegrasjonId);
                            request.Headers.Add("IntegrasjonPassord", head.IntegrasjonPassord);

                            // Allows the upload 16 minutes; when HttpClient times out it throws
                            // TaskCanceledException, which the OperationCanceledException handler
                            // below catches.
                            client.Timeout = TimeSpan.FromMinutes(16);
                            try
                            {
                                var response = await client.SendAsync(request).ConfigureAwait(false);

                                // Disposed only after SendAsync has returned, when the content has
                                // been read.
                                if (attatchementStreams.Count > 0)
                                {
                                    foreach (MemoryStream stream in attatchementStreams)
                                    {
                                        stream.Dispose();
                                    }
                                }

                                if (!response.IsSuccessStatusCode)
                                {
                                    string content= await response.Content.ReadAsStringAsync();
                                    System.Net.HttpStatusCode statusCode = response.StatusCode;
                                    string reason = response.ReasonPhrase;

                                    // A 404 gets an extra hint to check the account ID, since that
                                    // ID is the only customer value placed in the URL.
                                    if(statusCode ==System.Net.HttpStatusCode.NotFound) return Result.Failed($"Melding fra KS SvarUt. Feilet for kontoid: {kontoId}. Status kode: {statusCode}. Grunn: {reason} Innhold: {content}. Sjekk at det er riktig kontoid.");

                                    return Result.Failed($"Melding fra KS SvarUt. Feilet for kontoid: {kontoId}. Status kode: {statusCode}. Grunn: {reason} Innhold: {content}");
                                }

                                string sendResponseString = await response.Content.ReadAsStringAsync();
                                // Uses the same empty postcode or place test as
                                // GetSvarUtForsendelse, so the message reports when
                                // KunDigitalLevering was forced on.
                                if (adresse.Postnummer == string.Empty || adresse.Poststed == string.Empty)
                                    return Result.Success("Melding sendt til KS SvarUt.  Content: " + sendResponseString + ". Forsendelsen mangler postnummer eller poststed, og er derfor kun sendt digitalt.");

                                return Result.Success("Melding sendt til KS SvarUt.  Content: " + sendResponseString);

                            }
                            catch (OperationCanceledException ex)
                            {
                                // Cancellation is logged at debug level while other exceptions are
                                // logged as errors; both return the same failure text.
                                Log.Debug($"Ks SvarUt OperationCanceledException ", ex);

                                return Result.Failed($"Ks SvarUt prosessen feilet. Se Log for detaljer.");

                            }
                            catch (Exception ex)
                            {
                                Log.Error($"Ks SvarUt failed to run." + ex?.ToString());

                                return Result.Failed($"Ks SvarUt prosessen feilet. Se Log for detaljer.");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the metadata object that Execute serializes; the title is replaced again here
        /// from MeldingsTittel, giving the same text as the multipart field name.
        /// </summary>
        private async Task<SvarUtForsendelse> GetSvarUtForsendelse(IActionContext context, Adresse adresse, List<SvarUtDokument> svarUtDokumenter)
        {
            SvarUtForsendelse svarUtForsendelse = new SvarUtForsendelse();
            svarUtForsendelse.Tittel = await context.GetReplacedText(MeldingsTittel);
            svarUtForsendelse.Mottaker = adresse;
            svarUtForsendelse.AvgivendeSystem = "forms.example";
            svarUtForsendelse.EksternReferanse = context.CoreModel.ReferenceNumber;
            svarUtForsendelse.Dokumenter = svarUtDokumenter;
            // Always true, matching that every file part in Execute is encrypted.
            svarUtForsendelse.Kryptert = true;

            // Level 4 requires a level-4 login for the recipient and turns off print delivery.
            if (Sikkerhetsnivå == 4)
            {
                svarUtForsendelse.KrevNiva4Innlogging = true;
                svarUtForsendelse.KunDigitalLevering = true;
            }

            // GetFieldValue returns string.Empty when no visible field matches, so a missing
            // postcode or place also forces digital-only delivery.
            if (adresse.Postnummer == string.Empty || adresse.Poststed == string.Empty)
                svarUtForsendelse.KunDigitalLevering = true;

            return svarUtForsendelse;
        }

        /// <summary>
        /// Each property (Fornavn, Postnummer and so on) holds a Noark code such as AM.POSTNR, and
        /// GetFieldValue looks up the document field carrying that code.
        /// </summary>
        private async Task<Adresse> GetAdresse(IActionContext context)
        {
            Adresse adresse = new Adresse();
         
            string fornavn = GetFieldValue(context, Fornavn);
            string etternavn = GetFieldValue(context, Etternavn);
            // Last name comes first: first name "X" and last name "Y" give "Y X"; with both fields
            // missing the name is a single space.
            adresse.Navn = etternavn + " " + fornavn;
            adresse.Adresselinje1 = GetFieldValue(context, Adresselinje1);
            adresse.Postnummer = GetFieldValue(context, Postnummer);
            adresse.Poststed = GetFieldValue(context, Poststed);
            // The authenticated user's ID is preferred; the Fødselsnummer field is read only when
            // that ID is null or empty.
            adresse.DigitalId = context.CoreModel.AuthenticatedUserId;

            if (string.IsNullOrEmpty(adresse.DigitalId))
                adresse.DigitalId = GetFieldValue(context, Fødselsnummer);

            return adresse;
        }

        /// <summary>
        /// Matches on Noark4Type and on the field being visible for the current model, so a hidden
        /// field yields string.Empty as if it did not exist.
        /// </summary>
        private string GetFieldValue(IActionContext context, string noarkCode)
        {
            string result = string.Empty;
            var field = context.Document.GetField<InputField>(field => field.Noark4Type == noarkCode && field.EvaluateVisible(context.CoreModel, null, false, true));
            if (field != null)
                result = field.GetStringValue(context.CoreModel, null);

            return result;
        }

        /// <summary>
        /// The main PDF is always the first entry; attachment entries are appended after it only
        /// when SendVedlegg is Ja.
        /// </summary>
        private List<SvarUtDokument> GetSvarUtDokumenter(IActionContext context)
        {
            List<SvarUtDokument> svarUtDokumenter = new List<SvarUtDokument>();

            SvarUtDokument svarUtHovedDokument = new SvarUtDokument();
            svarUtHovedDokument.filnavn = context.CoreModel.eDocumentTemplateName + ".pdf";
            svarUtHovedDokument.mimeType = "application/pdf";
            svarUtDokumenter.Add(svarUtHovedDokument);

            IResponseItem<byte[]>[] attachments = context.GetResponseItem<AttachmentResponseItems>()?.GetData(context);
            if (attachments != null && SendVedlegg == SendAttachment.Ja)
            {
                foreach (IResponseItem<byte[]> attachment in attachments)
                {
                    if (attachment is AttachmentResponseItem ari)
                    {
                        // Name and extension are joined, so "scan" and "pdf" give "scan.pdf".
                        var filename = ari.FileName + "." + ari.FileExtension;
                        // MimeKit infers the type from the extension and falls back to
                        // application/octet-stream for unknown ones.
                        string mimeType = MimeTypes.GetMimeType(filename);
                        SvarUtDokument dokument = new SvarUtDokument();
                        dokument.filnavn = filename;
                        dokument.mimeType = mimeType;
                        // Only PDF attachments go to print: "photo.jpg" maps to image/jpeg and is
                        // marked for exclusion, while "scan.pdf" stays printable.
                        if (!mimeType.Equals("application/pdf", StringComparison.OrdinalIgnoreCase))
                        {
                            dokument.skalEkskluderesFraUtskrift = true;
                        }
                        svarUtDokumenter.Add(dokument);
                    }
                }
            }

            return svarUtDokumenter;
        }

        /// <summary>
        /// Reads the public encryption certificate from the file path in configuration with
        /// BouncyCastle's parser; returns null when the setting is blank.
        /// </summary>
        private X509Certificate GetX509Certificate()
        {
            if (!string.IsNullOrWhiteSpace(publicCryptoCertifikate))
            {
                
                X509CertificateParser certParser = new X509CertificateParser();

                // Opened read-only with shared read access, and the file is closed once the
                // certificate is parsed.
                using (FileStream fileStream = new FileStream(publicCryptoCertifikate, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    X509Certificate cer = certParser.ReadCertificate(fileStream);
                    return cer;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Replaces every "{kontoId}" in the configured template, e.g. a path segment "{kontoId}"
        /// with kontoId "abc" becomes "abc".
        /// </summary>
        private string GetSendUrl(string kontoId)
        {
            if (forsendelseRequestUrl.Contains("{kontoId}"))
                return forsendelseRequestUrl.Replace("{kontoId}", kontoId);

            return null;
        }

        /// <summary>
        /// Returns null, after logging, when the integration ID or the decoded password is blank;
        /// Execute then fails the run.
        /// </summary>
        private static Head GetHead(JObject customerProperties)
        {
            Head head = new Head();

            string integrasjonsId = customerProperties["ksSvarUt"]?["integrasjonsId"]?.ToString();
            if (integrasjonsId.IsNullOrWhiteSpace())
            {
                Log.Error("Ks SvarUt Integrasjonsid is not set in administrator.");
                return null;
            }
            head.IntegrasjonId = integrasjonsId;

            // The password is stored Base64-encoded and decoded as UTF-8; a value that is not
            // valid Base64 makes Convert throw FormatException.
            var integrasjonsPwdInBytes = Convert.FromBase64String(customerProperties["ksSvarUt"]?["integrasjonsPwd"]?.ToString());
            string integrasjonsPwd = Encoding.UTF8.GetString(integrasjonsPwdInBytes);

            if (integrasjonsPwd.IsNullOrWhiteSpace())
            {
                Log.Error("Ks SvarUt Interasjonspassord is not set in administrator.");
                return null;
            }
            head.IntegrasjonPassord = integrasjonsPwd;

            return head;
        }

        private bool HasVault(IActionContext context)
        {
            // This is a substring check on the module list, so any value containing "priroro-vault"
            // counts.
            var result = !string.IsNullOrWhiteSpace(context.InvokerConsumer.AdditionalModules) && context.InvokerConsumer.AdditionalModules.Contains("priroro-vault");
            return result;
        }

        /// <summary>
        /// Needs the audience, token endpoint and client ID from configuration; any missing value
        /// is logged and yields null, which Execute reports as a missing token.
        /// </summary>
        private async Task<eDocument.Integration.Common.Maskinporten.Client.MaskinportenToken> GetToken(X509Certificate2 klientCertificatet)
        {
            if (klientCertificatet != null)
            {

                if (string.IsNullOrWhiteSpace(audience) || string.IsNullOrWhiteSpace(tokenEndpoint))
                {
                    Log.Error("Ks SvarUt audience and/or tokenEndpoint is not set in web.config.");
                    return null;
                }

                if (string.IsNullOrWhiteSpace(client_id))
                {
                    Log.Error("Ks SvarUt Client_id is not set in web.config.");
                    return null;
                }

                // The client ID is passed as the issuer, and the client certificate is used as the
                // client credential.
                MaskinportenClientConfiguration maskinportenConfig = new MaskinportenClientConfiguration(audience,
                    tokenEndpoint,
                    client_id /*Issuer*/,
                    300,
                    klientCertificatet, "");


                MaskinportenClient maskinportenClient = new MaskinportenClient(maskinportenConfig, null);

                // The token is requested for the "ks:fiks" scope.
                const string scope = "ks:fiks";
                MaskinportenToken accessToken = await maskinportenClient.GetAccessToken(scope).ConfigureAwait(false);
                return accessToken;
            }

            return null;
        }

        /// <summary>
        /// Looks the certificate up by thumbprint in the LocalMachine personal store.
        /// </summary>
        private X509Certificate2 GetCertificate()
        {
            var certStore = new X509Store(StoreLocation.LocalMachine);
            certStore.Open(OpenFlags.ReadOnly);

            if (string.IsNullOrWhiteSpace(klientSertifikatThumbprint))
            {
                Log.Error("Ks SvarUt KlientSertifikatThumbprint is not set in web.config.");
                return null;
            }

            // validOnly is false, so expired or otherwise invalid certificates are still found.
            var collection = certStore.Certificates.Find(X509FindType.FindByThumbprint, klientSertifikatThumbprint, false);
            certStore.Close();

            // Zero or several matches both fail, so the thumbprint must identify exactly one
            // certificate.
            if (collection.Count != 1)
            {
                Log.Error("Error with Ks SvarUt certificate for Difi Kontaktregister.");
                return null;
            }

            var cert = collection[0];

            // A certificate without its private key is rejected because it serves as the client
            // credential toward Maskinporten.
            if (!cert.HasPrivateKey)
            {
                Log.Error("Ks SvarUt certificate is missing private key.");
                return null;
            }

            return collection[0];
        }

    }


    /// <summary>
    /// Carries the shipment metadata that Execute serializes; ToJson decides which properties reach
    /// the JSON.
    /// </summary>
    public class SvarUtForsendelse
    {
        public string Tittel { get; set; }

        public Adresse Mottaker { get; set; }

        public EksponertFor EksponertFor { get; set; }

        public List<SvarUtDokument> Dokumenter { get; set; }

        public string AvgivendeSystem { get; set; }

        public string Konteringskode { get; set; }

        public bool Kryptert { get; set; }

        public bool KunDigitalLevering { get; set; }

        public string EksternReferanse { get; set; }

        public bool KrevNiva4Innlogging { get; set; }

        /// <summary>
        /// Maps the properties to camelCase JSON names and turns each document with its own ToJson;
        /// Dokumenter and Mottaker must be set, as both are dereferenced.
        /// </summary>
        public JObject ToJson()
        {
            JArray svarUtDokumenter = new JArray();

            foreach (SvarUtDokument d in Dokumenter)
            {
                svarUtDokumenter.Add(d.ToJson());
            }

            JObject forsendelseJsonObject = new JObject(
                new JProperty("mottaker", Mottaker.ToJson()),
                new JProperty("avgivendeSystem", AvgivendeSystem),
                new JProperty("tittel", Tittel),
                new JProperty("kryptert", Kryptert),
                new JProperty("kunDigitalLevering", KunDigitalLevering),
                new JProperty("eksternReferanse", EksternReferanse),
                new JProperty("krevNiva4Innlogging", KrevNiva4Innlogging),
                new JProperty("dokumenter", svarUtDokumenter));

            // konteringskode is written only when it is not null, unlike the other properties,
            // which always appear.
            AddPropertyIfNotNull(forsendelseJsonObject, "konteringskode", Konteringskode);
            return forsendelseJsonObject;
        }

        private void AddPropertyIfNotNull(JObject target, string name, string value)
        {
            if (value != null) target.Add(new JProperty(name, value));
        }
    }
}
