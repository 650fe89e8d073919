/*
 * Uploads each form response item as a file to the archive service through _service, then, once
 * all items are processed, resolves a sender contact, finds or creates a case and registers one
 * document that references every uploaded file. InitAsync must run first because it creates the
 * service (when none was injected), the _uploadedFiles list and the _log buffer that the later
 * calls depend on. ProcessItemAsync runs per item, uploads the bytes and appends a File entry
 * carrying the returned reference. ExecuteAsync then tries contact sources in a fixed order, picks
 * the case number from stored action state, a new case or the configured CaseNumber, and calls
 * CreateDocument with the collected files. Most configuration properties are template strings that
 * are expanded through context.GetReplacedText just before they go into a request.
 */
using eDocument.Controls;
using eDocument.Core;
using eDocument.Core.Actions;
using eDocument.Public360;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Result = eDocument.Core.Actions.Result;

namespace eDocument.Integration.P360
{
    /// <summary>
    /// ActionTypeID points at the constant below, so the identifier is kept in one place. The
    /// generic argument byte[] means each response item hands its raw bytes to ProcessItemAsync for
    /// upload.
    /// </summary>
    [Action(Caption = "Send til P360", IsSendAction = true, ActionTypeID = P360Action.ActionTypeId)]
    [LicenseRequired("p360")]    
    
    public class P360Action : VapourAction<byte[]>, IAttachmentFileNamePattern
    {
        /// <summary>
        /// Public so that the attribute above and other code can refer to this action type by a
        /// fixed identifier.
        /// </summary>
        public const string ActionTypeId = "926D75A8-EA0D-4643-A594-E9159FA76A6B";
        /// <summary>
        /// Placeholder swapped for the item's file name in GetFilename before the context expands
        /// its own tags, e.g. "{refid}_{File.Name}.{File.Extension}" with name "cv" and extension
        /// "pdf" becomes "{refid}_cv.pdf" first.
        /// </summary>
        private const string ReplaceFilename = "{File.Name}";
        /// <summary>
        /// Placeholder swapped for the item's file extension in GetFilename, in the same pass as
        /// ReplaceFilename.
        /// </summary>
        private const string ReplaceFileextension = "{File.Extension}";

        /// <summary>
        /// Either injected through the constructor or built lazily in InitAsync from Url and
        /// AuthKey; every request in this class goes through it.
        /// </summary>
        private ISifService _service;
        /// <summary>
        /// Filled by ProcessItemAsync, one entry per successfully uploaded item, and passed whole
        /// to CreateDocumentRequest in CreateDocument. InitAsync replaces it with an empty list, so
        /// uploads from an earlier run are dropped.
        /// </summary>
        private IList<File> _uploadedFiles;
        /// <summary>
        /// Collects progress messages during ExecuteAsync and its helpers; its full text becomes
        /// the message of the final Result.
        /// </summary>
        private StringBuilder _log;
        /// <summary>
        /// With an injected service InitAsync keeps it and ignores Url and AuthKey.
        /// </summary>
        public P360Action(ISifService sifService)
        {
            _service = sifService;
        }

        /// <summary>
        /// Leaves _service null, so InitAsync must build a SifService from Url and AuthKey before
        /// any call is made.
        /// </summary>
        public P360Action()
        {
        }

        /// <summary>
        /// Only read by InitAsync when no service was injected; it is also echoed in the InitAsync
        /// success message.
        /// </summary>
        [ActionProperty(IsRequired = false, Caption = "URL til SIF-tjenesten")]
        public string Url
        {
            get; set;
        }

        [ActionProperty(IsRequired = false, Caption = "Autorisasjonsnøkkel", Editor = ActionPropertyAttribute.EditorType.Password)]
        public string AuthKey
        {
            get; set;
        }

        /// <summary>
        /// When non-blank and no case number is stored in the action state, its expanded value is
        /// used as the target case and no new case is created.
        /// </summary>
        [ActionProperty(IsRequired = false, Caption = "Eksisterende saks-ID")]
        public string CaseNumber
        {
            get; set;
        }

        [ActionProperty(IsRequired = true, Caption = "Sakstittel", DefaultValue = "{form}")]
        public string CaseTitle
        {
            get; set;
        }

        [ActionProperty(IsRequired = false, Caption = "Sakstittel unntatt offentlighet")]
        public string CaseTitleUnofficial
        {
            get; set;
        }

        [ActionProperty(IsRequired = true, Caption = "Saksstatus", DefaultValue = "B")]
        public string CaseStatus
        {
            get; set;
        }

        [ActionProperty(IsRequired = true, Caption = "Sakstype", DefaultValue = "recno:2")]
        public string CaseType
        {
            get; set;
        }

        [ActionProperty(Caption = "Journalenhet")]
        public string CaseJournalUnit
        {
            get; set;
        }

        [ActionProperty(Caption = "Delarkiv")]
        public string CaseSubArchive
        {
            get; set;
        }

        /// <summary>
        /// First of three archive code groups; CreateCase sends a group only when its ArchiveCode
        /// is non-blank, and groups 1 and 2 are sent only together with this first group.
        /// </summary>
        [ActionProperty(Caption = "Arkivkoder - Indeks", Description = "Løpenummer, starter på 1, økes med 1 for hver arkivkode.")]
        public string CaseArchiveCodesSort
        {
            get; set;
        }

        [ActionProperty(Caption = "Arkivkoder - Arkivtype")]
        public string CaseArchiveCodesArchiveType
        {
            get; set;
        }

        [ActionProperty(Caption = "Arkivkoder - Er manuel tekst", Description = "true eller false")]
        public string CaseArchiveCodesIsManualText
        {
            get; set;
        }

        [ActionProperty(Caption = "Arkivkoder - Arkivkode")]
        public string CaseArchiveCodesArchiveCode
        {
            get; set;
        }

        [ActionProperty(Caption = "Arkivkoder 1 - Indeks")]
        public string CaseArchiveCodesSort1
        {
            get; set;
        }

        [ActionProperty(Caption = "Arkivkoder 1 - Arkivtype")]
        public string CaseArchiveCodesArchiveType1
        {
            get; set;
        }

