/*
 * Holds everything the template publish wizard collects and turns it into database rows. Pages
 * fill the section objects, and Save stores the whole object as indented JSON on a subscription
 * that shares the wizard's Id. Between steps, the uploaded priroro and XSL files sit in a
 * configured folder, named after that Id. Publish runs the same save, then adds the
 * authentication, category, VapourClient form box, processing, mail receipt and activation
 * settings and a first template version, and copies the priroro file to the version folder. All
 * database work in Save and Publish goes through one PriroroContext and is committed by a single
 * SaveChanges at the end.
 */
using eDocument.Core;
using eDocument.DOM;
using eDocument.Model;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Xml;
using Action = eDocument.Model.Action;

namespace eDocument.Server.Administrator.eDocumentTemplate
{
    using Subscription = global::eDocument.Model.Subscription;
    using Process = global::eDocument.Model.Process;
    using Action = global::eDocument.Model.Action;
    /// <summary>
    /// Data object serialized between steps in the publish wizard
    /// </summary>
    [Serializable]
    public class TemplateWizard
    {
        /// <summary>
        /// Shared key: the template, the subscription and the wizard files all use this value as
        /// their Id or file name.
        /// </summary>
        public Guid Id { get; private set; }
        /// <summary>
        /// Section objects start null on a new wizard. Publish reads Authentication, Category,
        /// VapourClient, Processing, Receipt and PublishDetails, so each must be assigned before it
        /// runs.
        /// </summary>
        public ProcessingInfo Processing { get; set; }
        public FormInfo Form { get; set; }
        public CategoryInfo Category { get; set; }
        public AuthenticationInfo Authentication { get; set; }
        public VapourClientWizardInfo VapourClient { get; set; }
        public ReceiptInfo Receipt { get; set; }
        public PublishDetails PublishDetails { get; set; }
        public SigningInfo Signing { get; set; }
        public IssuesInfo Issues { get; set; }

        /// <summary>
        /// With no parameterless constructor available, Json.NET builds the object through this
        /// constructor when WizardData is deserialized, matching the id property to the parameter.
        /// </summary>
        public TemplateWizard(Guid id)
        {
            Id = id;
        }

        /// <summary>
        /// Reads the file written by SetPriroro, which must already exist for this wizard's Id.
        /// </summary>
        public priroRo GetPriroro()
        {
            string path = GetPath("priroro");
            return priroRo.Open(path);
        }

        /// <summary>
        /// Builds the per-wizard file path from the configured folder: folder W with extension xsl
        /// gives W\&lt;Id&gt;.xsl. A missing or blank setting throws before any file is touched.
        /// </summary>
        private string GetPath(string extension)
        {
            string baseFolderKey = "eDocument.Server.Administrator.WizardDataFolder";
            string baseFolder = ConfigurationSettings.AppSettings[baseFolderKey];
            if (string.IsNullOrWhiteSpace(baseFolder)) throw new Exception("Missing config: '" + baseFolderKey + "'");
            var path = string.Format("{0}\\{1}.{2}", baseFolder, Id, extension);
            return path;
        }

        /// <summary>
        /// Parses the uploaded bytes, writes the result to this wizard's priroro path and returns
        /// the parsed object for immediate use.
        /// </summary>
        public priroRo SetPriroro(byte[] binary)
        {
            priroRo priroro = BinaryDeserializer.Deserialize(binary);
            string path = GetPath("priroro");
            priroro.Save(path);
            return priroro;
        }

        public void SetXsl(XmlDocument xsl)
        {
            string path = GetPath("xsl");
            xsl.Save(path);
        }

        /// <summary>
        /// Returns an open read stream that the caller must dispose, as SetXsl(db, subscription)
        /// does with using.
        /// </summary>
        public Stream GetXsl()
        {
            var path = GetPath("xsl");
            return File.OpenRead(path);
        }

        /// <summary>
        /// Deleting is skipped when no file exists, so calling this twice or before any upload does
        /// nothing.
        /// </summary>
        public void RemovePriroro()
        {
            string path = GetPath("priroro");
            if (File.Exists(path))
                File.Delete(path);
        }

        public void RemoveXsl()
        {
            string path = GetPath("xsl");
            if (File.Exists(path))
                File.Delete(path);
        }

