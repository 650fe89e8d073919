/*
 * Sends a processed document's response items as attachments of a single e-mail. Init resolves the
 * to- and from-addresses, either from the To and From text with placeholders or from a chosen
 * distribution list and stored address, rejects missing or identical addresses and builds the
 * MailMessage. ProcessItem then adds each response item's bytes as an attachment, and Finish sends
 * the message through an SmtpClient. The calls must run in that order because the later two use
 * the message Init creates. The _skip flag, set by Init, turns both later steps into no-ops. Two
 * nested repositories list stored addresses and distribution lists per consumer.
 */
using eDocument.Core.Actions;
using eDocument.Server.Model;
using System;
using eDocument.Core.Dsl;

namespace eDocument.Server.BLL.Processing.Actions
{
    [Action(ActionTypeID = "80F23851-A942-4E7C-B00A-1E21E1A8899E", Caption = "Send respons som e-post", IsSendAction = true, ResponseItemTypesAreOptional = true)]
    [Dsl("mail")]
    class MailSendAction : eDocument.Core.Actions.Action<byte[]>
    {
        #region ParameterID Constants

        /// <summary>
        /// ParameterID keys passed to the ActionProperty attributes of the properties below.
        /// </summary>
        private const string PARAMETERID_MAIL_SMTPSERVER = "21F23851-A942-4E7C-B00A-1E21E1A8899E";

        private const string PARAMETERID_MAIL_FROM = "22F23851-A942-4E7C-B00A-1E21E1A8899E";

        private const string PARAMETERID_MAIL_TO = "23F23851-A942-4E7C-B00A-1E21E1A8899E";

        private const string PARAMETERID_MAIL_SUBJECT = "26F23851-A942-4E7C-B00A-1E21E1A8899E";

        private const string PARAMETERID_MAIL_PRIORITY = "27F23851-A942-4E7C-B00A-1E21E1A8899E";

        private const string PARAMETERID_MAIL_SMTPSERVER_REQUIRES_AUTHENTICATION = "29F23851-A942-4E7C-B00A-1E21E1A8899E";

        private const string PARAMETERID_MAIL_SMTPSERVER_USERNAME = "30F23851-A942-4E7C-B00A-1E21E1A8899E";

        private const string PARAMETERID_MAIL_SMTPSERVER_PASSWORD = "31F23851-A942-4E7C-B00A-1E21E1A8899E";

        private const string PARAMETERID_MAIL_ATTACHMENT_ENCODING = "32F23851-A942-4E7C-B00A-1E21E1A8899E";

        private const string PARAMETERID_MAIL_BODYENCODING = "33F23851-A942-4E7C-B00A-1E21E1A8899E";

        private const string PARAMETERID_MAIL_BODY = "34F23851-A942-4E7C-B00A-1E21E1A8899E";
        private const string PARAMETERID_MAIL_EQUALATTACHMENTFILENAME= "34F23851-A931-4E7C-B00A-1E21E1A8899E";

        #endregion

        /// <summary>
        /// Failure texts that Init returns through Result.Failed.
        /// </summary>
        public const string ERROR_TOADDRESS_NOTFOUND = "Unable to resolve to-address.";

        public const string ERROR_FROMADDRESS_NOTFOUND = "Unable to resolve from-address.";

        public const string ERROR_TOANDFROM_AREEQUAL = "To and from addresses are the same.";

        /// <summary>
        /// Created by Init or passed to the second constructor, filled with attachments by
        /// ProcessItem and sent by Finish; it is null until one of these sets it.
        /// </summary>
        private System.Net.Mail.MailMessage _mailMessage;

        /// <summary>
        /// Host handed to the SmtpClient in Finish.
        /// </summary>
        private string smtpServer;

        public System.Net.Mail.MailMessage MailMessage {
			get {
                return _mailMessage;
			}
		}

        /// <summary>
        /// Turns ToMailDistributionListID into an address string, but only when To is null.
        /// </summary>
        private readonly IMailDistributionList _mailDistributionListRepository;

        /// <summary>
        /// When true, ProcessItem names every attachment after the document's reference number
        /// instead of the item's file name.
        /// </summary>
        private bool _equalAttachmentFileName;
        private Guid _fromMailAddressID;
        private Guid _toMailDistributionListID;
        private string _subject;
        private string _body;
        private bool _isBodyHtml;
        /// <summary>
        /// Set true only by Init, when no to-address resolves and the repository reports a
        /// validation-type case; ProcessItem and Finish then return without attaching or sending.
        /// </summary>
        internal bool _skip;