        [ActionProperty(Caption = "Arkivkoder 1 - Er manuel tekst")]
        public string CaseArchiveCodesIsManualText1
        {
            get; set;
        }

        [ActionProperty(Caption = "Arkivkoder 1 - Arkivkode")]
        public string CaseArchiveCodesArchiveCode1
        {
            get; set;
        }

        [ActionProperty(Caption = "Arkivkoder 2 - Indeks")]
        public string CaseArchiveCodesSort2
        {
            get; set;
        }

        [ActionProperty(Caption = "Arkivkoder 2 - Arkivtype")]
        public string CaseArchiveCodesArchiveType2
        {
            get; set;
        }

        [ActionProperty(Caption = "Arkivkoder 2 - Er manuel tekst")]
        public string CaseArchiveCodesIsManualText2
        {
            get; set;
        }

        [ActionProperty(Caption = "Arkivkoder 2 - Arkivkode")]
        public string CaseArchiveCodesArchiveCode2
        {
            get; set;
        }

        [ActionProperty(Caption = "Nøkkelord")]
        public string CaseKeywords
        {
            get; set;
        }

        [ActionProperty(Caption = "Sak tilgangskode")]
        public string CaseAccessCode
        {
            get; set;
        }

        [ActionProperty(Caption = "Sak Paragraf", Description = "Recno støttes ikke, bruk selve paragrafteksten.")]
        public string CaseParagraph
        {
            get; set;
        }

        [ActionProperty(Caption = "Sak tilgangsgruppe")]
        public string CaseAccessGroup
        {
            get; set;
        }
        public string CaseUnregisteredContacts
        {
            get; set;
        }
        [ActionProperty(Caption = "Ansvarlig person ID")]
        public string CaseResponsiblePersonUserId
        {
            get; set;
        }

        [ActionProperty(Caption = "Ansvarlig person e-post")]
        public string CaseResponsiblePersonEmail
        {
            get; set;
        }

        /// <summary>
        /// Also serves as the fallback for the document's responsible enterprise when
        /// DocumentResponsibleEnterpriseRecno expands to blank.
        /// </summary>
        [ActionProperty(Caption = "Ansvarlig enhet", Description = "Kun tallverdi på recno, altså ikke recno: først")]
        public string CaseResponsibleEnterpriseRecno
        {
            get; set;
        }

        /// <summary>
        /// Template-expanded for registered enterprise and person contacts, but copied unexpanded
        /// onto an unregistered contact in CreateCase.
        /// </summary>
        [ActionProperty(Caption = "Sak avsender Rolle", Description = "Avsenders rolle på saken. Sjekk kodetabell 'Kontakt-Sak rolle' i Public 360.")]
		public string CaseRole
		{
			get; set;
		}

        /// <summary>
        /// Passed to the request as written, without template expansion, for every contact kind.
        /// </summary>
        [ActionProperty(Caption = "Sak avsender skjerming", Description = "true, false eller ikke verdi.")]
        public string CaseIsUnofficial
        {
            get; set;
        }

        [ActionProperty(Caption = "Sak - ScrapCode", Description = "Can be code value or recno. E.g. ScrapCode = B.")]
        public string CaseScrapCode
        {
            get; set;
        }

        [ActionProperty(Caption = "Sak - Project", Description = "Project number of the project this case should be connected to.")]
        public string CaseProject
        {
            get; set;
        }

        [ActionProperty(IsRequired = true, Caption = "Dokumenttittel", DefaultValue = "{form}")]
        public string DocumentTitle
        {
            get; set;
        }

        [ActionProperty(IsRequired = false, Caption = "Dokumenttittel unntatt offentlighet")]
        public string DocumentTitleUnofficial
        {
            get; set;
        }

        [ActionProperty(IsRequired = false, Caption = "Dokument archive")]
        public string DocumentArchive
        {
            get; set;
        }

        [ActionProperty(IsRequired = true, Caption = "Dokument kategori.")]
        public string DocumentCategory
        {
            get; set;
        }

        [ActionProperty(IsRequired = true, Caption = "Dokument status")]
        public string DocumentStatus
        {
            get; set;
        }

        /// <summary>
        /// Falls back to CaseResponsiblePersonUserId in CreateDocument when this expands to blank.
        /// </summary>
        [ActionProperty(Caption = "Dokument ansvarlig person ID")]
        public string DocumentResponsiblePersonUserId
        {
            get; set;
        }

        [ActionProperty(Caption = "Dokument tilgangskode")]
        public string DocumentAccessCode
        {
            get; set;
        }

        [ActionProperty(Caption = "Dokument Paragraf", Description = "Må ha verdi dersom Dokument tilgangskode har verdi. Recno støttes ikke, bruk selve paragrafteksten.")]
        public string DocumentParagraph
        {
            get; set;
        }

        [ActionProperty(Caption = "Dokument tilgangsgruppe")]
        public string DocumentAccessGroup
        {
            get; set;
        }

        /// <summary>
        /// Used as the contact role on the document; expanded for registered contacts, copied
        /// unexpanded for an unregistered one.
        /// </summary>
        [ActionProperty(Caption = "Dokument avsender rolle", Description = "Avsenders rolle på dokumentet. Sjekk kodetabell i Public 360.", IsRequired = true)]
		public string DocumentRole
		{
			get; set;
		}

        [ActionProperty(Caption = "Dokument avsender skjerming", Description = "true, false eller ikke verdi.")]
        public string DocumentIsUnofficial
        {
            get; set;
        }

        /// <summary>
        /// When this expands to blank, CreateDocument uses the expanded
        /// CaseResponsibleEnterpriseRecno instead.
        /// </summary>
        [ActionProperty(IsRequired = false, Caption = "Dokument ansvarlig enhet", Description = "Kun tallverdi på recno, altså ikke recno: først")]
		public string DocumentResponsibleEnterpriseRecno
		{
			get; set;
		}

