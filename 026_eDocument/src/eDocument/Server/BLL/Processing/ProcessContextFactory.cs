/*
 * Builds a ProcessContext for a ProcessRequest. It resolves a fresh context, copies the request's
 * settings onto it, then loads in order the consumer, template version, template, flow object,
 * subscription with its destination system and mail receipt, core model and document. The order
 * matters because later lookups use earlier results: the template comes from the template version,
 * and the subscription from the template. When a required piece is missing, Create returns null
 * and sets errorMessage; on success errorMessage is null. Lookups that use Single throw instead of
 * returning an error.
 */
using System;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Core.Actions;
using eDocument.Model;
using eDocument.Server.BLL.AbstractionLayer;
using Common.Logging;
using eDocument.Core.Model;

namespace eDocument.Server.BLL.Processing
{
	internal class ProcessContextFactory : IProcessContextFactory, Api.Common.IApiService
	{
		private readonly IScopedServiceLocator _serviceLocator;
		private readonly IConsumerRepository _consumerRepository;
		private readonly ITemplateVersionRepository _templateVersionRepository;
		private readonly ITemplateRepository _templateRepository;
		private readonly ICoreModelRepository _coreModelRepository;
		private readonly IResourceRepository _resourceRepository;
		private readonly IAttachmentRepository _attachmentRepository;
		private readonly IDbFactory _dbFactory;
		private readonly SubscriptionRepository _subscriptionRepository;
		private readonly Api.Common.IConfigurationSettings _configurationSettings;

		public ProcessContextFactory(
			IScopedServiceLocator serviceLocator, 
			IAttachmentRepository attachmentRepository,
			ITemplateVersionRepository templateVersionRepository, 
			ITemplateRepository templateRepository, 
			ICoreModelRepository coreModelRepository, 
			IResourceRepository resourceRepository, 
			IDbFactory dbFactory, 
			SubscriptionRepository subscriptionRepository, 
			IConsumerRepository consumerRepository,
			Api.Common.IConfigurationSettings configurationSettings)
		{
			// Only serviceLocator is checked; the other dependencies are stored as given.
			if (serviceLocator == null) throw new ArgumentNullException("serviceLocator");
			_serviceLocator = serviceLocator;
			_attachmentRepository = attachmentRepository;
			_templateVersionRepository = templateVersionRepository;
			_templateRepository = templateRepository;
			_coreModelRepository = coreModelRepository;
			_resourceRepository = resourceRepository;
			_dbFactory = dbFactory;
			_subscriptionRepository = subscriptionRepository;
			_consumerRepository = consumerRepository;
			_configurationSettings = configurationSettings;
		}