        [eDocument.Core.Actions.ActionProperty(Description = "true eller false")]
        public bool IsBodyHtml {
            get { return _isBodyHtml; }
            set { _isBodyHtml = value; }
        }

        #region Action Properties
        [ActionProperty(ParameterID = PARAMETERID_MAIL_SMTPSERVER, IsRequired = true)]
        public string SmtpServer
        {
            get { return smtpServer; }
            set { smtpServer = value; }
        }

        /// <summary>
        /// Used only when From is null; the selectable values come from MailAddressRepository.
        /// </summary>
        [ActionProperty(ItemRepository = typeof(MailAddressRepository), ParameterID = PARAMETERID_MAIL_FROM)]
        public Guid FromMailAddressID
        {
            get { return _fromMailAddressID; }
            set { _fromMailAddressID = value; }
        }

        /// <summary>
        /// Used only when To is null; the selectable values come from
        /// MailDistributionListRepository.
        /// </summary>
        [ActionProperty(ItemRepository = typeof(MailDistributionListRepository), ParameterID = PARAMETERID_MAIL_TO)]
        public Guid ToMailDistributionListID
        {
            get { return _toMailDistributionListID; }
            set { _toMailDistributionListID = value; }
        }

        /// <summary>
        /// Placeholders in the subject are replaced in Init through GetReplacedText; a null subject
        /// stays null.
        /// </summary>
        [ActionProperty(ParameterID = PARAMETERID_MAIL_SUBJECT, Editor = ActionPropertyAttribute.EditorType.TextBox, IsLocalizable = true)]
        [Dsl("subject")]
        public string Subject
        {
            get { return _subject; }
            set { _subject = value; }
        }

        /// <summary>
        /// Copied onto the message in Init; unset, it keeps the enum default, MailPriority.Normal.
        /// </summary>
        [ActionProperty(ParameterID = PARAMETERID_MAIL_PRIORITY)]
        public System.Net.Mail.MailPriority Priority { get; set; }

        [ActionProperty(ParameterID = PARAMETERID_MAIL_BODY, Editor = ActionPropertyAttribute.EditorType.TextBox, IsLocalizable = true)]
        [Dsl("body")]
        public string Body
        {
            get { return _body; }
            set { _body = value; }
        }

        /// <summary>
        /// With this true, items that share an extension get the same attachment name, for example
        /// two PDFs both named 123.pdf.
        /// </summary>
        [ActionProperty(ParameterID = PARAMETERID_MAIL_EQUALATTACHMENTFILENAME)]
        public bool EqualAttachmentFileName
        {
            get { return _equalAttachmentFileName; }
            set { _equalAttachmentFileName = value; }
        }

        /// <summary>
        /// Any non-null value wins over FromMailAddressID, even an empty one; an empty value makes
        /// Init fail with the from-address error.
        /// </summary>
        [Dsl("from")]
        [ActionProperty(Description = "Du kan skrive fra-adressen direkte inn her istedenfor å gjøre et valg i FromMailAddressID. Egenskapen støtter placeholdere slik at du kan hente e-post-adresse fra skjemaet dersom du vet hva feltnavnet er. Eksempelvis {LederEpost}.")]
        public string From { get; set; }
        /// <summary>
        /// Any non-null value wins over ToMailDistributionListID; its result may hold several
        /// addresses separated by commas.
        /// </summary>
        [Dsl("to")]
        [ActionProperty(Description ="Du kan skrive til-adressen direkte inn her istedenfor å gjøre et valg i ToMailDistributionListID. Egenskapen støtter placeholdere slik at du kan hente e-post-adresse fra skjemaet dersom du vet hva feltnavnet er. Eksempelvis {LederEpost}.")]
        public string To { get; set; }
        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public MailSendAction()
        {
            _mailDistributionListRepository = new MailDistributionList();
        }
        /// <summary>
        /// Lets a caller supply the distribution list lookup and a message, but Init replaces the
        /// message whenever it gets past the address checks.
        /// </summary>
        public MailSendAction(IMailDistributionList mailDistributionListRepository, System.Net.Mail.MailMessage mailMessage)
        {
            _mailDistributionListRepository = mailDistributionListRepository;
            _mailMessage = mailMessage;
        }

