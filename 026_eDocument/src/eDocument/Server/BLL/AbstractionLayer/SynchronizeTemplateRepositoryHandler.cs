/*
 * Builds a synchronization package for a licensed client after checking that the license named in
 * the request is activated for the requesting machine. Process reads the license, the licensee and
 * its subscriptions through one database context and hands each subscription row to Convert, which
 * uses the injected repositories to add template, version and resource content. PDF templates are
 * collected in a dictionary so each is sent once, however many subscriptions share it. Four helper
 * methods then each open their own context to attach the resource tables, and IsSuccess is set
 * only if every step finishes without throwing.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    using Subscription = eDocument.Model.Subscription;

    internal sealed partial class SynchronizeTemplateRepositoryHandler : IApiService
    {
        private readonly ILicenseInfoProvider _licenseInfoProvider;
        private readonly IConfigurationSettings _configurationSettings;
        private readonly PdfRepository _pdfRepository;
        private readonly IResourceRepository _resourceRepository;
        private readonly TemplateVersionRepository _templateVersionRepository;
        private readonly XslRepository _xslRepository;
        private readonly IDbFactory _dbFactory;
        private readonly ITemplateRepository _templateRepository;

        /// <summary>
        /// Stores each collaborator as given, with no null checks; a missing dependency surfaces
        /// only when Process or Convert first uses it.
        /// </summary>
        public SynchronizeTemplateRepositoryHandler(ILicenseInfoProvider licenseInfoProvider,
            IConfigurationSettings configurationSettings,
            PdfRepository pdfRepository, IResourceRepository resourceRepository,
            TemplateVersionRepository templateVersionRepository, XslRepository xslRepository,
            IDbFactory dbFactory, ITemplateRepository templateRepository)
        {
            _licenseInfoProvider = licenseInfoProvider;
            _configurationSettings = configurationSettings;
            _pdfRepository = pdfRepository;
            _resourceRepository = resourceRepository;
            _templateVersionRepository = templateVersionRepository;
            _xslRepository = xslRepository;
            _dbFactory = dbFactory;
            _templateRepository = templateRepository;
        }

        /// <summary>
        /// Any failed lookup or license check throws out of this method, so callers never receive a
        /// partly filled response marked as successful.
        /// </summary>
        public SynchronizeTemplateRepositoryResponse Process(SynchronizeTemplateRepositoryRequest request)
        {
            // The nested objects and list are created up front because the steps below assign into
            // their members rather than replacing them.
            SynchronizeTemplateRepositoryResponse response = new SynchronizeTemplateRepositoryResponse();
            response.Consumer = new Customer();
            response.CustomerData = new Customer();
            response.TemplateNames = new List<TemplateNames>();
            using (PriroroContext context = _dbFactory.CreateDbContext())
            {
                // The credentials carry license data: Username holds the license key, and Password
                // holds the machine name checked below.
                string licenseKeyString = request.Credentials.Username;
                LicenseInfo licenseInfo = _licenseInfoProvider.GetLicenseFromDb(licenseKeyString);
                if (string.IsNullOrWhiteSpace(licenseInfo.MachineName))
                    throw new Exception("License must be activated before synchronizing templates.");
                string machineName = request.Credentials.Password;
                // The comparison ignores case, so a request from "host1" passes for a license
                // activated on "HOST1".
                if (machineName.ToUpperInvariant() != licenseInfo.MachineName.ToUpperInvariant())
                    throw new Exception(string.Format("License is activated for machineName '{0}', but sync was request from a different host: '{1}'.", licenseInfo.MachineName, machineName));

                // The Guid constructor throws a FormatException if the username is not in a GUID
                // format.
                Guid licenseGuid = new Guid(licenseKeyString);
                // Single throws when no row or more than one row matches, so exactly one licensee
                // and exactly one system source customer must exist.
                Customer consumer = context.Customers.Single(c => c.LicenseKey == licenseGuid);
                Customer customerData = context.Customers.Single(c => c.IsSystemSourceCustomer);
                // The Consumer section of the response is filled from the system source customer,
                // not from the licensee found above.
                response.Consumer.Id = customerData.Id;
                response.Consumer.Name = customerData.Name;
                response.Consumer.OrgNo = customerData.OrgNo;
                // Null encryption settings are replaced with the type defaults so the response
                // fields are always set.
                response.Consumer.EncryptionMode = customerData.EncryptionMode ?? 0;
                response.Consumer.EncryptionKeyId = customerData.EncryptionKeyId ?? Guid.Empty;

                // Keyed by PDF template id so that a PDF shared by several templates is loaded and
                // sent only once.
                Dictionary<Guid, TemplatePdf> allTemplatePdf = new Dictionary<Guid, TemplatePdf>();
                var subscriptions = context.Subscriptions.AsNoTracking().Where(x => x.SubscribedByCustomerId == consumer.Id).ToList();
                // The array has one slot per subscription; with no subscriptions both the
                // subscription and PDF arrays end up empty.
                response.Subscriptions = new SynchronizedSubscription[subscriptions.Count];
                var pdfRepo = _pdfRepository;
                for (int i = 0; i < subscriptions.Count; i++)
                {
                    Subscription subscription = subscriptions[i];
                    // Each of these Single calls requires exactly one match, so a template must
                    // have a current version and sit in exactly one category.
                    Template template = context.Templates.AsNoTracking().Single(x => x.Id == subscription.TemplateId);
                    TemplateVersion templateVersion = context.TemplateVersions.AsNoTracking().Single(x => x.Id == template.CurrentVersionId);
                    TemplateOnCategory templateOnCategory = context.TemplateOnCategory.AsNoTracking().Single(x => x.TemplateId == template.Id);
                    Category category = context.Category.Single(x => x.Id == templateOnCategory.CategoryId);
                    response.Subscriptions[i] = Convert(template, templateVersion, subscription, consumer, category);
                    Guid templateId = response.Subscriptions[i].Template.TemplateID;
                    // Example: two subscriptions whose templates both use PDF id P load P once
                    // here, and each still gets TemplatePdfID P below.
                    if (template.PdfTemplateId.HasValue && !allTemplatePdf.ContainsKey(template.PdfTemplateId.Value))
                    {
                        PdfTemplate pdfTemplate = context.PdfTemplates.Single(x => x.Id == template.PdfTemplateId.Value);
                        TemplatePdf templatePdf = new TemplatePdf();
                        templatePdf.Name = pdfTemplate.Name;
                        templatePdf.TemplatePdfID = pdfTemplate.Id;
                        templatePdf.Binary = pdfRepo.GetPdfBinary(pdfTemplate.Id);
                        allTemplatePdf[pdfTemplate.Id] = templatePdf;
                    }
                    if (template.PdfTemplateId.HasValue)
                        response.Subscriptions[i].TemplatePdfID = template.PdfTemplateId.Value;
                    // Names are appended per subscription with no de-duplication, so a template
                    // subscribed to twice contributes its names twice.
                    var templateNames = context.TemplateNames.Where(t => t.TemplateId == templateId).AsNoTracking().ToList();
                    if (templateNames.Any())
                        response.TemplateNames.AddRange(templateNames);
                }
                // The PDF array follows the dictionary's enumeration order, not the subscription
                // order.
                response.TemplatePdf = new TemplatePdf[allTemplatePdf.Values.Count];
                allTemplatePdf.Values.CopyTo(response.TemplatePdf, 0);

                SetSystemsAndProcessing(response, consumer.Id);

                // Cultures come from the licensee, while Convert picks per-subscription cultures
                // separately.
                response.CustomerData.AvailableCultures = consumer.AvailableCultures;

                // These four loads do not depend on the licensee; each opens its own context, so
                // they run after the main context's queries.
                AddResourceCultures(response);
                AddResourceCategories(response);
                AddResourceKeys(response);
                AddResourceValues(response);


            }
            // Reached only when no step above threw.
            response.IsSuccess = true;
            return response;
        }

        private void AddResourceCultures(SynchronizeTemplateRepositoryResponse response)
        {
            using (var context = _dbFactory.CreateDbContext())
            {
                var list = context.ResourceCulture.AsNoTracking().ToList();
                response.ResourceCultures = list;
            }
        }

        private void AddResourceCategories(SynchronizeTemplateRepositoryResponse response)
        {
            using (var context = _dbFactory.CreateDbContext())
            {
                var list = context.ResourceCategory.AsNoTracking().ToList();
                response.ResourceCategories = list;
            }
        }

        private void AddResourceKeys(SynchronizeTemplateRepositoryResponse response)
        {
            using (var context = _dbFactory.CreateDbContext())
            {
                // Only keys without a customer id are sent, leaving out customer-specific keys.
                var list = context.ResourceKey.Where(k => k.CustomerId == null).AsNoTracking().ToList();
                response.ResourceKeys = list;
            }
        }

        private void AddResourceValues(SynchronizeTemplateRepositoryResponse response)
        {
            using (var context = _dbFactory.CreateDbContext())
            {
                // Only base values are sent; other values are filtered out here.
                var list = context.ResourceValue.Where(v => v.IsBaseValue).AsNoTracking().ToList();
                response.ResourceValues = list;
            }
        }

        /// <summary>
        /// The argument check covers only invokerConsumer; the other rows are dereferenced directly
        /// and must not be null.
        /// </summary>
        private SynchronizedSubscription Convert(Template row, TemplateVersion version, Subscription subscriptionRow, Customer invokerConsumer, Category category)
        {
            if (invokerConsumer == null) throw new ArgumentNullException("invokerConsumer");
            SynchronizedSubscription ret = new SynchronizedSubscription();
            ret.SubscriptionID = subscriptionRow.Id;
            ret.PropertyBag = subscriptionRow.PropertyBag;
            // Null dates are left unset on the result rather than copied.
            if (subscriptionRow.FromDate.HasValue)
            {
                ret.FromDate = subscriptionRow.FromDate;
            }
            if (subscriptionRow.ToDate.HasValue)
            {
                ret.ToDate = subscriptionRow.ToDate;
            }

            var template = new SynchronizedTemplate();
            ret.Template = template;
            template.CategoryDescription = category.Description;
            template.CategoryID = category.Id;
            template.CategoryName = category.Name;
            template.Commment = row.Comment;
            template.CreatedOn = row.CreatedOn;
            template.Name = row.Name;
            // ShortName takes the FormId of the row passed in, while FormID below comes from the
            // repository's copy of the template.
            template.ShortName = row.FormId;
            template.TemplateID = row.Id;
            // The repository result is used without a null check; a null FormId becomes an empty
            // string.
            var template3 = _templateRepository.GetByTemplateId(row.Id);
            template.FormID = template3.FormId ?? string.Empty;
            template.FriendlyPdfResponse = template3.FriendlyPDFResponse;
            template.FriendlyPdfPrint = template3.FriendlyPDFPrint;
            template.UpdateSavedToCurrentVersion = template3.UpdateSavedToCurrentVersion;

            template.Version = new SynchronizedVersion
            {
                Binary = _templateVersionRepository.GetBinary(row.CurrentVersionId),
                Json = _templateVersionRepository.GetJson(row.CurrentVersionId),
                Comment = version.Comment,
                CreatedOn = version.CreatedOn,
                VersionID = version.Id,
                VersionNumber = (int)version.Version
            };

            // The identifier joins template and version ids with '#', for example "T#V" for
            // template T at version V, and selects that version's resources.
            string documentIdentifier = string.Format("{0}#{1}", template.TemplateID, template.Version.VersionID);
            ret.Resources = _resourceRepository.GetResources(_configurationSettings.ResourceFolder, documentIdentifier).ToArray();

            // Cultures fall back from the subscription to the licensee; if both are null or empty
            // the field is left unset.
            if (!string.IsNullOrEmpty(subscriptionRow.AvailableCultures))
                ret.AvailableCultures = subscriptionRow.AvailableCultures;
            else if (!string.IsNullOrEmpty(invokerConsumer.AvailableCultures))
                ret.AvailableCultures = invokerConsumer.AvailableCultures;

            return ret;
        }
    }
}
