/*
 * Sends form responses as e-mail, either over SMTP with MailKit or through Microsoft Graph.
 * InitAsync first resolves recipients, sender and server settings into the action's properties. It
 * draws on a mail receipt in the context, a distribution list, recipient fields in the document,
 * the invoking consumer's JSON properties and app settings. ProcessItemAsync turns each response
 * item it receives into a MIME attachment kept in a list on the instance, and ExecuteAsync then
 * sends one message carrying all of them. Subject and body get placeholder replacement and a
 * culture selector that keeps one language block out of elements named by culture codes, and a
 * _skip flag set during init turns both later steps into no-ops.
 */
namespace eDocument.Integration.Mail
{
   #region using

   using System;
   using System.IO;
   using System.Text;
   using System.Threading;
   using System.Threading.Tasks;
   using System.Configuration;
   using System.Globalization;
   using System.Xml;
   using System.Text.RegularExpressions;
   using System.Linq;
   using System.Collections.Generic;
   using MailKit.Net.Smtp;
   using MimeKit;
   using Model;
   using Core;
   using Core.Actions;
   using Core.Dsl;
   using Core.Model;
   using global::Common.Logging;
   using Microsoft.Identity.Client;
   using Microsoft.Graph;
   using Newtonsoft.Json.Linq;
   using System.Net.Http.Headers;
   using eDocument.DOM;

   #endregion

   /// <summary>
   /// Registered as a send action whose response items are optional, so ExecuteAsync may run with
   /// an empty attachment list and then sends only the text body.
   /// </summary>
   [Action(ActionTypeID = Constants.ACTIONTYPEID_MAILSEND, IsSendAction = true, Caption = "Send e-post", ResponseItemTypesAreOptional = true)]
   [Dsl("mail")]
   public class MailSendAction : VapourAction<byte[]>, IJsonSerializableAction
   {
      /// <summary>
      /// ParameterID values that bind the properties below to action parameters through their
      /// ActionProperty attributes.
      /// </summary>
      const string PARAMETERID_MAIL_SMTPSERVER = "21F23851-A942-4E7C-B00A-1E21E1A8899E";
      const string PARAMETERID_MAIL_TO = "23F23851-A942-4E7C-B00A-1E21E1A8899E";
      const string PARAMETERID_MAIL_SUBJECT = "26F23851-A942-4E7C-B00A-1E21E1A8899E";
      const string PARAMETERID_MAIL_PRIORITY = "27F23851-A942-4E7C-B00A-1E21E1A8899E";
      const string PARAMETERID_MAIL_BODY = "34F23851-A942-4E7C-B00A-1E21E1A8899E";
      const string PARAMETERID_MAIL_EQUALATTACHMENTFILENAME = "34F23851-A931-4E7C-B00A-1E21E1A8899E";
      /// <summary>
      /// ClassicInit returns these as failed results when To or From is still empty after every
      /// fallback has been tried.
      /// </summary>
      public const string ERROR_TOADDRESS_NOTFOUND = "Unable to resolve to-address.";
      public const string ERROR_FROMADDRESS_NOTFOUND = "Unable to resolve from-address.";

      /// <summary>
      /// Graph credentials come from the consumer JSON's graphEmail section during init, or from
      /// app settings in SendMailWithGraph. Being private, they are left out of JsonSerialize,
      /// which uses default Json.NET settings and so writes only public members.
      /// </summary>
      string graphClientId { get; set; }
      string graphClientSecret { get; set; }
      string graphTenantId { get; set; }

      public MailSendAction()
      {

      }

      /// <summary>
      /// Overwritten from the consumer's smtp JSON by the receipt path, and only its length appears
      /// in ExecuteAsync's error text.
      /// </summary>
      [ActionProperty(IsHidden = true, Caption = "SMTP-server passord")]
      public string Password { get; set; }

      [ActionProperty(IsHidden = true, Caption = "SMTP-server brukernavn")]
      public string Username { get; set; }

      string smtpServer;
      bool _equalAttachmentFileName;
      Guid _toMailDistributionListID;
      string _subject;
      string _body;
      bool _isBodyHtml;
      /// <summary>
      /// Set only by ClassicInit when a receipt is set up but no address was found;
      /// ProcessItemAsync and ExecuteAsync then return success without doing any work.
      /// </summary>
      internal bool _skip = false;
      /// <summary>
      /// Chooses the Graph branch in ExecuteAsync over SMTP. Both init paths read graphEmail
      /// settings only when the consumer JSON also has an smtp section.
      /// </summary>
      public bool UseGraphEmail { get; set; } = false;

      #region Properties

      [Dsl("from")]
      [ActionProperty(Description = "Du kan skrive fra-adressen direkte inn her istedenfor å gjøre et valg i FromMailAddressID. Egenskapen støtter placeholdere slik at du kan hente e-post-adresse fra skjemaet dersom du vet hva feltnavnet er. Eksempelvis {LederEpost}.")]
      public string From { get; set; }