        /// <summary>
        /// ExecuteAsync compares the raw value with the exact string "true", so only that spelling
        /// skips case lookup and creation; CreateDocument also forwards its expanded value when it
        /// is non-blank.
        /// </summary>
        [ActionProperty(Caption = "Uregistrert dokument", Description = "Oppretter et dokument uten sakstilknytning (true, false eller ikke verdi).")]
        public string UnregisteredDocument
        {
            get; set;
        }

        [ActionProperty(Caption = "Uregistrert dokument ToOrigin", Description = "Ref. kodetabell ToOrigin i Public 360.")]
        public string DocumentToOrigin
        {
            get; set;
        }

        /// <summary>
        /// When non-blank, CreateCase adds an ExternalId built from the instance RefId and the
        /// current time, tagged with this type.
        /// </summary>
        [ActionProperty(IsRequired = false, Caption = "Ekstern ID Type", DefaultValue = "priroro")]
        public string ExternalIdType
        {
            get; set;
        }

        /// <summary>
        /// Used for items that are not attachments; a null or empty value falls back to
        /// "{eDocumentInstance.ReferenceNumber}.{File.Extension}" in GetFilename.
        /// </summary>
        [ActionProperty(Caption = "Hoveddokumentets filnavn", Description = "Mønster for hoveddokumentets filnavn", DefaultValue = "{refid}.{File.Extension}")]
        public string FilenamePattern
        {
            get; set;
        }

        /// <summary>
        /// Used for every item that is an IAttachmentResponseItem; its ParameterID is the private
        /// constant declared at the end of the class.
        /// </summary>
        [ActionProperty(Caption = "Vedleggenes filnavn", ParameterID = PARAMETERID_ATTACHMENTFILENAMEPATTERN, IsRequired = true, Description = "Mønster for vedleggenes filnavn", DefaultValue = "{refid}_{File.Name}.{File.Extension}")]
        public string AttachmentFilenamePattern
        {
            get; set;
        }
        /// <summary>
        /// Copied unchanged into the Status of every File recorded by ProcessItemAsync.
        /// </summary>
        [ActionProperty(Caption = "Fil - status", Description = "Kodetabell: ToFileStatus. (B, F, A, V)")]
        public string FileStatus
        {
            get; set;
        }
                 

        /// <summary>
        /// Must run before ProcessItemAsync and ExecuteAsync because it creates the state they use.
        /// It sends nothing to the service, so the success message only echoes the configured Url
        /// and does not prove that a connection works.
        /// </summary>
        public override Task<Result> InitAsync(IActionContext context)
        {
            if (_service == null)
                _service = new SifService(Url, AuthKey);

            // A fresh list per run, so ExecuteAsync only sees files uploaded after this call.
            _uploadedFiles = new List<File>();

            _log = new StringBuilder();

            return Task.FromResult(Result.Success("Koblet til '" + Url + "'"));
        }

        /// <summary>
        /// Handles one response item: reads its bytes, builds the file name, uploads the bytes and
        /// records the returned reference for the later CreateDocument call. Any exception is
        /// turned into a failed Result, and the failing item is then not added to _uploadedFiles.
        /// </summary>
        public override async Task<Result> ProcessItemAsync(IResponseItem<byte[]> responseItem, IActionContext context)
        {
            try
            {
                byte[] data = responseItem.GetData(context);

                // Resolved before the upload because the service needs the final name and
                // extension in the request.
                var nameExtResult = await GetFilename(responseItem, context);

                // Only the returned FileReference is kept; the bytes are not stored in this class,
                // so CreateDocument attaches content purely by reference.
                UploadFileResponse uploadResult = await _service.UploadFile(new UploadFileRequest(data, nameExtResult.Name, nameExtResult.Extension));

                File uploadedFile = new File
                {
                    Title = nameExtResult.Name,
                    Format = nameExtResult.Extension,
                    UploadedFileReference = uploadResult.FileReference,
                    Status = this.FileStatus
                };
                // Chosen by runtime type name: any item whose type name contains "PdfResponseItem"
                // gets "H", every other item, including attachments, gets "V".
                if (responseItem.GetType().Name.Contains("PdfResponseItem"))
                {
                    uploadedFile.RelationType = "H";
                }
                else
                {
                    uploadedFile.RelationType = "V";
                }

                // Only reached after a successful upload, so the list holds references the service
                // has already accepted.
                _uploadedFiles.Add(uploadedFile);
                Result result = Result.Success("UploadFile(" + nameExtResult.Name + ", " + nameExtResult.Extension + ") = FileReference: '" + uploadResult.FileReference + "'");

                return result;
            }
            catch (Exception ex)
            {
                // string.Format renders InnerException through its ToString, so a null inner
                // exception yields an empty detail text rather than an error.
                Result result = Result.Failed("En feil oppsto i prosessen. Det kan skyldes timeout fra Public360 eller feil med parameterne. Forslag til feilsøk: Sjekk parameterne på prosessen/systemet. Sjekk at xml ikke er satt på prosessen. Sjekk om det er store/mange vedlegg i søknaden, evt. begrense vedleggs-størrelse i skjemaet. Feilmelding: '" + ex.Message + "' " + string.Format("Detaljert feilmelding: '{0}' ", ex.InnerException));
                return result;
            }
        }

        /// <summary>
        /// Carries GetFilename's result: Name is the fully expanded title (including any extension
        /// the pattern adds) and Extension is the item's raw extension.
        /// </summary>
        public class NameAndExtension
        {
            public string Name;
            public string Extension;
        }