        #endregion

        #region Action

        public override eDocument.Core.Actions.Result Init(eDocument.Core.Actions.IActionContext context)
        {
            #region Check TO

            // Filled by the out parameter of GetAsString; it stays false when To is used.
            bool isValidationExceptionType = false;

            string toAddress = To != null ? GetReplacedText(To,context) : this._mailDistributionListRepository.GetAsString(this._toMailDistributionListID, context.Document, context.CoreModel, out isValidationExceptionType);

            if (string.IsNullOrEmpty(toAddress))
            {
                // An empty recipient with the validation flag is treated as nothing to send: Init
                // succeeds and the later steps skip, instead of the action failing.
                if (isValidationExceptionType)
                {
                    _skip = true;
                    return eDocument.Core.Actions.Result.Ok;
                }
                    
                return eDocument.Core.Actions.Result.Failed(ERROR_TOADDRESS_NOTFOUND);
            }
            #endregion

            #region check FROM
            // GetMailAddress throws for the unsupported address IDs, and that exception leaves
            // Init uncaught.
            string fromAddress = From != null ? GetReplacedText(From, context) : GetMailAddress(this._fromMailAddressID, context);

            if (string.IsNullOrEmpty(fromAddress))
            {
                return eDocument.Core.Actions.Result.Failed(ERROR_FROMADDRESS_NOTFOUND);
            }
            #endregion

            #region IF FROM = TO
            if (string.Compare(toAddress, fromAddress) == 0)
            {
                return eDocument.Core.Actions.Result.Failed(ERROR_TOANDFROM_AREEQUAL);
            }
            #endregion
            #region Create MailMessage

            // MailMessage accepts a comma-separated to-string, so several resolved recipients
            // work, and it throws FormatException for a malformed address.
            this._mailMessage = new System.Net.Mail.MailMessage(fromAddress, toAddress);

            this._mailMessage.Subject = GetReplacedText(this._subject,context);
            this._mailMessage.Body = GetReplacedText(this._body,context);
            this._mailMessage.IsBodyHtml = this._isBodyHtml;
            this._mailMessage.Priority = this.Priority;

            #endregion

            // The reported text lists the recipients exactly as resolved, which helps trace the
            // lookup in the processing log.
            return eDocument.Core.Actions.Result.Success(string.Format("Resolved recipients: {0}", toAddress));
        }

        public override async System.Threading.Tasks.Task<eDocument.Core.Actions.Result> ProcessItem(eDocument.Core.Actions.IResponseItem<byte[]> responseItem, eDocument.Core.Actions.IActionContext context)
        {
            // Skipped runs attach nothing, since there is no message to attach to.
            if (_skip) return Result.Ok;

            // The decorator supplies the FileName, FileExtension and MimeType used to name and
            // type the attachment.
            var responseItemDecorator = new eDocument.Server.BLL.Processing.ResponseItems.MailSendableResponseItemDecorator(responseItem);

            // The whole item is held in memory, and the stream must stay open until Finish sends
            // the message.
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(responseItem.GetData(context));

            string attachmentFileName;

            // For example, reference number 123 gives "123.pdf", and otherwise FileName "report"
            // gives "report.pdf" for a pdf extension.
            if (_equalAttachmentFileName)
            {
                attachmentFileName = context.CoreModel.ReferenceNumber + "." + responseItemDecorator.FileExtension;
            }
            else
            {
                attachmentFileName = responseItemDecorator.FileName + "." + responseItemDecorator.FileExtension;
            }
            System.Net.Mail.Attachment mailAttachment = new System.Net.Mail.Attachment(memoryStream, attachmentFileName, responseItemDecorator.MimeType);
            // Base64 keeps binary data such as PDFs intact in transit.
            mailAttachment.TransferEncoding = System.Net.Mime.TransferEncoding.Base64;
            mailAttachment.Name = attachmentFileName;

            this._mailMessage.Attachments.Add(mailAttachment);

            // The logged name is always built from FileName, even when EqualAttachmentFileName
            // chose the reference number.
            return eDocument.Core.Actions.Result.Success(string.Format("Added attachment '{0}.{1}' with mime '{2}'", responseItemDecorator.FileName, responseItemDecorator.FileExtension, responseItemDecorator.MimeType));
        }