      /// <summary>
      /// String containing one or more valid mail addresses. This is optional and will
      /// be superceeded by the ToMailDistributionListID if specified.
      /// </summary>
      [Dsl("to")]
      [ActionProperty(Description = "Flere adresser skilles med semikolon (;). Placeholdere støttes, slik at du kan hente e-post-adresse fra skjemaet dersom du vet hva feltnavnet er. Eksempelvis {LederEpost}. Hvis ingen verdi settes vil e-post sendes til e-post-adressen i felt i skjema merket med Kvitteringsmottak = true, hvis det finnes.")]
      public string To { get; set; }

      /// <summary>
      /// Picks an html or plain TextPart for SMTP and BodyType.Html or Text for Graph.
      /// </summary>
      [ActionProperty(Description = "true eller false")]
      public bool IsBodyHtml
      {
         get { return _isBodyHtml; }
         set { _isBodyHtml = value; }
      }

      [ActionProperty(ParameterID = PARAMETERID_MAIL_SMTPSERVER, IsHidden = true)]
      public string SmtpServer
      {
         get { return smtpServer; }
         set { smtpServer = value; }
      }

      /// <summary>
      /// Choices come from MailDistributionListRepository; a non-empty id makes ClassicInit replace
      /// To with the list's addresses.
      /// </summary>
      [ActionProperty(ItemRepository = typeof(MailDistributionListRepository), ParameterID = PARAMETERID_MAIL_TO)]
      public Guid ToMailDistributionListID
      {
         get { return _toMailDistributionListID; }
         set { _toMailDistributionListID = value; }
      }

      [ActionProperty(ParameterID = PARAMETERID_MAIL_SUBJECT, Editor = ActionPropertyAttribute.EditorType.Comment, IsLocalizable = true)]
      [Dsl("subject")]
      public string Subject
      {
         get { return _subject; }
         set { _subject = value; }
      }

      [ActionProperty(ParameterID = PARAMETERID_MAIL_BODY, Editor = ActionPropertyAttribute.EditorType.Comment, IsLocalizable = true)]
      [Dsl("body")]
      public string Body
      {
         get { return _body; }
         set { _body = value; }
      }

      [ActionProperty(ParameterID = PARAMETERID_MAIL_PRIORITY)]
      public MimeKit.MessagePriority Priority { get; set; }

      [ActionProperty(ParameterID = PARAMETERID_MAIL_EQUALATTACHMENTFILENAME)]
      public bool EqualAttachmentFileName
      {
         get { return _equalAttachmentFileName; }
         set { _equalAttachmentFileName = value; }

      }
      #endregion

      #region Static

      /// <summary>
      /// Used by SendMailWithGraph and SelectCulture to record errors before they rethrow or fall
      /// back.
      /// </summary>
      private static readonly ILog Log = LogManager.GetLogger(typeof(MailSendAction).FullName);

      /// <summary>
      /// Supplies the distribution lists of one consumer as id/name pairs for the
      /// ToMailDistributionListID editor.
      /// </summary>
      internal class MailDistributionListRepository : ActionPropertyItemRepository
      {
         private readonly IDbFactory _dbFactory;

         public MailDistributionListRepository(IDbFactory dbFactory)
         {
            _dbFactory = dbFactory;
         }
         #region Overrides of ActionPropertyItemRepository

         /// <summary>
         /// Clears earlier items before adding, so repeated calls do not pile up duplicates. The
         /// query is enumerated inside the using block, while its context is still open, and is
         /// read without change tracking because it is only listed.
         /// </summary>
         public override ActionPropertyItem[] GetItems(Guid consumerId, IResolver resolver)
         {
            using (var db = _dbFactory.CreateDbContext())
            {
               var mailDistributionLists = db.MailDistributionLists.AsNoTracking().Where(x => x.CustomerId == consumerId);

               ClearItems();
               foreach (var mailDistributionList in mailDistributionLists)
                  AddItem(mailDistributionList.MailDistributionListID.ToString(), mailDistributionList.Name);

               return GetItems();
            }
         }
         #endregion
      }
      #endregion

      /// <summary>
      /// Zero means unset: ClassicInit fills it from JSON only while it is 0, and ExecuteAsync uses
      /// 25 if it is still 0.
      /// </summary>
      [ActionProperty]
      public int Port { get; set; }
      /// <summary>
      /// Null or false connects without encryption, and true asks for StartTls.
      /// </summary>
      public bool? EnableSsl { get; set; }
      /// <summary>
      /// Holds attachments on this instance across ProcessItemAsync calls until ExecuteAsync adds
      /// them all to one message.
      /// </summary>
      private List<MimePart> _attachments = new List<MimePart>();
       