        /// <summary>
        /// Picks the pattern by item kind, substitutes the two file placeholders, then lets the
        /// context expand the remaining tags. Example: attachment "cv"/"pdf" with the default
        /// attachment pattern gives "{refid}_cv.pdf" before expansion and keeps Extension "pdf".
        /// </summary>
        private async Task<NameAndExtension> GetFilename(IResponseItem responseItem, IActionContext context)
        {
            // The as-cast yields null for ordinary items, which sends them down the
            // FilenamePattern branch.
            IAttachmentResponseItem attachment = responseItem as IAttachmentResponseItem;

            var result = new NameAndExtension();

            string template;
            string filename;

            if (attachment != null)
            {
                template = AttachmentFilenamePattern;
                filename = attachment.FileName;
                result.Extension = attachment.FileExtension;
            }
            else
            {
                // Equivalent to an IsNullOrEmpty test, so a pattern of only spaces is kept and
                // used as is.
                if (FilenamePattern != null && FilenamePattern != "")
                    template = FilenamePattern;
                else
                    template = "{eDocumentInstance.ReferenceNumber}.{File.Extension}";

                // The decorator supplies FileName and FileExtension for items that do not expose
                // them as attachments do.
                PersistableResponseItemDecorator itemDecorator = new PersistableResponseItemDecorator(responseItem);

                filename = itemDecorator.FileName;
                result.Extension = itemDecorator.FileExtension;
            }

            // Substitution happens before GetReplacedText, so any tag-like text inside the file
            // name itself also goes through the context's expansion.
            string name = template.Replace(ReplaceFilename, filename);
            name = name.Replace(ReplaceFileextension, result.Extension);
            
            result.Name = await context.GetReplacedText(name); ;

            return result;
        }
        /// <summary>
        /// Runs after all items are processed. It resolves one sender contact, obtains the case
        /// number, creates a single document for all uploaded files and returns the collected log
        /// as a successful Result. Exceptions from the service calls are not caught here and
        /// propagate to the caller.
        /// </summary>
        public override async Task<Result> ExecuteAsync(IActionContext context)
        {
            // Gates each later lookup so the first source that yields a recno wins; at most one of
            // the two recno variables is ever set.
            bool contactIsCreated = false;
            string enterPriseRecno = null;
            string privatePersonRecno = null;

            // Try Recno Enterprise
            var getEnterpirsesResponse = await GetEnterprises(context);
            if (getEnterpirsesResponse != null && getEnterpirsesResponse.Successful && getEnterpirsesResponse.Enterprises != null && getEnterpirsesResponse.Enterprises.Count > 0)
            {
                contactIsCreated = true;                
                // When several enterprises match, the first returned one is used.
                enterPriseRecno = getEnterpirsesResponse.Enterprises.First().Recno;
            }

            if (!contactIsCreated)
            {
                // Try sync Enterprise
                var enterpriseResponse = await SynchronizeEnterprise(context);
                // A successful sync only counts when it also returned a non-empty Recno.
                if (enterpriseResponse != null && enterpriseResponse.Successful)
                {
                    if (!string.IsNullOrEmpty(enterpriseResponse.Recno))
                    {
                        contactIsCreated = true;
                        enterPriseRecno = enterpriseResponse.Recno;
                    }
                }
            }

            if (!contactIsCreated)
            {
                // Try GetPrivatePersons                
                var getPrivatePersonsResponse = await GetPrivatePersons(context);
                if (getPrivatePersonsResponse != null && getPrivatePersonsResponse.Successful && getPrivatePersonsResponse.PrivatePersons != null && getPrivatePersonsResponse.PrivatePersons.Count > 0)
                {
                    contactIsCreated = true;
                    privatePersonRecno = getPrivatePersonsResponse.PrivatePersons.First().Recno;
                }
            }

            if (!contactIsCreated)
            {
                // Try SynchronizePrivatePerson
                var synchronizePrivatePersonResponse = await SynchronizePrivatePerson(context);
                if (synchronizePrivatePersonResponse != null && synchronizePrivatePersonResponse.Successful)
                {
                    if (!string.IsNullOrEmpty(synchronizePrivatePersonResponse.Recno))
                    {
                        contactIsCreated = true;
                        privatePersonRecno = synchronizePrivatePersonResponse.Recno;
                    }
                }
            }

            // Built only when all four registered-contact attempts failed; it can still be null
            // when no name could be found, and then the case and document carry no contact.
            UnregisteredCaseContact unregisteredCaseContact = null;
            if (!contactIsCreated)
            {
                // Try unregistered
                unregisteredCaseContact = CreateUnregisteredCaseContact(context);
            }

            string caseNumber = "";
            // The action state persists across runs, so a stored "caseNumber" lets a rerun add to
            // the same case instead of creating another.
            JObject state = context.GetActionState();
            // The null-conditional covers a missing key; an empty stored string also counts as not
            // created.
            bool caseAlreadyCreated = !string.IsNullOrEmpty(state["caseNumber"]?.Value<string>());

            if (UnregisteredDocument != "true")
            {
                // A stored case number takes precedence over a configured CaseNumber.
                if (caseAlreadyCreated)
                {
                    caseNumber = state["caseNumber"].Value<string>();
                    _log.AppendLine($"Using previously created case caseNumber='{caseNumber}'.");
                }
                else if (string.IsNullOrWhiteSpace(CaseNumber))
                {
                    // The contact arguments follow the same precedence that CreateCase applies:
                    // enterprise recno, then person recno, then the unregistered contact.
                    CreateCaseResponse caseResponse = await CreateCase(context, privatePersonRecno, unregisteredCaseContact, enterPriseRecno);
                    caseNumber = caseResponse.CaseNumber;
                    _log.AppendLine($"Created case recNo='{caseResponse.Recno}', caseNumber='{caseResponse.CaseNumber}'.");

                    // Store caseNumber for other processes.
                    state["caseNumber"] = caseNumber;
                }
                else
                {
                    // Replace all tags with case values.
                    caseNumber = await context.GetReplacedText(CaseNumber);
                }
            }
            else
            {
                // caseNumber stays "", and that empty value is passed to CreateDocument and
                // written to ExternalReferenceId below.
                _log.AppendLine("Unregistered document, case not created.");
            }

            // With no uploaded files no document is created, but a case may already have been
            // created above.
            bool hasUploadedFiles = _uploadedFiles != null && _uploadedFiles.Count() != 0;
            if (hasUploadedFiles)
            {
                var documentResponse = await CreateDocument(caseNumber, context, privatePersonRecno, unregisteredCaseContact, enterPriseRecno);

                // Titles are the expanded file names, e.g. two uploads give "ref.pdf, ref_cv.pdf".
                string files = string.Join(", ", _uploadedFiles.Select(f => f.Title).ToArray());

                _log.AppendLine("Created document='" + documentResponse.Recno + " with files " + files + "'");
            }
            else
                _log.AppendLine("_uploadedFiles.Length == 0, NOT creating document.");

            // Written even when caseNumber is empty, so an unregistered document leaves an empty
            // external reference.
            if (context.Instance != null)
                context.Instance.ExternalReferenceId = caseNumber;

            return new Result(true, _log.ToString());
        }