        /// <summary>
        /// Sending is synchronous, and any exception is turned into a Failed result instead of
        /// propagating.
        /// </summary>
        public override eDocument.Core.Actions.Result Finish(eDocument.Core.Actions.IActionContext context)
        {
            if (_skip) return Result.SuccessFormat("Skipped because user didn't specify receipt address.");
            try {
                // Only the host is given, so the port and credentials come from the SmtpClient
                // defaults.
                var emailClient = new System.Net.Mail.SmtpClient(this.smtpServer);
                emailClient.Send(this._mailMessage);
                return eDocument.Core.Actions.Result.Success("Sent mail.");
            } catch (Exception ex) {
                // Collects the distinct inner-exception messages so the failure text shows the
                // root cause.
                System.Text.StringBuilder sbInnerExceptionMessages = new System.Text.StringBuilder();
                GetInnerExceptionMessage(ex, sbInnerExceptionMessages);
                if (sbInnerExceptionMessages.Length == 0) {
                    sbInnerExceptionMessages.Append("No inner exception message.");
                } else {
                    sbInnerExceptionMessages.Insert(0, "Inner exception messages: ");
                }
                // Messages are joined without separators: an outer "Failure sending mail." with
                // inner "Unable to connect" gives "...SendMail(): Failure sending mail.Inner
                // exception messages: Unable to connect".
                return eDocument.Core.Actions.Result.Failed("Failed during MailSendAction.SendMail(): " + ex.Message + sbInnerExceptionMessages);
            }
        }

        /// <summary>
        /// Walks the InnerException chain recursively, appending each message unless the collected
        /// text already contains it as a substring, so repeated messages appear once.
        /// </summary>
        private void GetInnerExceptionMessage(Exception ex, System.Text.StringBuilder sbInnerExceptionMessages) {
            if (ex.InnerException != null) {
                if (sbInnerExceptionMessages.ToString().IndexOf(ex.InnerException.Message) == -1) {
                    sbInnerExceptionMessages.Append(ex.InnerException.Message);
                }
                GetInnerExceptionMessage(ex.InnerException, sbInnerExceptionMessages);
            }
        }
        #endregion

        #region Public Action Methods
        /// <summary>
        /// Three special IDs are handled apart: two throw, and the mailbox-receivers ID joins the
        /// values of matching form fields. Any other ID is looked up as a stored address.
        /// </summary>
        public virtual string GetMailAddress(Guid mailAddressID, eDocument.Core.Actions.IActionContext context)
        {
            string email = string.Empty;

            if (mailAddressID == Common.Constants.MAILADDRESS_UMSUSER)
            {
                throw new Exception("Not supported: UmsUser as e-mail recipient.");
            }

            if (mailAddressID == Common.Constants.MAILADDRESS_EDOCUMENTEMAILBOXRECEIVERS)
            {
                var fields = eDocument.DOM.FieldSearcher.GetFieldsWithEmailRecipient(context.Document, context.CoreModel, 1);
                if (fields != null && fields.Length > 0)
                {
                    // The capacity is only an initial size, and the builder grows as needed.
                    System.Text.StringBuilder outEmail = new System.Text.StringBuilder(fields.Length*2);
                    for (int i = 0; i < fields.Length; i++)
                    {
                        if(fields[i]!=null && fields[i].Value!=null)
                        {
                            outEmail.Append(fields[i].Value);
                            outEmail.Append(",");
                        }
                    }
                    
                    // remove the last , if there is any
                    if (outEmail.Length != 0) { outEmail.Remove(outEmail.Length - 1, 1); email = outEmail.ToString(); }
                }
            }
            else if (mailAddressID == Common.Constants.MAILADDRESS_UMSUSEROREDOCUMENTEMAILBOXRECEIVERS)
            {
                throw new Exception("Not supported: UmsUser _or_ emailbox reciviers as e-mail recipient.");
            }
            else
            {
               MailAddress mailAddress = new MailAddress();

               // Returns the Address of the stored record with this ID.
               email = mailAddress.GetByMailAddressID(mailAddressID).Address;
            }
            
            return email;
        }