      /// <summary>
      /// Takes the receipt path only when a receipt is both configured and present in the context.
      /// Otherwise ClassicInit runs, and it also handles a configured receipt whose address cannot
      /// be found.
      /// </summary>
      public override Task<Result> InitAsync(IActionContext context)
      {
         if (IsMailReceiptSetup && context.MailReceipt != null)
            return Task.FromResult(LoadMailReceiptIntoProperties(context));

         return Task.FromResult(ClassicInit(context));
      }
      /// <summary>
      /// Unlike ClassicInit, copies SMTP host, username, password and port from the consumer JSON
      /// even when they already have values. Body, subject and HTML flag are taken from the receipt
      /// itself.
      /// </summary>
      public Result LoadMailReceiptIntoProperties(IActionContext context)
      {
         var mailreceipt = context.MailReceipt;
         if (mailreceipt == null)
            return Result.Failed("No MailReceipt in context");

         // Forced off so each attachment keeps its own file name instead of the reference number.
         EqualAttachmentFileName = false;

         // For receipts to consumers with the "priroro-vault" module, To is not filled from the form
         // and keeps its current value.
         var isVaultConsumer = !string.IsNullOrWhiteSpace(context.InvokerConsumer.AdditionalModules) && context.InvokerConsumer.AdditionalModules.Contains("priroro-vault");
         // A plain receipt goes to the document's recipient fields. Vault consumers keep their
         // current To, while other receipts use the receipt's ToAddress with placeholders
         // replaced.
         if (mailreceipt.IsReceipt)
         {
            if (!isVaultConsumer)
            {
               var emailRecipientFields = FieldSearcher.GetFieldsWithEmailRecipient(context.Document, context.CoreModel);
               string addresses = CreateMailAddressString(emailRecipientFields);
               To = addresses;
            }
         }
         else
         {
            To = mailreceipt.ToAddress;
            To = GetReplacedText(To, context);
         }
         // A single separator is needed by SetTo, which splits only on commas; for example
         // "a@x;b@y" becomes "a@x,b@y".
         if (!string.IsNullOrWhiteSpace(To))
            To = To.Replace(";", ",");

         if (!string.IsNullOrWhiteSpace(context.InvokerConsumer.JsonProperties))
         {
            // JObject.Parse throws on malformed JSON, and nothing here catches it, so the
            // exception leaves InitAsync.
            JObject json = JObject.Parse(context.InvokerConsumer.JsonProperties);

            if (json["smtp"] != null)
            {
               SmtpServer = json["smtp"]?["host"]?.ToString();
               Username = json["smtp"]?["username"]?.ToString();
               Password = json["smtp"]?["password"]?.ToString();

               // Convert.ToInt32 and Convert.ToBoolean throw on values that are not numeric or not
               // "true"/"false".
               if (json["smtp"]?["port"] != null)
                  Port = System.Convert.ToInt32(json["smtp"]?["port"]?.ToString());

               if (json["smtp"]?["enableSsl"] != null)
                  EnableSsl = System.Convert.ToBoolean(json["smtp"]?["enableSsl"]?.ToString());

               if (json["graphEmail"]?["graphEnabled"] != null)
               {
                  bool result;
                  // TryParse leaves the result false for an unparsable value, so such a value
                  // turns Graph sending off.
                  bool.TryParse(json["graphEmail"]["graphEnabled"].ToString(), out result);
                  UseGraphEmail = result;
               }
               if (json["graphEmail"]?["clientId"] != null)
                  graphClientId = json["graphEmail"]?["clientId"]?.ToString();

               if (json["graphEmail"]?["clientSecret"] != null)
               {
                  // The secret is stored Base64-encoded and decoded as UTF-8 text; invalid Base64
                  // throws FormatException.
                  var clientSecret = Convert.FromBase64String(json["graphEmail"]?["clientSecret"]?.ToString());
                  graphClientSecret = Encoding.UTF8.GetString(clientSecret);
               }
               if (json["graphEmail"]?["tenantId"] != null)
               {
                  graphTenantId = json["graphEmail"]?["tenantId"]?.ToString();
               }

               // smtp.from fills From only when nothing set it earlier.
               if (string.IsNullOrWhiteSpace(From))
                  From = json["smtp"]?["from"]?.ToString();
            }
         }
         // Customer-sent receipts keep From and fall back to the consumer's address, failing if
         // both are blank. Other receipts always take the receipt's FromAddress, replacing any
         // JSON or property value.
         if (mailreceipt.IsFromCustomer)
         {
            if (string.IsNullOrWhiteSpace(From))
               From = context.InvokerConsumer.EmailAddress;

            if (string.IsNullOrWhiteSpace(From))
               return Result.Failed("Can not send mail, from address is not set.");
         }
         else
         {
            From = mailreceipt.FromAddress;
            From = GetReplacedText(From, context);
         }

         // Outside the cloud the host can come from app settings; Graph sending needs no host, so
         // the check below applies only to SMTP.
         if (!context.IsCloud && string.IsNullOrWhiteSpace(SmtpServer))
         {
            SmtpServer = ConfigurationManager.AppSettings[Constants.CONFIG_SMTPHOST];
         }

         if (string.IsNullOrWhiteSpace(SmtpServer) && !UseGraphEmail)
            return Result.Failed("Mangler verdi for utgående e-postserver. Dette kan settes under 'Innstillinger og opsjoner'.");

         // Placeholders in the body and subject are not replaced here; ExecuteAsync does that just
         // before sending.
         IsBodyHtml = mailreceipt.IsHtml;
         Body = context.MailReceipt.Body;
         Subject = context.MailReceipt.Subject;

         return Result.Success("Resolved recipients: " + To);
      }