        /// <summary>
        /// Builds a contact from visible form fields identified by their Noark4Type codes. It
        /// returns null when no full name can be assembled, because the name is the one value the
        /// contact cannot do without.
        /// </summary>
        private UnregisteredCaseContact CreateUnregisteredCaseContact(IActionContext context)
        {
            InputField orgNr = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.ORGNR" && field.EvaluateVisible(context.CoreModel));
            InputField ssno = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.FNR" && field.EvaluateVisible(context.CoreModel)); // SSN

            // The org number is preferred; the ID number is used only when the org number is
            // missing or empty.
            string referencenumber = orgNr?.GetStringValue(context.CoreModel);
            if (string.IsNullOrEmpty(referencenumber))
                referencenumber = ssno?.GetStringValue(context.CoreModel);

            // FULLNAME IS MANDATORY (P360)
            string fullname = String.Empty;

            // The same name field doubles as the enterprise name in SynchronizeEnterprise.
            InputField contactPersonFullName = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.NAVN" && field.EvaluateVisible(context.CoreModel));

            if (contactPersonFullName != null)
            {
                // Multiple-choice controls give their presentation text, while other controls give
                // their stored value.
                if (contactPersonFullName is MultipleChoiceControl)
                    fullname = contactPersonFullName.GetPresentationStringValue(context.CoreModel);
                else
                    fullname = contactPersonFullName.GetStringValue(context.CoreModel);
            }
            // First fallback: the person's own first and last name fields.
            if(string.IsNullOrEmpty(fullname))
            {
                var firstname = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.FORNAVN" && field.EvaluateVisible(context.CoreModel));
                var lastname = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.ETTERNAVN" && field.EvaluateVisible(context.CoreModel));
                fullname = this.getFullNameFromNameFields(context, firstname, lastname);
            }
            // Second fallback: the contact person's first and last name fields.
            if (string.IsNullOrEmpty(fullname))
            {
                var firstname = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.KONTAKT.FORNAVN" && field.EvaluateVisible(context.CoreModel));
                var lastname = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.KONTAKT.ETTERNAVN" && field.EvaluateVisible(context.CoreModel));
                fullname = this.getFullNameFromNameFields(context, firstname, lastname);
            }
            if(string.IsNullOrEmpty(fullname))
            {
                return null;
            }

            InputField email = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.EPOSTADR" && field.EvaluateVisible(context.CoreModel));
            InputField phone = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.TELEFON" && field.EvaluateVisible(context.CoreModel));
            InputField mobile = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.MOBIL" && field.EvaluateVisible(context.CoreModel));
            InputField address = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.ADRESSE" && field.EvaluateVisible(context.CoreModel));
            InputField postnr = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.POSTNR" && field.EvaluateVisible(context.CoreModel));
            InputField poststed = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.POSTSTED" && field.EvaluateVisible(context.CoreModel));
            InputField country = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.LAND" && field.EvaluateVisible(context.CoreModel));

            // Country defaults to "NOR" only when no visible country field exists; a present but
            // empty field yields its empty value.
            var contact = new UnregisteredCaseContact
            {
                ContactName = fullname,
                ReferenceNumber = referencenumber,
                Address = address?.GetStringValue(context.CoreModel),
                Country = country == null ? "NOR" : country.GetStringValue(context.CoreModel),
                ZipCode = postnr?.GetStringValue(context.CoreModel),
                ZipPlace = poststed?.GetStringValue(context.CoreModel),
                Email = email?.GetStringValue(context.CoreModel),
                Mobilephone = mobile?.GetStringValue(context.CoreModel),
                Phone = phone?.GetStringValue(context.CoreModel),
            };

            return contact;
        }

        /// <summary>
        /// Joins whichever name parts exist with one space: "X" and "Y" give "X Y", only "Y" gives
        /// "Y", neither field gives "". A present but empty last name after a first name leaves a
        /// trailing space, e.g. "X ".
        /// </summary>
        private string getFullNameFromNameFields(IActionContext context, InputField firstname, InputField lastname)
        {
            string fullname = "";
            if (firstname != null)
                fullname = firstname.GetStringValue(context.CoreModel);
            if (lastname != null)
            {
                if(String.IsNullOrEmpty(fullname))
                    fullname = lastname.GetStringValue(context.CoreModel);
                else
                    fullname = fullname + " " + lastname.GetStringValue(context.CoreModel);
            }

            return fullname;
        }

        /// <summary>
        /// Looks up existing private persons by the visible ID number field; null means no lookup
        /// was made.
        /// </summary>
        private async Task<GetPrivatePersonsResponse> GetPrivatePersons(IActionContext context)
        {
            InputField ssno = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.FNR" && field.EvaluateVisible(context.CoreModel));
            if (ssno == null || ssno.IsEmpty(context.CoreModel))
                return null;

            var getPrivatePersonsRequest = new GetPrivatePersonsRequest
            {
                PersonalIdNumber = ssno.GetStringValue(context.CoreModel)
            };
            var response = await _service.GetPrivatePersons(getPrivatePersonsRequest);
            return response;
        }