        /// <summary>
        /// Runs three passes in a fixed order: general replacement, then form field values, then
        /// FlowObjectMeta placeholders. Each pass works on the output of the one before, and null
        /// or empty text is returned unchanged.
        /// </summary>
        public virtual string GetReplacedText(string text, eDocument.Core.Actions.IActionContext context)
        {
            if (string.IsNullOrEmpty(text)) return text;

			string result = new eDocument.Core.Actions.ActionTextReplacer().Replace(text, context);
			
            result = new eDocument.Core.Actions.ActionTextReplacer().ReplaceWithFieldValues(result, context, false);
            
            result = GetTextWithReplacedFlowObjectMetaValue(result, context);

            return result;
        }

        /// <summary>
        /// Replaces "{FlowObjectMeta.Name}" with the meta value of that name on the flow object of
        /// the current document instance. For example, "Case {FlowObjectMeta.CaseNo}" with CaseNo =
        /// 42 gives "Case 42". Unmatched placeholders stay as written, and the flow object and its
        /// meta are loaded again for each matching placeholder.
        /// </summary>
        static string GetTextWithReplacedFlowObjectMetaValue(string text, eDocument.Core.Actions.IActionContext context)
        {
            for (int iIndex = text.IndexOf("{"); iIndex != -1; iIndex = text.IndexOf("{", iIndex + 1))
            {
                // The closing brace is searched from the opening one. For "{a{FlowObjectMeta.X}"
                // the first content "a{FlowObjectMeta" does not match, and the next "{" is then
                // handled on its own.
                int iEndIndex = text.IndexOf("}", iIndex);
                if (iEndIndex != -1)
                {
                    string content = text.Substring(iIndex + 1, iEndIndex - iIndex - 1);
                    string[] contentResult = content.Split('.');
                    // Only exactly two dot-separated parts qualify, so "{FlowObjectMeta.A.B}" is
                    // left alone.
                    if (contentResult.Length ==2)
                    {
                        if (contentResult[0] == "FlowObjectMeta")
                        {
                            string metaName = contentResult[1];
                            
                            Guid edocumentInstanceID = context.CoreModel.eDocumentInstanceID;
                            BLL.Flow.FlowObject bll = new BLL.Flow.FlowObject();
                            Model.FlowObject flowObject = bll.GetByEdocumentInstanceID(edocumentInstanceID);

                            DAL.Flow.FlowObjectMeta dal = new DAL.Flow.FlowObjectMeta();
                            eDocumentDataSet dataSet = dal.GetByFlowObjectID(flowObject.FlowObjectID);

                            for (int i = 0; i < dataSet.FlowObjectMeta.Count; i++)
                            {
                                if (dataSet.FlowObjectMeta[i].Name == metaName)
                                {
                                    // Replace changes every occurrence of the placeholder at once,
                                    // so if several meta rows share the name, the first row's
                                    // value is the one that ends up in the text.
                                    text = text.Replace("{" + content + "}", dataSet.FlowObjectMeta[i].Value);
                                }
                            }
                        }
                    }
                }
            }
            return text;
        }
		#endregion

		#region Support Classes
        /// <summary>
        /// Lists the consumer's stored addresses as ID and name pairs for choosing
        /// FromMailAddressID. ClearItems runs first so repeated calls do not pile up items.
        /// </summary>
        internal class MailAddressRepository : eDocument.Core.Actions.ActionPropertyItemRepository
        {
            public override eDocument.Core.Actions.ActionPropertyItem[] GetItems(Guid consumerId)
            {
                eDocumentDataSet ds = new MailAddress().GetByConsumerID(consumerId);
                base.ClearItems();
                foreach (eDocumentDataSet.MailAddressRow item in ds.MailAddress)
                {
                    base.AddItem(item.MailAddressID.ToString(), item.Name);
                }

                return base.GetItems();
            }

        }

        /// <summary>
        /// Lists the consumer's distribution lists as ID and name pairs for choosing
        /// ToMailDistributionListID, also clearing earlier items first.
        /// </summary>
        internal class MailDistributionListRepository : eDocument.Core.Actions.ActionPropertyItemRepository
        {
            public override eDocument.Core.Actions.ActionPropertyItem[] GetItems(Guid consumerId)
            {
                eDocumentDataSet ds = new MailDistributionList().GetByConsumerID(consumerId);

                base.ClearItems();
                foreach (eDocumentDataSet.MailDistributionListRow item in ds.MailDistributionList)
                {
                    base.AddItem(item.MailDistributionListID.ToString(), item.Name);
                }

                return base.GetItems();
            }
        }
        #endregion
    }
}