      public bool IsMailReceiptSetup { get; set; }

      /// <summary>
      /// Fills To in order of precedence: the To property with placeholders replaced, then the
      /// distribution list if set, then e-mail recipient fields in the document. From, server and
      /// Graph settings are resolved only after a recipient is found.
      /// </summary>
      private Result ClassicInit(IActionContext context)
      {
         if (!string.IsNullOrWhiteSpace(To))
            To = GetReplacedText(To, context);

         // Recipients specified? Overrides To property.
         if (ToMailDistributionListID != Guid.Empty)
         {
            IMailDistributionListService mailDistributionListService = context.Resolve<IMailDistributionListService>();
            bool found;
            // The found flag is not used; an empty result simply falls through to the
            // document-field lookup below.
            To = mailDistributionListService.GetAsString(ToMailDistributionListID, context.Document, context.CoreModel, out found);
         }

         // no recipients from list or To. Find email field in document.
         if (string.IsNullOrEmpty(To))
         {
            var emailRecipientFields = FieldSearcher.GetFieldsWithEmailRecipient(context.Document, context.CoreModel);
            string addresses = CreateMailAddressString(emailRecipientFields);
            To = addresses;
         }

         if (string.IsNullOrEmpty(To))
         {
            // With a receipt configured, a missing address is not an error: the action is marked
            // to skip, and processing and execution become no-ops.
            if (IsMailReceiptSetup)
            {
               _skip = true;
               return Result.Success($"E-mail receipt was set up, but not sendt because no e-mail field was found in form {context.Template.Name} {context.Template.FormId}");
            }
            else
               return Result.Failed(ERROR_TOADDRESS_NOTFOUND);
         }
         else
         {
            if (!string.IsNullOrWhiteSpace(From))
               From = GetReplacedText(From, context);

            // Here JSON values only fill gaps in host, credentials, port and From; enableSsl and
            // the graphEmail settings overwrite whatever is already set.
            if (!string.IsNullOrWhiteSpace(context.InvokerConsumer.JsonProperties))
            {
               JObject json = JObject.Parse(context.InvokerConsumer.JsonProperties);

               if (json["smtp"] != null)
               {
                  if (string.IsNullOrWhiteSpace(SmtpServer))
                     SmtpServer = json["smtp"]?["host"]?.ToString();

                  // Username and password are taken as a pair, and only when no username was
                  // configured.
                  if (string.IsNullOrWhiteSpace(Username))
                  {
                     Username = json["smtp"]?["username"]?.ToString();
                     Password = json["smtp"]?["password"]?.ToString();
                  }

                  if (Port == 0)
                  {
                     if (json["smtp"]?["port"] != null)
                        Port = System.Convert.ToInt32(json["smtp"]?["port"]?.ToString());
                  }

                  if (json["smtp"]?["enableSsl"] != null)
                     EnableSsl = System.Convert.ToBoolean(json["smtp"]?["enableSsl"]?.ToString());

                  if (json["graphEmail"]?["graphEnabled"] != null)
                  {
                     bool result;
                     bool.TryParse(json["graphEmail"]["graphEnabled"].ToString(), out result);
                     UseGraphEmail = result;
                  }
                  if (json["graphEmail"]?["clientId"] != null)
                     graphClientId = json["graphEmail"]?["clientId"]?.ToString();

                  if (json["graphEmail"]?["clientSecret"] != null)
                  {
                     var clientSecret = Convert.FromBase64String(json["graphEmail"]?["clientSecret"]?.ToString());
                     graphClientSecret = Encoding.UTF8.GetString(clientSecret);
                  }
                  if (json["graphEmail"]?["tenantId"] != null)
                  {
                     graphTenantId = json["graphEmail"]?["tenantId"]?.ToString();
                  }

                  if (string.IsNullOrWhiteSpace(From))
                     From = json["smtp"]?["from"]?.ToString();
               }
            }
            // If there's no from address at all, use from from the consumer
            if (string.IsNullOrEmpty(From))
            {
               From = context.InvokerConsumer.EmailAddress;
            }

            if (string.IsNullOrEmpty(From))
            {
               return Result.Failed(ERROR_FROMADDRESS_NOTFOUND);
            }

            if (!string.IsNullOrWhiteSpace(To))
               To = To.Replace(";", ",");

            return Result.Success($"Resolved recipients: {To}");
         }
      }