        /// <summary>
        /// Creates or updates a private person from the form, but only when an ID number and both a
        /// first and a last name are present; each skip is logged and returns null.
        /// </summary>
        private async Task<SynchronizePrivatePersonResponse> SynchronizePrivatePerson(IActionContext context)
        {
            InputField ssno = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.FNR" && field.EvaluateVisible(context.CoreModel));

            var ssnoIsSet = ssno != null && !ssno.IsEmpty(context.CoreModel);
            if (!ssnoIsSet)
            {
                // Append adds no line break, so this message runs straight into the next log
                // entry.
                _log.Append("Skipped SynchronizePrivatePerson: ssno not present.");
                return null;
            }

            var firstname = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.FORNAVN" && field.EvaluateVisible(context.CoreModel));
            var lastname = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.ETTERNAVN" && field.EvaluateVisible(context.CoreModel));
            string firstNameString = firstname?.GetStringValue(context.CoreModel);
            string lastNameString = lastname?.GetStringValue(context.CoreModel);

            // Falls back to the contact person's names only when both primary values are empty;
            // with one primary name set and the other empty, no fallback happens and the check
            // below skips the sync.
            if (string.IsNullOrEmpty(firstNameString) && string.IsNullOrEmpty(lastNameString))
            {
                firstname = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.KONTAKT.FORNAVN" && field.EvaluateVisible(context.CoreModel));
                lastname = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.KONTAKT.ETTERNAVN" && field.EvaluateVisible(context.CoreModel));
                firstNameString = firstname?.GetStringValue(context.CoreModel);
                lastNameString = lastname?.GetStringValue(context.CoreModel);
            }

            // Whitespace-only names pass the empty check above but fail here, so "  " as a first
            // name skips the sync without trying the contact fields.
            var firstNameIsSet = !string.IsNullOrWhiteSpace(firstNameString);
            var lastNameIsSet = !string.IsNullOrWhiteSpace(lastNameString);
            if (!firstNameIsSet || !lastNameIsSet)
            {
                _log.Append("Skipped SynchronizePrivatePerson: firstname and/or lastname not present.");
                return null;
            }

            InputField email = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.EPOSTADR" && field.EvaluateVisible(context.CoreModel));
            InputField phonenumber = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.TELEFON" && field.EvaluateVisible(context.CoreModel));
            InputField mobilephone = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.MOBIL" && field.EvaluateVisible(context.CoreModel));
            InputField address = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.ADRESSE" && field.EvaluateVisible(context.CoreModel));
            InputField zip = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.POSTNR" && field.EvaluateVisible(context.CoreModel));
            InputField city = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.POSTSTED" && field.EvaluateVisible(context.CoreModel));
            InputField country = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.LAND" && field.EvaluateVisible(context.CoreModel));

            // Country gets the same "NOR" default as the unregistered contact when no country
            // field is visible.
            var privateAddress = new Address
            {
                StreetAddress = address?.GetStringValue(context.CoreModel),
                ZipCode = zip?.GetStringValue(context.CoreModel),
                ZipPlace = city?.GetStringValue(context.CoreModel),
                Country = country == null ? "NOR" : country.GetStringValue(context.CoreModel),
            };

            var syncPrivatePersonRequest = new SynchronizePrivatePersonRequest
            {
                PersonalIdNumber = ssno.GetStringValue(context.CoreModel),
                FirstName = firstNameString,
                LastName = lastNameString,
                Email = email?.GetStringValue(context.CoreModel),
                PhoneNumber = phonenumber?.GetStringValue(context.CoreModel),
                MobilePhone = mobilephone?.GetStringValue(context.CoreModel),
                PrivateAddress = privateAddress
            };


            var response = await _service.SynchronizePrivatePerson(syncPrivatePersonRequest);
            return response;
        }