		public ProcessContext Create(ProcessRequest request, out string errorMessage)
		{
			if (request == null)
			{
				throw new ArgumentNullException("request");
			}

			// Resolved through the locator so that ProcessContext's constructor dependencies are
			// supplied.
			var context = _serviceLocator.Resolve<ProcessContext>();
			context.AttachmentRepository = _attachmentRepository;
			context.ProcessModes = request.ProcessMode;
			context.EndpointName = request.EndpointName;
			context.ResumeInformation = request.ResumeInformation;
			context.Instance = request.Instance;
			context.DryRun = request.DryRun;
			context.PersistExecutionResult = request.PersistExecutionResult;
			context.InvokerConsumer = _consumerRepository.GetByCustomerId(request.Instance.CustomerId);
			context.IsCloud = _configurationSettings.IsCloud;
			if (context.InvokerConsumer == null)
			{
				errorMessage = string.Format("Unable to find the InvokerConsumer based on SubmittedByConsumerID for eDocumentInstance: {0}", request.Instance);
				return null;
			}
			using (eDocument.Model.PriroroContext dbContext = _dbFactory.CreateDbContext())
			{
				// Copies JsonProperties from the customer row onto the consumer. Single throws if
				// no customer row has the instance's CustomerId.
				eDocument.Model.Customer customerRow = dbContext.Customers.Single(c => c.Id == request.Instance.CustomerId);
				context.InvokerConsumer.JsonProperties = customerRow.JsonProperties;
			}
			var baseurl = System.Configuration.ConfigurationManager.AppSettings["eDocument.Api.LogoUrl"];
			// Runs only for a Customer consumer that has an ImageUrl, and only when the logo base
			// setting exists. An ImageUrl that is already absolute is kept. Otherwise it is
			// appended to the base after a trailing "/" is ensured: a base ending "logos" with
			// ImageUrl "a.png" gives "logos/a.png". If neither form parses, ImageUrl is left
			// unchanged.
			if (context.InvokerConsumer is eDocument.Model.Customer customer && !string.IsNullOrEmpty(customer.ImageUrl) && !string.IsNullOrEmpty(baseurl))
			{
				bool ok = Uri.TryCreate(customer.ImageUrl, UriKind.Absolute, out Uri uriResult);
				if (!baseurl.EndsWith("/")) baseurl += "/";
				if (!ok) ok = Uri.TryCreate(baseurl + customer.ImageUrl, UriKind.Absolute, out uriResult);
				if (ok) context.InvokerConsumer.ImageUrl = uriResult.ToString();
			}
			context.TemplateVersion = _templateVersionRepository.GetByVersionId(request.Instance.TemplateVersionId);

			if (context.TemplateVersion == null)
			{
				errorMessage = "Unable to find the eDocumentTemplateVersion for the given eDocumentInstance.";
				return null;
			}
			var templateRow = _templateRepository.GetByTemplateVersionId(context.TemplateVersion.Id);
			if (templateRow == null)
			{
				errorMessage = "Unable to find the eDocumentTemplate for the given eDocumentInstance.";
				return null;
			}
            using (eDocument.Model.PriroroContext priroroContext = _dbFactory.CreateDbContext())
            {
                // The template is reloaded from its own database context by id. FlowObject is
                // optional: it is read without tracking and is null when the instance has none.
                context.Template = priroroContext.Templates.Single(t => t.Id == templateRow.Id);
                context.FlowObject = priroroContext.FlowObjects.AsNoTracking()
                    .SingleOrDefault(x => x.InstanceId == request.Instance.Id);
            }
			var template = _templateRepository.GetByTemplateId(context.Template.Id);

			// The subscription is optional. When none exists, Subscription, DestinationSystem and
			// MailReceipt remain unset.
			var subscription = _subscriptionRepository.GetBySubscribedByCustomerIdAndTemplateId(request.Instance.CustomerId, template.Id);
		
			if (subscription != null)
			{
				context.Subscription = subscription;
				Log.Debug($"Detected subscription {subscription.Id}");
				// A destination system is loaded only when the subscription names a non-empty id.
				if (context.Subscription.DestinationSystemId != null && context.Subscription.DestinationSystemId != Guid.Empty) {
					using (eDocument.Model.PriroroContext dbContext = _dbFactory.CreateDbContext()) {
						context.DestinationSystem = dbContext.DestinationSystems.AsNoTracking().Single(x => x.Id == context.Subscription.DestinationSystemId.Value);
					}
				}
			}

			if (context.Subscription != null) {
				using (var priroroContext = _dbFactory.CreateDbContext()) {
					eDocument.Model.Subscription sub = priroroContext.Subscriptions.Single(s => s.Id == context.Subscription.Id);
					if (sub.MailReceiptId != null) {
						// The mail receipt is copied into a MailReceiptImpl. Single requires
						// exactly one content row for the receipt, otherwise it throws.
						eDocument.Model.MailReceipt mailReceipt = priroroContext.MailReceipts.Single(m => m.Id == sub.MailReceiptId);
						context.MailReceipt = new MailReceiptImpl();
						eDocument.Model.MailReceiptContent mailReceiptContent = priroroContext.MailReceiptContents.Single(c => c.MailReceiptId == mailReceipt.Id);
						context.MailReceipt.Body = mailReceiptContent.Body;
						context.MailReceipt.Subject = mailReceiptContent.Subject;
						context.MailReceipt.FromAddress = mailReceipt.FromAddress;
						context.MailReceipt.IsFromCustomer = mailReceipt.IsFromCustomer;
						context.MailReceipt.IsHtml = mailReceipt.IsHtml;
						context.MailReceipt.IsReceipt = mailReceipt.IsReceipt;
						context.MailReceipt.ToAddress = mailReceipt.ToAddress;
					}
				}
			}

            // The core model is built with ApplyTasks.CommittedOnly. It receives the same
            // attachment repository as the context.
            context.CoreModel = _coreModelRepository.GetCoreModelAsObject(request.Instance.Id, ApplyTasks.CommittedOnly);

            if (context.CoreModel == null)
            {
                errorMessage = "Failed to ensure coremodel. No coremodel for instanceid = " + request.Instance.Id;
                return null;
            }
            context.CoreModel.AttachmentRepository = _attachmentRepository;

            // When the core model has an EffectiveUICulture, the name of the template entity
            // loaded above is overwritten with its localized name.
            if (context.Template != null && context.CoreModel != null
					&& !string.IsNullOrWhiteSpace(context.CoreModel.EffectiveUICulture))
			{
				var templateNameRepository = _serviceLocator.Resolve<ITemplateNameRepository>();
				context.Template.Name = templateNameRepository.GetTemplateName(
					context.Template, context.CoreModel.EffectiveUICulture);
			}

            // The document is fetched by the core model's template version id. Resources are then
            // applied into it using the core model before the context is returned.
            context.Document = _templateVersionRepository.GetEDocumentObject(context.CoreModel.eDocumentTemplateVersionID);

			if (context.Document == null)
			{
				errorMessage = "Failed to ensure document binary. No document binary for instanceid = " + request.Instance.Id;
				return null;
			}
			_resourceRepository.ApplyResources(context.Document, context.CoreModel);
            errorMessage = null;
			return context;
		}

		private static readonly ILog Log = LogManager.GetLogger(typeof(ProcessContextFactory));
	}
}