      /// <summary>
      /// Returns immediately when skipped, so no attachment is built.
      /// </summary>
      public override Task<Result> ProcessItemAsync(IResponseItem<byte[]> responseItem, IActionContext context)
      {
         if (_skip)
            return Task.FromResult(Result.Ok);

         MailSendableResponseItemDecorator r = new MailSendableResponseItemDecorator(responseItem);

         // The stream is not disposed here because the MimeContent reads from it later, when the
         // message is written at send time.
         var streem = new MemoryStream(responseItem.GetData(context));

         string filename;
         // With EqualAttachmentFileName, reference number "12345" and extension "pdf" give
         // "12345.pdf", and every item then shares that name.
         if (_equalAttachmentFileName)
         {
            filename = $"{context.CoreModel.ReferenceNumber}.{r.FileExtension}";
         }
         else
         {
             filename = $"{r.FileName }.{r.FileExtension}";
         }
         // MimeType is the whole type ("application/pdf"); MimePart(type, subtype) would make it
         // "application/pdf/pdf".
         var attachment = new MimePart(ContentType.Parse(r.MimeType))
         {
            Content = new MimeContent(streem, ContentEncoding.Default),
            ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
            ContentTransferEncoding = ContentEncoding.Base64,
            FileName = filename
         };
         _attachments.Add(attachment);

         return Task.FromResult(
            Result.Success(
               $"Added attachment '{r.FileName}.{r.FileExtension}' with mime '{r.MimeType}'"));
      }

      /// <summary>
      /// The Graph and SMTP branches each replace placeholders and choose a culture on their own.
      /// Any exception from either branch is caught below and turned into a failed result instead
      /// of being thrown.
      /// </summary>
      public override async Task<Result> ExecuteAsync(IActionContext context)
      {
         if (_skip)
            return Result.SuccessFormat("Skipped because user didn't specify receipt address.");

         try
         {
            if (UseGraphEmail)
            {
               // A To equal to exactly "[Ikke angitt]" ends with success and no message sent.
               if (To == "[Ikke angitt]") return Result.Success("Mail not sent because mail address is not found in field. The field is probably conditioned or not mandatory.");

               var _bodyReplacedText = GetReplacedText(_body, context);
               var _subjectReplacedText = GetReplacedText(_subject, context);

               // The model's EffectiveUICulture, when present, takes precedence over the thread's
               // UI culture.
               var culture = Thread.CurrentThread.CurrentUICulture.ToString();
               if (!string.IsNullOrWhiteSpace(context.CoreModel.EffectiveUICulture))
               {
                  culture = context.CoreModel.EffectiveUICulture;
               }

               var bodyText = SelectCulture(_bodyReplacedText, ActionTextReplacer.NormalizeCulture(culture));
               string subjectText = GetSubject(_subjectReplacedText, culture);

               var graphAttachments = ConvertToGraphAttachments(_attachments);

               // This call blocks until Graph accepts the message; its rethrown exceptions reach
               // the catch below.
               SendMailWithGraph(From, To, subjectText, bodyText, _isBodyHtml, graphAttachments);

               return Result.Success("Sent mail via Graph.");
            }

            using (SmtpClient client = new SmtpClient())
            {
               // The default of 25 is written back to Port, so it also shows up in the error text.
               if (Port == 0)
                  Port = 25;

               if (EnableSsl.HasValue && EnableSsl.Value)
               {
                  await client.ConnectAsync(SmtpServer, Port, MailKit.Security.SecureSocketOptions.StartTls);
               }
               else
               {
                  await client.ConnectAsync(SmtpServer, Port, MailKit.Security.SecureSocketOptions.None);
               }

               if (!string.IsNullOrWhiteSpace(Username) && !string.IsNullOrWhiteSpace(Password))
               {
                  await client.AuthenticateAsync(Username, Password);
               }


               // In the SMTP branch this check runs only after the connection and login have
               // already been made.
               if (To == "[Ikke angitt]") return Result.Success("Mail not sent because mail address is not found in field. The field is probably conditioned or not mandatory.");

               var culture = Thread.CurrentThread.CurrentUICulture.ToString();
               if (!string.IsNullOrWhiteSpace(context.CoreModel.EffectiveUICulture))
               {
                  culture = context.CoreModel.EffectiveUICulture;
               }

               var _bodyReplacedText = GetReplacedText(_body, context);
               var _subjectReplacedText = GetReplacedText(_subject, context);

               // Create mail
               var mailMessage = new MimeMessage();
               // An empty display name sends the bare address.
               mailMessage.From.Add(new MailboxAddress("", From));
               SetTo(mailMessage);

               mailMessage.Subject = GetSubject(_subjectReplacedText, culture);

               TextPart body;
               if (_isBodyHtml)
               {
                  body = new TextPart("html");                  
               }
               else
               {
                  body = new TextPart("plain");                  
               }

               body.SetText(Encoding.UTF8, SelectCulture(_bodyReplacedText, culture));
               // The message is always multipart/mixed with the text part first, even when there
               // are no attachments.
               var multipart = new Multipart("mixed") { body };
               if (_attachments.Count != 0)
               {
                  foreach (var attachment in _attachments)
                  {
                     multipart.Add(attachment);
                  }
               }

               mailMessage.Body = multipart;

               await client.SendAsync(mailMessage);
               // DisconnectAsync(true) ends the session politely with QUIT before the client is
               // disposed.
               await client.DisconnectAsync(true);

               return Result.Success($"Sent mail via SMTP.");
            }
         }
         catch (Exception ex)
         {
            // Inner exception messages are appended after the outer one, and the connection
            // details give only the lengths of the password or client secret.
            StringBuilder sbInnerExceptionMessages = new StringBuilder();
            GetInnerExceptionMessage(ex, sbInnerExceptionMessages);

            if (sbInnerExceptionMessages.Length == 0) { 
            } else
            {
               sbInnerExceptionMessages.Insert(0, ". Inner exception messages: ");
            }

            string connectionInfo;
            if (UseGraphEmail)
            {
               var secretLength = graphClientSecret?.Length ?? 0;

               connectionInfo = string.Format("Graph ClientId: '{0}', TenantId: '{1}', ClientSecret length: '{2}'", graphClientId, graphTenantId, secretLength);

            } else
               connectionInfo = string.Format("Host: '{0}', EnableSsl: '{1}', Port: '{2}', Username: '{3}', Password length: '{4}'", SmtpServer, EnableSsl, Port, Username, Password?.Length);

            return Result.Failed($"Failed during MailSendAction.SendMail(). ConnectionInfo: " + connectionInfo + $": {ex.Message}" + sbInnerExceptionMessages?.ToString());
         }
      }