        /// <summary>
        /// Stores progress without publishing: the template and subscription are created or updated
        /// and the wizard JSON is written, but both stay unpublished and inactive.
        /// </summary>
        public void Save()
        {
            var data = this;
            using (PriroroContext db = new PriroroContext())
            {

                Template template;
                Subscription subscription;

                SaveHelper(db, data, out subscription, out template);

                db.SaveChanges();
            }

        }

        /// <summary>
        /// Shared by Save and Publish. It only stages changes on db and leaves the commit to the
        /// caller. Both rows are looked up by the wizard Id, so repeated saves update one template
        /// and one subscription rather than adding more. CreatedOn is reset to now on every call.
        /// </summary>
        private static void SaveHelper(PriroroContext db, TemplateWizard data, out Subscription subscription, out Template template)
        {
            template = db.Templates.SingleOrDefault(t => t.Id == data.Id);
            if (template == null)
            {
                template = new Template();
                template.Id = data.Id;
                db.Templates.Add(template);
            }
            template.Name = data.Form.Name;
            // The form id is the template's short name too (the model keeps no separate ShortName).
            template.FormId = data.Form.Id;
            template.CustomerId = SessionData.ConsumerID;
            template.CreatedOn = DateTime.Now;
            template.IsDeleted = false;
            template.IsPublished = false;

            subscription = db.Subscriptions.SingleOrDefault(s => s.Id == data.Id);
            if (subscription == null)
            {
                subscription = new Subscription();
                db.Subscriptions.Add(subscription);
            }
            // Assigned on every call because this is the only place a newly created subscription
            // gets its Id, which matches the template and the wizard.
            subscription.Id = data.Id;
            subscription.TemplateId = template.Id;
            subscription.CreatedByCustomerId = SessionData.ConsumerID;
            subscription.SubscribedByCustomerId = SessionData.ConsumerID;
            subscription.CreatedOn = DateTime.Now;
            subscription.PublisherIsActive = false;
            subscription.SubscriberIsActive = false;

            subscription.IsWizardCreated = true;
            subscription.IsWizardCompleted = false;
            // A saved but unpublished wizard is flagged as awaiting license changes; Publish
            // clears this flag.
            subscription.IsWizardAwaitingLicenseChanges = true;

            // Store everything we have in the UI as part of the wizard data.
            subscription.WizardData = Newtonsoft.Json.JsonConvert.SerializeObject(data, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Order matters: SaveHelper must run first, because every later step writes to the
        /// template and subscription it returns. If any step throws, SaveChanges is never reached
        /// and no database change is stored.
        /// </summary>
        public void Publish(AdminUser user)
        {
            using (PriroroContext db = new PriroroContext())
            {
                Template template;
                Subscription subscription;

                // Single throws if the session's consumer has no customer row. The customer feeds
                // the VapourClient and mail receipt steps.
                Customer customer = db.Customers.Single(c => c.Id == SessionData.ConsumerID);

                SaveHelper(db, this, out subscription, out template);
                SetAuthentication(subscription);
                SetCategory(db, template);
                SetVapourClient(db, subscription, user, customer);
                SetProcessing(db, subscription, template);
                SetMailReceipt(db, subscription, template, customer);
                subscription.IsWizardCreated = true;
                subscription.IsWizardAwaitingLicenseChanges = false;
                subscription.IsWizardCompleted = true;
                subscription.PublisherIsActive = true;

                // 'now' activates the subscription for subscribers, while 'no' and 'later' leave
                // it inactive; any other Type keeps the false set by SaveHelper. For 'later',
                // non-blank dates are parsed with DateTime.Parse under the current culture.
                if (PublishDetails.Type == "now")
                {
                    subscription.SubscriberIsActive = true;
                }
                else if (PublishDetails.Type == "no")
                {
                    subscription.SubscriberIsActive = false;
                }
                if (PublishDetails.Type == "later")
                {
                    subscription.SubscriberIsActive = false;
                    // Will be enabled automatically on specific dates:
                    if (!string.IsNullOrWhiteSpace(PublishDetails.FromDate))
                        subscription.FromDate = DateTime.Parse(PublishDetails.FromDate);
                    if (!string.IsNullOrWhiteSpace(PublishDetails.ToDate))
                        subscription.ToDate = DateTime.Parse(PublishDetails.ToDate);
                }
                // Each publish adds a new version numbered 1 and makes it current. The wizard's
                // priroro is then saved again under the API base folder as
                // eDocumentTemplateVersion\<version Id>, with no extension.
                var templateVersion = new TemplateVersion(template.Id);
                db.TemplateVersions.Add(templateVersion);
                template.CurrentVersionId = templateVersion.Id;
                templateVersion.Version = 1;
                priroRo priroro = GetPriroro();
                string savePath = ConfigurationSettings.AppSettings["eDocument.Api.BaseFolder"] + "\\eDocumentTemplateVersion\\" + templateVersion.Id.ToString();
                priroro.Save(savePath);

                db.SaveChanges();
            }
        }

        /// <summary>
        /// Does nothing unless Send is true; null counts as false. A new receipt gets either the
        /// receipt-receiver flag or a To address built from the chosen field, so ToField email
        /// gives {email}. A From equal to the customer's own address is stored as a flag instead of
        /// an address. The receipt is then tied to the subscription through a new process that
        /// holds the send action at position 0.
        /// </summary>
        private void SetMailReceipt(PriroroContext db, Subscription subscription, Template template, Customer customer)
        {
            if (!Receipt.Send.HasValue || !Receipt.Send.Value)
                return;
            if (Receipt.CreateNew)
            {
                MailReceipt newMailReceipt = new MailReceipt();
                MailReceiptContent content = new MailReceiptContent();
                db.MailReceipts.Add(newMailReceipt);
                db.MailReceiptContents.Add(content);
                newMailReceipt.Id = Guid.NewGuid();
                newMailReceipt.Name = "Kvittering for skjema " + template.Name;
                if (Receipt.ToIsReceiptReceiver.HasValue && Receipt.ToIsReceiptReceiver.Value)
                    newMailReceipt.IsReceipt = true;
                else
                    newMailReceipt.ToAddress = "{" + Receipt.ToField + "}";
                if (Receipt.From == customer.EmailAddress)
                    newMailReceipt.IsFromCustomer = true;
                else
                    newMailReceipt.FromAddress = Receipt.From;
                newMailReceipt.IsHtml = true;
                newMailReceipt.CustomerId = customer.Id;
                content.Id = Guid.NewGuid();
                content.MailReceiptId = newMailReceipt.Id;
                content.Body = Receipt.Body;
                content.Subject = Receipt.Subject;

                subscription.MailReceiptId = newMailReceipt.Id;

                //Create a tast for mailing the receipt:
                Process p = new Process("Wizard created mailReceipt process for " + template.FormId, SessionData.ConsumerID);
                db.Processes.Add(p);
                p.IsWizardCreated = true;
                //Task 80F23851-A942-4E7C-B00A-1E21E1A8899E = Send kvittering
                var action = new Action("Wizard created mailReceipt process for " + template.FormId, new Guid("80F23851-A942-4E7C-B00A-1E21E1A8899E"), SessionData.ConsumerID);
                action.IsWizardCreated = true;
                db.Actions.Add(action);
                var actionOnProcess = new ActionOnProcess(action.Id, p.Id, 0);
                db.ActionOnProcesses.Add(actionOnProcess);
                var processOnSubscription = new ProcessOnSubscription(p.Id, subscription.Id);
                db.ProcessesOnSubscriptions.Add(processOnSubscription);

            }
            else
            {
                throw new NotSupportedException("implement reusing existing receipt");
            }
        }

        /// <summary>
        /// Every publish adds one process linked to the subscription. For p360, the process gets
        /// the p360 action at position 0. For any other choice, the subscription's XSL is set and
        /// no action is added to this process here.
        /// </summary>
        private void SetProcessing(PriroroContext db, global::eDocument.Model.Subscription subscription,
            global::eDocument.Model.Template template)
        {
            // default process - just store everything for now.
            Process process = new Process("Wizard process for " + template.FormId, SessionData.ConsumerID);
            db.Processes.Add(process);
            process.IsWizardCreated = true;

            if (Processing.ImportToSystem == "p360")
            {

                // p360-action
                global::eDocument.Model.Action action = CreateP360Action(db, subscription, template);
                action.IsWizardCreated = true;
                db.Actions.Add(action);
                ActionOnProcess actionOnProcess = new ActionOnProcess(action.Id, process.Id, 0);
                db.ActionOnProcesses.Add(actionOnProcess);

            }
            else
            {
                // 'other' - xsl and save processing.
                SetXsl(db, subscription);
                SetSaveProcessing(db, subscription);
            }

            ProcessOnSubscription processOnSubscription = new ProcessOnSubscription(process.Id,
                subscription.Id);
            db.ProcessesOnSubscriptions.Add(processOnSubscription);
        }

        /// <summary>
        /// Picks the subscription's XslId from the import choice. 'other' uses either a new XSL
        /// built from the uploaded file or the chosen existing Id, and leaves XslId unchanged when
        /// RunXsl is false. 'none' clears it. Any other value is taken as a destination system
        /// name, which must have exactly one XSL linked.
        /// </summary>
        private void SetXsl(PriroroContext db, global::eDocument.Model.Subscription subscription)
        {
            // Check if no xsl is wanted.
            if (Processing.ImportToSystem == "other")
            {
                if (Processing.Xsl.RunXsl)
                {
                    if (Processing.Xsl.Create)
                    {
                        using (Stream stream = GetXsl())

                        {
                            subscription.XslId = Xsl.Create.CreateXslt(
                                Processing.Xsl.Name,
                                "", stream);
                        }
                    }
                    else
                    {
                        // Nullable Value throws InvalidOperationException when no existing XSL was
                        // chosen.
                        subscription.XslId = Processing.Xsl.Id.Value;
                    }
                }
            }

            else if (Processing.ImportToSystem == "none")
            {
                subscription.XslId = null;
            }
            else
            {
                var destinationSystem = db.DestinationSystems.SingleOrDefault(
                    s => s.Name == Processing.ImportToSystem);
                if (destinationSystem == null)
                    throw new Exception("Fant ikke system med navn '" + Processing.ImportToSystem + "'");

                // Counting first gives a clear message for zero or several links; for example, two
                // linked files throw with the count 2 in the text.
                var xsls = db.XslOnDestinationSystems.Where(x => x.DestinationSystemId == destinationSystem.Id);
                int count = xsls.Count();
                if (count == 0)
                    throw new Exception("System med navn '" + Processing.ImportToSystem +
                        "' hadde ingen XSL-filer koblet opp.");
                if (count >= 2)
                    throw new Exception(string.Format("System med navn '{0}' har" +
                        " mer enn 1 XSL-filer koblet opp ({1}). Trenger" +
                        " 1 XSL fil.", Processing.ImportToSystem, count));

                // ok, must be 1 by now.
                subscription.XslId = xsls.Single().XslId;
            }
        }

        private void SetSaveProcessing(PriroroContext db, global::eDocument.Model.Subscription subscription)
        {
        }

        /// <summary>
        /// Only builds the action; the caller sets its wizard flag, adds it to db and links it to
        /// the process.
        /// </summary>
        private global::eDocument.Model.Action CreateP360Action(PriroroContext db, global::eDocument.Model.Subscription subscription, global::eDocument.Model.Template template)
        {

            // the guid is the type of the action.
            var action = new global::eDocument.Model.Action("Wizard created p360 action for " + template.FormId, new Guid("926D75A8-EA0D-4643-A594-E9159FA76A6B"), SessionData.ConsumerID);
            return action;
        }

        /// <summary>
        /// Sets the subscription's form box. A new client gets a new box with the same name.
        /// Otherwise the chosen client is used, or, when none was chosen, the consumer's only
        /// client; having more or fewer than one client throws. Single then requires exactly one
        /// form box for that client.
        /// </summary>
        private void SetVapourClient(PriroroContext db, Subscription subscription, AdminUser user, Customer customer)
        {
            if (VapourClient.CreateNew)
            {
                var client = Server.Administrator.VapourClients.Create.CreateClient(db, customer, VapourClient.Name, user.Username);
                var box = FormBox.FormBoxUtil.CreateBox(db, VapourClient.Name, client, customer, user.Username);
                subscription.FormBoxId = box;
            }
            else
            {
                Guid? clientId = VapourClient.Id;
                if (!clientId.HasValue)
                {
                    // Should implement wizard-support for selecting existing client
                    var clients = db.VapourClients.AsNoTracking().Where(c => c.CustomerId == SessionData.ConsumerID).OrderBy(c => c.Name);
                    if (clients.Count() == 1)
                    {
                        clientId = clients.Single().Id;
                    }
                    else
                        throw new Exception("Expected excactly 1 client");
                }
                var box = db.FormBoxes.Single(b => b.VapourClientId == clientId);
                subscription.FormBoxId = box.Id;
            }
        }

        /// <summary>
        /// When authentication is not required, SecurityLevel keeps whatever value the subscription
        /// already had.
        /// </summary>
        private void SetAuthentication(Subscription subscription)
        {
            if (this.Authentication.IsRequired)
                subscription.SecurityLevel = this.Authentication.SecurityLevel;
        }

        /// <summary>
        /// Links the template to a category: either a new one, whose Name also serves as its
        /// Caption, or an existing one by Id. Value throws when Create is false and no Id was
        /// chosen. Each call adds a new link row.
        /// </summary>
        private void SetCategory(PriroroContext db, Template template)
        {
            if (Category.Create)
            {
                var category = new Category();
                db.Category.Add(category);
                category.CreatedOn = DateTime.Now;
                category.Id = Guid.NewGuid();
                category.Name = Category.Name;
                category.Caption = Category.Name;
                category.CustomerId = SessionData.ConsumerID;
                var toc = new TemplateOnCategory(template.Id, category.Id);
                db.TemplateOnCategory.Add(toc);
            }
            else
            {
                var toc = new TemplateOnCategory(template.Id, Category.Id.Value);
                db.TemplateOnCategory.Add(toc);
            }
        }
    }

    /// <summary>
    /// Support-case details; LicenseChangeRequestId names the request that the awaiting-license
    /// page deletes when the user goes back to edit.
    /// </summary>
    [Serializable]
    public class IssuesInfo
    {
        public string Resolution { get; set; }
        public List<Tuple<string, string>> List { get; set; }
        public string ChooseContactForm { get; set; }
        public string OtherEmail { get; set; }
        public string Phone { get; set; }
        public string Comment { get; set; }
        public string OrderRef { get; set; }
        public Guid? LicenseChangeRequestId { get; set; }
    }

    [Serializable]
    public class SigningInfo
    {
        public bool? PerformSigning { get; set; }
        public string SignatarFieldName { get; set; }
    }

    [Serializable]
    public class VapourClientWizardInfo
    {
        public bool CreateNew { get; set; }
        public string Name { get; set; }
        public Guid? Id { get; set; }
        public FolderInfo Folder { get; set; }
        /// <summary>
        /// Folder is created here so a new instance never has a null Folder.
        /// </summary>
        public VapourClientWizardInfo()
        {
            Folder = new FolderInfo();
        }
    }

    [Serializable]
    public class AuthenticationInfo
    {
        public bool IsRequired { get; set; }
        public IList<string> SelectedIdentityProviders { get; set; }
        public int SecurityLevel { get; set; }
        /// <summary>
        /// The list starts empty, never null, on a new instance.
        /// </summary>
        public AuthenticationInfo()
        {
            this.SelectedIdentityProviders = new List<string>();
        }
    }
    [Serializable]
    public class CategoryInfo
    {
        public bool Create { get; set; }
        public string Name { get; set; }
        public Guid? Id { get; set; }
    }

    [Serializable]
    public class FormInfo
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Filename { get; set; }
    }