        /// <summary>
        /// Looks up existing enterprises by the visible org number field; null means no lookup was
        /// made.
        /// </summary>
        private async Task<GetEnterprisesResponse> GetEnterprises(IActionContext context)
        {
            InputField orgNr = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.ORGNR" && field.EvaluateVisible(context.CoreModel));
            if (orgNr == null || orgNr.IsEmpty(context.CoreModel))
                return null;

            var getEnterprisesRequest = new GetEnterprisesRequest
            {
                EnterpriseNumber = orgNr.GetStringValue(context.CoreModel)
            };

            // ConfigureAwait(false) lets the continuation run without the captured context, so
            // code after this await cannot rely on that context.
            var response = await _service.GetEnterprises(getEnterprisesRequest).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Creates or updates an enterprise from the form, requiring both an org number and a
        /// non-blank name from the name field; unlike the private person sync, its skips are not
        /// logged.
        /// </summary>
        private async Task<SynchronizeEnterpriseResponse> SynchronizeEnterprise(IActionContext context)
        {
            InputField orgNr = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.ORGNR" && field.EvaluateVisible(context.CoreModel));

            bool orgNrIsSet = orgNr != null && !orgNr.IsEmpty(context.CoreModel);
            if (!orgNrIsSet)
                return null;

            var orgName = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.NAVN" && field.EvaluateVisible(context.CoreModel));

            string orgNameString = orgName?.GetStringValue(context.CoreModel);
            if (string.IsNullOrWhiteSpace(orgNameString))
                return null;

            InputField email = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.EPOSTADR" && field.EvaluateVisible(context.CoreModel));
            InputField phonenumber = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.TELEFON" && field.EvaluateVisible(context.CoreModel));
            InputField address = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.ADRESSE" && field.EvaluateVisible(context.CoreModel));
            InputField zip = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.POSTNR" && field.EvaluateVisible(context.CoreModel));
            InputField city = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.POSTSTED" && field.EvaluateVisible(context.CoreModel));
            InputField country = context.Document.GetField<InputField>(field => field.Noark4Type == "AM.LAND" && field.EvaluateVisible(context.CoreModel));

            var postAddress = new Address
            {
                StreetAddress = address?.GetStringValue(context.CoreModel),
                ZipCode = zip?.GetStringValue(context.CoreModel),
                ZipPlace = city?.GetStringValue(context.CoreModel),
                Country = country == null ? "NOR" : country.GetStringValue(context.CoreModel),
            };

            var syncEnterpriseRequest = new SynchronizeEnterpriseRequest
            {
                EnterpriseNumber = orgNr.GetStringValue(context.CoreModel),
                Name = orgNameString,
                Email = email?.GetStringValue(context.CoreModel),
                PhoneNumber = phonenumber?.GetStringValue(context.CoreModel),
                PostAddress = postAddress
            };
            var response = await _service.SynchronizeEnterprise(syncEnterpriseRequest).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Builds and sends one document request holding every uploaded file, attached to
        /// caseNumber and to at most one contact. Optional fields are only set when configured, so
        /// unset ones keep the request's defaults.
        /// </summary>
        private async Task<DocumentOperationResponse> CreateDocument(string caseNumber, IActionContext context, string privatePersonRecno, UnregisteredCaseContact unregisteredCaseContact, string enterpriseRecno)
        {
            // Title, category and status are always expanded and sent, matching their required
            // configuration properties.
            string title = await context.GetReplacedText(DocumentTitle);
            string category = await context.GetReplacedText(DocumentCategory);
            string status = await context.GetReplacedText(DocumentStatus);

            string responsibleEnterpriseRecno = await context.GetReplacedText(DocumentResponsibleEnterpriseRecno);
            if (String.IsNullOrWhiteSpace(responsibleEnterpriseRecno))
                responsibleEnterpriseRecno = await context.GetReplacedText(CaseResponsibleEnterpriseRecno);

            string responsiblePersonUserId = await context.GetReplacedText(DocumentResponsiblePersonUserId);
            if (String.IsNullOrWhiteSpace(responsiblePersonUserId))
                responsiblePersonUserId = await context.GetReplacedText(CaseResponsiblePersonUserId);

            // The whole _uploadedFiles list is handed over, so the document gets every file
            // uploaded since InitAsync.
            CreateDocumentRequest createDocumentRequest = new CreateDocumentRequest(title, category, status, caseNumber, responsibleEnterpriseRecno, responsiblePersonUserId, _uploadedFiles);

            if (!string.IsNullOrWhiteSpace(DocumentArchive))
                createDocumentRequest.Archive = await context.GetReplacedText(DocumentArchive);
            if (!string.IsNullOrWhiteSpace(DocumentTitleUnofficial))
                createDocumentRequest.UnofficialTitle = await context.GetReplacedText(DocumentTitleUnofficial);
            if (!string.IsNullOrWhiteSpace(DocumentAccessCode))
                createDocumentRequest.AccessCode = await context.GetReplacedText(DocumentAccessCode);
            if (!string.IsNullOrWhiteSpace(DocumentParagraph))
                createDocumentRequest.Paragraph = await context.GetReplacedText(DocumentParagraph);
            if (!string.IsNullOrWhiteSpace(DocumentAccessGroup))
                createDocumentRequest.AccessGroup = await context.GetReplacedText(DocumentAccessGroup);
            // Forwarded as its expanded text, separate from the literal "true" check that
            // ExecuteAsync uses to skip the case.
            if (!string.IsNullOrWhiteSpace(UnregisteredDocument))
                createDocumentRequest.UnregisteredDocument = await context.GetReplacedText(UnregisteredDocument);
            if (!string.IsNullOrWhiteSpace(DocumentToOrigin))
                createDocumentRequest.DocumentToOrigin = await context.GetReplacedText(DocumentToOrigin);

            // The sender reference always comes from the core model's reference number, not from
            // configuration.
            createDocumentRequest.SendersReference = context.CoreModel.ReferenceNumber;

            if (!string.IsNullOrWhiteSpace(enterpriseRecno))
            {
                // An enterprise recno is sent in the form "recno: 123".
                createDocumentRequest.Contacts = new CaseContact
                {
                    ReferenceNumber = $"recno: {enterpriseRecno}",
                    Role = await context.GetReplacedText(DocumentRole),
                    IsUnofficial = DocumentIsUnofficial
                };
            }
            else if (!string.IsNullOrWhiteSpace(privatePersonRecno))
            {
                // A private person recno is sent in the form "recno: 456".
                createDocumentRequest.Contacts = new CaseContact
                {
                    ReferenceNumber = $"recno: {privatePersonRecno}",
                    Role = await context.GetReplacedText(DocumentRole),
                    IsUnofficial = DocumentIsUnofficial
                };
            }
            else if (unregisteredCaseContact != null)
            {
                // Overwrites the role set earlier by CreateCase on the same shared instance;
                // CreateCase has already sent its request by this point in ExecuteAsync, so the
                // case is unaffected.
                unregisteredCaseContact.Role = DocumentRole;
                unregisteredCaseContact.IsUnofficial = DocumentIsUnofficial;

                createDocumentRequest.UnregisteredContacts = new List<UnregisteredCaseContact>();
                createDocumentRequest.UnregisteredContacts.Add(unregisteredCaseContact);
            }

            DocumentOperationResponse documentResult = await _service.CreateDocument(createDocumentRequest);
            return documentResult;
        }

        /// <summary>
        /// Builds and sends the case request. Every case field is template-expanded; contacts
        /// follow the enterprise, person, unregistered precedence; and archive codes and keywords
        /// are added as described below.
        /// </summary>
        private async Task<CreateCaseResponse> CreateCase(IActionContext context, string privatePersonRecno, UnregisteredCaseContact unregisteredCaseContact, string enterpriseRecno)
        {
            var request = new CreateCaseRequest
            {
                Title = await context.GetReplacedText(CaseTitle),
                Status = await context.GetReplacedText(CaseStatus),
                Type = await context.GetReplacedText(CaseType),
                JournalUnit = await context.GetReplacedText(CaseJournalUnit),
                SubArchive = await context.GetReplacedText(CaseSubArchive),
                AccessCode = await context.GetReplacedText(CaseAccessCode),
                Paragraph = await context.GetReplacedText(CaseParagraph),
                AccessGroup = await context.GetReplacedText(CaseAccessGroup),
                ResponsiblePersonUserId = await context.GetReplacedText(CaseResponsiblePersonUserId),
                ResponsiblePersonEmail = await context.GetReplacedText(CaseResponsiblePersonEmail),
                ResponsibleEnterpriseRecno = await context.GetReplacedText(CaseResponsibleEnterpriseRecno),
                ScrapCode = await context.GetReplacedText(CaseScrapCode),               
                Project = await context.GetReplacedText(CaseProject)
            };

			if (!string.IsNullOrWhiteSpace(enterpriseRecno))
			{
				request.Contacts = new CaseContact
				{
					ReferenceNumber = $"recno: {enterpriseRecno}",
                    Role = await context.GetReplacedText(CaseRole),
                    IsUnofficial = CaseIsUnofficial
				};
			}
			else if (!string.IsNullOrWhiteSpace(privatePersonRecno))
			{
				// In the case request the private person recno takes the form "recno:456", with no
				// space after the colon.
				request.Contacts = new CaseContact
				{                                                        
                    ReferenceNumber = $"recno:{privatePersonRecno}",
                    Role = await context.GetReplacedText(CaseRole),
                    IsUnofficial = CaseIsUnofficial
				};
			}
			else if (unregisteredCaseContact != null)
			{
                // Role and flag are copied unexpanded onto the shared contact, which
                // CreateDocument later overwrites with its own values.
                unregisteredCaseContact.Role = CaseRole;
                unregisteredCaseContact.IsUnofficial = CaseIsUnofficial;

                request.UnregisteredContacts = new List<UnregisteredCaseContact>();
				request.UnregisteredContacts.Add(unregisteredCaseContact);
			}            
            if(!string.IsNullOrWhiteSpace(CaseTitleUnofficial))
            {
                request.UnofficialTitle = await context.GetReplacedText(CaseTitleUnofficial);
            }
            if(!string.IsNullOrWhiteSpace(ExternalIdType))
            {
                // Format "s" gives local time as yyyy-MM-ddTHH:mm:ss, so each case gets an
                // ExternalId like "<RefId>-yyyy-MM-ddTHH:mm:ss".
                request.ExternalId = (context.Instance.RefId + "-" + DateTime.Now.ToString("s"));
                request.ExternalIdType = ExternalIdType;
            }


            // All three groups are expanded up front, but only those picked by the conditions
            // below go into the request.
            var archiveCodes = new ClassCode
            {
                Sort = await context.GetReplacedText(CaseArchiveCodesSort),
                ArchiveType = await context.GetReplacedText(CaseArchiveCodesArchiveType),
                IsManualText = await context.GetReplacedText(CaseArchiveCodesIsManualText),
                ArchiveCode = await context.GetReplacedText(CaseArchiveCodesArchiveCode),
            };
            var archiveCodes1 = new ClassCode
            {
                Sort = await context.GetReplacedText(CaseArchiveCodesSort1),
                ArchiveType = await context.GetReplacedText(CaseArchiveCodesArchiveType1),
                IsManualText = await context.GetReplacedText(CaseArchiveCodesIsManualText1),
                ArchiveCode = await context.GetReplacedText(CaseArchiveCodesArchiveCode1),
            };
            var archiveCodes2 = new ClassCode
            {
                Sort = await context.GetReplacedText(CaseArchiveCodesSort2),
                ArchiveType = await context.GetReplacedText(CaseArchiveCodesArchiveType2),
                IsManualText = await context.GetReplacedText(CaseArchiveCodesIsManualText2),
                ArchiveCode = await context.GetReplacedText(CaseArchiveCodesArchiveCode2),
            };
            // The four conditions are mutually exclusive, and all of them require the first
            // group's code, so with that code blank no ArchiveCodes are sent even when groups 1 or
            // 2 are filled. The tests use the raw properties, not the expanded values.
            if (!string.IsNullOrWhiteSpace(CaseArchiveCodesArchiveCode) && string.IsNullOrWhiteSpace(CaseArchiveCodesArchiveCode1) && string.IsNullOrWhiteSpace(CaseArchiveCodesArchiveCode2))
            {
                request.ArchiveCodes = new[] { archiveCodes };
            }
            if (!string.IsNullOrWhiteSpace(CaseArchiveCodesArchiveCode) && !string.IsNullOrWhiteSpace(CaseArchiveCodesArchiveCode1) && string.IsNullOrWhiteSpace(CaseArchiveCodesArchiveCode2))
            {
                request.ArchiveCodes = new[] { archiveCodes, archiveCodes1 };
            }
            // Group 2 can follow group 0 directly, so the array can skip group 1; e.g. codes set
            // in groups 0 and 2 give a two-element array.
            if (!string.IsNullOrWhiteSpace(CaseArchiveCodesArchiveCode) && string.IsNullOrWhiteSpace(CaseArchiveCodesArchiveCode1) && !string.IsNullOrWhiteSpace(CaseArchiveCodesArchiveCode2))
            {
                request.ArchiveCodes = new[] { archiveCodes, archiveCodes2 };
            }
            if (!string.IsNullOrWhiteSpace(CaseArchiveCodesArchiveCode) && !string.IsNullOrWhiteSpace(CaseArchiveCodesArchiveCode1) && !string.IsNullOrWhiteSpace(CaseArchiveCodesArchiveCode2))
            {
                request.ArchiveCodes = new[] { archiveCodes, archiveCodes1, archiveCodes2 };
            }                        

            if (!string.IsNullOrWhiteSpace(CaseKeywords))
            {
                // Split on commas without trimming, so "a, b" yields "a" and " b"; an empty part
                // between two commas is kept as an empty keyword.
                var keywordsString = (await context.GetReplacedText(CaseKeywords)).Split(',');
                var keywordsList = new List<string>();
                foreach (var keyword in keywordsString)
                {
                    keywordsList.Add(keyword);
                }
                request.Keywords = keywordsList;                
            }
            var response = await _service.CreateCase(request);
            return response;
        }

        /// <summary>
        /// Json.NET serializes the public properties, so configuration round-trips while private
        /// fields such as _service, _uploadedFiles and _log are left out.
        /// </summary>
        public override JObject JsonSerialize()
        {
            return JObject.FromObject(this);
        }

        public override void JsonDeserialize(JObject json)
        {
            // PopulateObject writes onto this existing instance, so properties absent from the
            // JSON keep their current values.
            Newtonsoft.Json.JsonConvert.PopulateObject(json.ToString(), this);            
        }

        /// <summary>
        /// Referenced by the ActionProperty attribute on AttachmentFilenamePattern.
        /// </summary>
        private const string PARAMETERID_ATTACHMENTFILENAMEPATTERN = "58B35F46-C0F7-4B51-A6F3-E58281A1DD7B";
    }
}