      /// <summary>
      /// Credentials come from app settings either when useConfigSettings is true, which also lets
      /// a configured sender replace from, or when any of the three is missing. In both cases all
      /// three are replaced together, never one at a time.
      /// </summary>
      public void SendMailWithGraph(string from, string to, string subject, string bodyHtml, bool isBodyHtml, IMessageAttachmentsCollectionPage attachments = null, bool useConfigSettings = false)
      {
         if (useConfigSettings)
         {
            graphClientId = ConfigurationManager.AppSettings[Constants.CONFIG_GRAPH_CLIENTID];
            graphClientSecret = ConfigurationManager.AppSettings[Constants.CONFIG_GRAPH_CLIENTSECRET];
            graphTenantId = ConfigurationManager.AppSettings[Constants.CONFIG_GRAPH_TENANTID];
            from = ConfigurationManager.AppSettings[Constants.CONFIG_GRAPH_FROM] ?? from;
         }
         else
         {
            if (string.IsNullOrEmpty(graphClientId) || string.IsNullOrEmpty(graphClientSecret) || string.IsNullOrEmpty(graphTenantId))
            {
               graphClientId = ConfigurationManager.AppSettings[Constants.CONFIG_GRAPH_CLIENTID];
               graphClientSecret = ConfigurationManager.AppSettings[Constants.CONFIG_GRAPH_CLIENTSECRET];
               graphTenantId = ConfigurationManager.AppSettings[Constants.CONFIG_GRAPH_TENANTID];
            }
         }

         // Uses the MSAL client-credentials flow, with the authority built from the tenant id.
         var confidentialClient = ConfidentialClientApplicationBuilder
            .Create(graphClientId)
            .WithClientSecret(graphClientSecret)
            .WithAuthority(new Uri("https://login.microsoftonline.com/" + graphTenantId))
            .Build();

         // The delegate fetches a token for the Graph default scope on each request and sets it as
         // the Bearer header.
         var authProvider = new DelegateAuthenticationProvider(async requestMessage =>
         {
            var result = await confidentialClient
                .AcquireTokenForClient(new[] { "https://graph.microsoft.com/.default" })
                .ExecuteAsync();
            requestMessage.Headers.Authorization = new AuthenticationHeaderValue("Bearer", result.AccessToken);
         });
         var graphClient = new GraphServiceClient(authProvider);

         var toRecipients = new List<Recipient>();
         // Accepts both separators. For example "a@x, b@y;" gives two recipients, with trailing
         // blanks and empty entries dropped.
         foreach (var recipient in to.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
         {
            var cleanRecipient = recipient.Trim();
            if (cleanRecipient.Length == 0)
            {
               continue;
            }
            toRecipients.Add(new Recipient
            {
               EmailAddress = new EmailAddress { Address = cleanRecipient }
            });
         }

         var message = new Message
         {
            Subject = subject,
            Body = new ItemBody
            {
               ContentType = isBodyHtml ? BodyType.Html : BodyType.Text,
               Content = bodyHtml
            },
            ToRecipients = toRecipients,
            Attachments = attachments
         };

         try
         {
            // Running the awaited post on a thread-pool thread and blocking on it means its
            // continuation never needs the caller's synchronization context while the caller
            // waits.
            Task.Run(async () =>
                  {
                     // Sends as the mailbox named by from, and false means no copy is saved to
                     // Sent Items.
                     await graphClient.Users[from]
                        .SendMail(message, false)
                        .Request()
                        .PostAsync();
                  }).GetAwaiter().GetResult();
         }
         catch (ServiceException ex)
         {

            // Logs tenant and sender, then rethrows so ExecuteAsync reports the failure.
            Log.Error($"ServiceException: Feil i SendMail via Graph. TenantId: " + graphTenantId + ". Avsender: " + from + ". Exception: " + ex.Message);
            throw;
         }
         catch (Exception ex) 
         {
            Log.Error($"Exception: Feil i SendMail via Graph. TenantId: " + graphTenantId + ". Avsender: " + from + ". Exception: " + ex.Message);
            throw;
         }


      }

      #region Private members
      /// <summary>
      /// Splits only on commas and trims each part. For example "a@x, b@y" adds "a@x" and "b@y",
      /// while a single address is added as it stands, without trimming.
      /// </summary>
      private void SetTo(MimeMessage mailMessage)
      {
         if (To.Contains(","))
         {
            var addresses = To.Split(',');
            foreach (var address in addresses)
            {
               if (!string.IsNullOrWhiteSpace(address))
                  mailMessage.To.Add(new MailboxAddress("", address.Trim()));
            }
         }
         else
         {
            mailMessage.To.Add(new MailboxAddress("", To));
         }
      }

      /// <summary>
      /// Picks the culture's text, then removes newlines and turns carriage returns into spaces;
      /// for example "Hello\r\nWorld" becomes "Hello World".
      /// </summary>
      public string GetSubject(string subjectText, string cultureName)
      {
         var culture = SelectCulture(subjectText, cultureName);
         culture = (culture ?? string.Empty).Replace("\n", "").Replace("\r", " ");
         return culture;
      }

      /// <summary>
      /// Returns false only for CultureNotFoundException, leaving culture null.
      /// </summary>
      private bool TryGetCultureInfo(string cultureCode, out CultureInfo culture)
      {
         cultureCode = ActionTextReplacer.NormalizeCulture(cultureCode);
         try
         {
            culture = CultureInfo.GetCultureInfo(cultureCode);

            return true;
         }
         catch (CultureNotFoundException)
         {
            culture = null;

            return false;
         }
      }

      /// <summary>
      /// Returns the input unchanged when the text or culture is blank. If no element is named by a
      /// culture code, it returns the trimmed original. Otherwise it returns the block for the
      /// culture or its nearest parent, else the first element, keeping any text around the markup.
      /// </summary>
      public string SelectCulture(string bodyText, string cultureName)
      {
         if (string.IsNullOrWhiteSpace(bodyText))
            return bodyText;

         if (string.IsNullOrWhiteSpace(cultureName))
            return bodyText;

         cultureName = ActionTextReplacer.NormalizeCulture(cultureName);

         // Trims byte order marks, zero-width spaces, NULs, line breaks and spaces from both ends
         // so they do not end up in the text taken before or after the markup.
         bodyText = bodyText.Trim('\ufeff', '\u200B', '\0', '\r', '\n', ' ');

         // Bare ampersands are escaped so the text can be parsed as XML further down, while the
         // five named entities are left as they are. For example, "A & B &amp; C" becomes "A &amp;
         // B &amp; C".
         var originalText = bodyText;
         bodyText = Regex.Replace(bodyText, "&(?!amp;|lt;|gt;|quot;|apos;)", "&amp;");

         string startText;
         string endText;
         // Keeps the text before the first '<' and after the last '>' out of XML parsing, so it
         // can be put back around the chosen block.
         var body = SplitBodyText(bodyText, out startText, out endText);

         CultureInfo culture;
         // An unknown culture returns the middle part as it stands, ampersands already escaped.
         if (!TryGetCultureInfo(cultureName, out culture))
            return body;

         try
         {
            var xmlDocument = new XmlDocument { PreserveWhitespace = true };
            var root = xmlDocument.CreateElement("root");
            xmlDocument.AppendChild(root);
            // Collapses whitespace between tags so that, with whitespace preserved, no whitespace
            // nodes sit between the language elements.
            body = Regex.Replace(body, @">\s+<", "><").Trim();
            // Find all keys
            root.InnerXml = body;

            var foundSomething = false;

            // Each element named by a culture code gets a lang attribute holding the culture's
            // name in lower case, for example "en-us" for en-US, replacing any lang it already
            // had.
            foreach (XmlNode child in root.ChildNodes)
            {
               if (child.NodeType != XmlNodeType.Element)
                  continue;

               var element = (XmlElement)child;
               var key = element.Name;

               key = ActionTextReplacer.NormalizeCulture(key);

               CultureInfo languageCulture;
               if (!TryGetCultureInfo(key, out languageCulture))
                  continue;

               var langAttr = xmlDocument.CreateAttribute("lang");
               langAttr.Value = languageCulture.Name.ToLowerInvariant();

               element.Attributes.RemoveNamedItem("lang");
               element.Attributes.Append(langAttr);
               foundSomething = true;
            }

            // no need to try to find the correct node if there are no nodes at all
            if (!foundSomething)
               return originalText;

            XmlElement element1 = null;

            // Walks up the parent chain until a match is found; for example nb-NO tries "nb-no",
            // then "nb", and stops at the invariant culture.
            while (element1 == null && !Equals(culture, CultureInfo.InvariantCulture))
            {
               // Find correct language case-insensitive. xpath 1.0 way
               var name = culture.Name.ToLowerInvariant();
               var xpath = @"*[translate(@lang,'ABCDEFGHIJKLMNOPQRSTUVWXYZ','abcdefghijklmnopqrstuvwxyz')='" + name + "']";

               element1 = root.SelectSingleNode(xpath) as XmlElement;
               if (element1 != null)
                  break;

               culture = culture.Parent;
            }

            // If culture does not exist, default to first node.
            if (element1 == null && root.ChildNodes.Count > 0)
               element1 = (XmlElement)root.ChildNodes[0];

            // InnerXml keeps XML escaping, so an ampersand in the chosen block comes back as
            // "&amp;".
            if (element1 != null)
               return startText + element1.InnerXml.Trim() + endText;
         }
         catch (Exception ex)
         {
            // Malformed markup, such as unbalanced tags, is logged and the trimmed original text
            // is returned.
            Log.Error($"Feil i SelectCulture ({cultureName}): {ex.Message}\n{ex.StackTrace}");
            return originalText;
         }

         return bodyText;
      }

      /// <summary>
      /// For example "Hi &lt;en&gt;x&lt;/en&gt; bye" gives start "Hi ", middle
      /// "&lt;en&gt;x&lt;/en&gt;" and end " bye". Without both '&lt;' and '&gt;' the whole text is
      /// the middle and both ends are empty.
      /// </summary>
      static string SplitBodyText(string text, out string startText, out string endText)
      {
         startText = "";
         endText = "";
         var middleText = text;
         var startCulture = text.IndexOf('<');
         var endCulture = text.LastIndexOf('>');
         if (startCulture > -1 && endCulture > -1)
         {
            startText = text.Substring(0, startCulture);
            var length = text.Length - endCulture;
            endText = text.Substring((endCulture + 1), length - 1);
            middleText = text.Substring(startCulture, (endCulture - startCulture) + 1);
         }
         return middleText;
      }

      /// <summary>
      /// Walks the whole inner chain recursively and skips any message already contained in the
      /// text. Messages are appended with no separator between them.
      /// </summary>
      private void GetInnerExceptionMessage(Exception ex, StringBuilder sbInnerExceptionMessages)
      {
         if (ex.InnerException != null)
         {
            if (sbInnerExceptionMessages.ToString().IndexOf(ex.InnerException.Message) == -1)
            {
               sbInnerExceptionMessages.Append(ex.InnerException.Message);
            }
           
            GetInnerExceptionMessage(ex.InnerException, sbInnerExceptionMessages);
         }
      }

      /// <summary>
      /// Null or empty text is returned as it is; otherwise placeholder replacement is delegated to
      /// the context and its Result is returned.
      /// </summary>
      public virtual string GetReplacedText(string text, IActionContext context)
      {
         if (string.IsNullOrEmpty(text))
            return text;

         var replacedText = context.GetReplacedText(text);

         return replacedText.Result;
      }

      #region private
      /// <summary>
      /// Joins the non-null field values with commas; for example "a@x", null, "b@y" gives
      /// "a@x,b@y". A null or empty array gives an empty string.
      /// </summary>
      public static string CreateMailAddressString(IField[] fields)
      {
         var addresses = string.Empty;
         if (fields != null && fields.Length > 0)
         {
            StringBuilder addressesBuilder = new StringBuilder(fields.Length * 2);
            for (int i = 0; i < fields.Length; i++)
            {
               if (fields[i] !=null && fields[i].Value != null)
               {
                  addressesBuilder.Append(fields[i].Value);
                  addressesBuilder.Append(",");
               }
            }
            if (addressesBuilder.Length > 0)
            {
               addressesBuilder.Remove(addressesBuilder.Length - 1, 1);
               addresses = addressesBuilder.ToString();
            }
            
         }
         return addresses;
      }

      #endregion

      #endregion

      #region Implementation of IJsonSerializableAction

      /// <summary>
      /// Serializes the public properties, and deserialization overwrites only those present in the
      /// given JSON.
      /// </summary>
      public override JObject JsonSerialize()
      {
         return JObject.FromObject(this);
      }

      public override void JsonDeserialize(JObject json)
      {
         Newtonsoft.Json.JsonConvert.PopulateObject(json.ToString(), this);
      }
      
      
      #endregion

      /// <summary>
      /// Decodes each part's content into raw bytes and wraps them, with file name and MIME type,
      /// as a Graph file attachment. Parts without content are skipped.
      /// </summary>
      private IMessageAttachmentsCollectionPage ConvertToGraphAttachments(List<MimePart> mimeAttachments)
      {
         var graphAttachments = new MessageAttachmentsCollectionPage();

         foreach (var mimeAttachment in mimeAttachments)
         {
            if (mimeAttachment.Content == null)
            {
               continue;
            }
            using (var ms = new MemoryStream())
            {
               mimeAttachment.Content.DecodeTo(ms);
               ms.Position = 0;

               var graphAttachment = new FileAttachment
               {
                  ODataType = "#microsoft.graph.fileAttachment",
                  Name = mimeAttachment.FileName,
                  ContentBytes = ms.ToArray(),
                  ContentType = mimeAttachment.ContentType?.MimeType,
               };


               graphAttachments.Add(graphAttachment);
            }
         }
         return graphAttachments;
      }
   }
}