    [Serializable]
    public class FolderInfo
    {
        public string NameType { get; set; }
        public string Name { get; set; }
    }

    [Serializable]
    public class XslInfo
    {
        public bool RunXsl { get; set; }
        public Guid? Id { get; set; }
        public string Name { get; set; }
        public bool Create { get; set; }
        public string Filename { get; set; }
    }

    [Serializable]
    public class Public360Info
    {
        public string Url { get; set; }
        public string Key { get; set; }
    }


    /// <summary>
    /// ImportToSystem holds 'p360', 'other', 'none' or a destination system name, as read by
    /// SetProcessing and SetXsl. Xsl is created in the constructor and can only be replaced inside
    /// this class.
    /// </summary>
    [Serializable]
    public class ProcessingInfo
    {
        public Public360Info Public360
        {
            get;
            set;
        }

        public string ImportToSystem { get; set; }
        public XslInfo Xsl { get; private set; }

        internal ProcessingInfo()
        {
            Xsl = new XslInfo();
        }

    }

    /// <summary>
    /// Send and ToIsReceiptReceiver are nullable; SetMailReceipt treats null as false.
    /// </summary>
    [Serializable]
    public class ReceiptInfo
    {
        public bool? Send { get; set; }
        public bool? ToIsReceiptReceiver { get; set; }
        public string ToField { get; set; }
        public string From { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public bool CreateNew { get; set; }
    }


    /// <summary>
    /// Type is 'now', 'no' or 'later'; FromDate and ToDate are text and are only read for 'later'.
    /// </summary>
    [Serializable]
    public class PublishDetails
    {
        public string Type { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string VisibilityToOthers { get; set; }
    }
}
