/*
 * Builds a ViewerContext for one viewer request: it gets or creates the core model, resolves the
 * submitting user, consumer, template and subscription, then wires up the iterator, execution
 * context and workflow state. Create drives the numbered Step methods in a fixed order, because
 * later steps read what earlier ones put on the model, for example the template version ID loaded
 * in Step 4 picks the template in Step 5. Every step reports failure through an out
 * DefaultErrorInformation, which HandleError passes to the caller's RaiseError delegate before
 * Create returns null. The core model is shared across requests through the session, and the
 * security and authorization checks are handed back to the host through the delegates given to the
 * constructor.
 */
namespace eDocument.Viewer.Model.Context
{
    using System;
    using global::Common.Logging;
    using eDocument.Core;
    using eDocument.Core.Actions;
    using eDocument.Core.Model;
    using eDocument.Core.Services.Service;
    using eDocument.Core.Util;
    using eDocument.Viewer.Model.Context.Cache;
    using eDocument.Viewer.Resources;
    using eDocument.Viewer.Services;
    using eDocument.Viewer.Util;
    using ViewerService = Services.ViewerService;
    using System.Globalization;
    using System.Xml;
    using System.Collections.Generic;
    using eDocument.Core.Services.Properties;
    using eDocument.Controls;
    using eDocument.Controls.Enhetsregisteret;
    using Autofac;
    using eDocument.Viewer.Events;
    using ZipCodesRepository = eDocument.Viewer.Model.Context.Cache.ZipCodeRepository;
    using Brevity;
    using System.Web;
    using eDocument.Viewer.Common;

    using eDocument.Viewer.Model.Integration;
    using eDocument.Integration.Dsf;
    using Device = eDocument.Core.Services.Service.Device;
    using SubmitUser = eDocument.Viewer.Services.SubmitUser;
    using ConsumerContext = eDocument.Viewer.Services.ConsumerContext;
    using ViewerRequest = eDocument.Viewer.Services.ViewerRequest;
    using SubscriptionContext = eDocument.Viewer.Services.SubscriptionContext;


    /// <summary>
    /// Factory (provider) which returns typed ViewerContext-objects by request.
    /// </summary>
    public class ViewerContextFactory
    {
        /// <summary>
        /// One logger for every instance; all steps and the error objects built here write through
        /// it.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(ViewerContextFactory).FullName);

        /// <summary>
        /// Used to build service requests and the zip code lookup; the first constructor also
        /// builds every repository from it.
        /// </summary>
        private readonly ViewerModel.Configuration _configuration;

        /// <summary>
        /// Optional hook passed to every request built by ViewerModel.CreateRequest, so the host
        /// can adjust outgoing service requests.
        /// </summary>
        private readonly System.Action<ViewerRequest> _updateRequest;
        
        /// <summary>
        /// Asked when the caller's security level is missing or below the required level; a false
        /// answer makes Create return null without raising an error.
        /// </summary>
        private readonly Func<RequiresHigherSecurityLevelArgs, bool> _requiresHigherSecurityLevel;

        /// <summary>
        /// Called from Step9 when a resumed instance is opened by another user or at another
        /// workflow endpoint; it is invoked without a null check, so it must be set whenever that
        /// branch can run.
        /// </summary>
        private readonly System.Action<AuthorizeEventArgs> _resumeAuthorizationRequired;

        /// <summary>
        /// Called when a Resume request has no logged-in user and the flow does not skip
        /// authorization; if it is null, Create reports an error instead.
        /// </summary>
        private readonly System.Action<ViewerEventArgs> _resumeAuthenticationRequired;

        /// <summary>
        /// Creates a new instance of ViewerContextFactory
        /// </summary>
        /// <param name="configuration"></param>
        /// <param name="resumeAuthorizationRequired"></param>
        /// <param name="resumeAuthenticationRequired"></param>
        /// <param name="updateRequest"></param>
        public ViewerContextFactory(ViewerModel.Configuration configuration, Func<RequiresHigherSecurityLevelArgs, bool> requiresHigherSecurityLevel, System.Action<AuthorizeEventArgs> resumeAuthorizationRequired, System.Action<ViewerEventArgs> resumeAuthenticationRequired, System.Action<ViewerRequest> updateRequest = null)
        {
            // Only configuration is checked here; the delegates may be null, and each call site
            // deals with that in its own way.
            if (configuration == null) throw new ArgumentNullException("configuration");

            _configuration = configuration;
            _updateRequest = updateRequest;
            _requiresHigherSecurityLevel = requiresHigherSecurityLevel;
            _resumeAuthorizationRequired = resumeAuthorizationRequired;
            _resumeAuthenticationRequired = resumeAuthenticationRequired;
            // One cache is shared by the consumer, template, preview, document and subscription
            // repositories.
            var cache = new CacheWrapper(configuration.ConfigurationSectionName);
            this.consumerRepository = new ConsumerRepository(configuration, cache, updateRequest);
            this.session = new SessionWrapper();
            this.templateRepository = new TemplateRepository(configuration, cache, updateRequest);
            this.previewRepository = new PreviewRepository(configuration, cache, updateRequest);
            this.documentRepository = new DocumentRepository(configuration, cache);
            this.viewerService = configuration.GetService();
            this.subscriptionRepository = new SubscriptionRepository(configuration, cache, updateRequest);
            // The attachment repository is uncached; it is later put on every model by
            // EnsureModelProperties.
            attachmentRepository = new ViewerServiceAttachmentRepository(configuration, updateRequest);
            
        }

        /// <summary>
        /// Creates a new instance of ViewerContextFactory
        /// </summary>
        /// <param name="consumerRepository"></param>
        /// <param name="session"></param>
        /// <param name="templateRepository"></param>
        /// <param name="previewRepository"></param>
        /// <param name="documentRepository"></param>
        /// <param name="viewerService"></param>
        /// <param name="subscriptionRepository"></param>
        /// <param name="configuration"></param>
        /// <param name="resumeAuthorizationRequired"></param>
        /// <param name="resumeAuthenticationRequired"></param>
        /// <param name="updateRequest"></param>
        public ViewerContextFactory(IConsumerRepository consumerRepository, ISessionWrapper session, ITemplateRepository templateRepository, IPreviewRepository previewRepository, IDocumentRepository documentRepository, ViewerService viewerService, ISubscriptionRepository subscriptionRepository, ISettings settings, ViewerModel.Configuration configuration, Func<RequiresHigherSecurityLevelArgs, bool> requiresHigherSecurityLevel, System.Action<AuthorizeEventArgs> resumeAuthorizationRequired, System.Action<ViewerEventArgs> resumeAuthenticationRequired, System.Action<ViewerRequest> updateRequest = null)
        {
            // The injected services are all required; configuration and the delegates are stored
            // unchecked.
            if (consumerRepository == null) throw new ArgumentNullException("consumerRepository");

            if (session == null) throw new ArgumentNullException("session");

            if (templateRepository == null) throw new ArgumentNullException("templateRepository");

            if (previewRepository == null) throw new ArgumentNullException("previewRepository");

            if (documentRepository == null) throw new ArgumentNullException("documentRepository");

            if (viewerService == null) throw new ArgumentNullException("viewerService");

            if (subscriptionRepository == null) throw new ArgumentNullException("subscriptionRepository");

            if (settings == null) throw new ArgumentNullException("settings");

            this.consumerRepository = consumerRepository;
            this.session = session;
            this.templateRepository = templateRepository;
            this.previewRepository = previewRepository;
            this.documentRepository = documentRepository;
            this.viewerService = viewerService;
            this.subscriptionRepository = subscriptionRepository;
            _configuration = configuration;
            _updateRequest = updateRequest;
            _requiresHigherSecurityLevel = requiresHigherSecurityLevel;
            _resumeAuthorizationRequired = resumeAuthorizationRequired;
            _resumeAuthenticationRequired = resumeAuthenticationRequired;
            // Still built from configuration, so a null configuration reaches this constructor
            // call unchecked.
            attachmentRepository = new ViewerServiceAttachmentRepository(configuration, updateRequest);
        }
        
        /// <summary>
        /// Session slot where Step1 stores a new core model and later reads it back when
        /// initializeCoreModel is false.
        /// </summary>
        public const string VIEWERMODEL_SESSIONKEY = "____coremodel";

        private readonly IConsumerRepository consumerRepository;
        private readonly ISessionWrapper session;
        private readonly ITemplateRepository templateRepository;
        private readonly IPreviewRepository previewRepository;
        private readonly IDocumentRepository documentRepository;
        private readonly ViewerService viewerService;
        private readonly ISubscriptionRepository subscriptionRepository;
        private readonly IAttachmentRepository attachmentRepository;

        /// <summary>
        /// Receives each step's error; Create requires it non-null because HandleError calls it
        /// directly.
        /// </summary>
        public delegate void RaiseError(IErrorInformation item);

        /// <summary>
        /// Raised at the end of Create when loading the instance changed the culture that will
        /// actually be shown.
        /// </summary>
        public delegate void NotifyCultureChanged(SelectedCultureChangedArgs args);

        /// <summary>
        /// Returns null after any reported error or a refused security upgrade, otherwise a fully
        /// built context; objectID is a Guid or a string whose meaning depends on viewerMode and on
        /// the payment callback flag.
        /// </summary>
        public ViewerContext Create(ViewerMode viewerMode, bool initializeCoreModel, string submitUserUsername, string submitUserNamespace, 
            ConsumerShareMode consumerShareMode, CultureInfo preferredUICulture, RaiseError errorDelegate, object objectID, int? version, Guid subscriberConsumerID, 
            NotifyCultureChanged notifyCultureChanged, Uri url, CopySettings copySettings, bool ignoreSubmitUser, int? currentSecurityLevel, 
            Device preferredDevice, System.Action<DeviceChangedEventArgs> onEffectiveDeviceChanged, 
            string subscriberUsername= null,
            string workflowEndpointName = null)
        {
            log.Debug("Create() start");
            if (preferredUICulture == null) throw new ArgumentNullException("preferredUICulture");

            if (errorDelegate == null) throw new ArgumentNullException("errorDelegate");

            // Undefined is rejected before any session or service access, so no model is created
            // or stored.
            if (viewerMode == ViewerMode.Undefined)
            {
                var errorInfo = new DefaultErrorInformation(log);
                errorInfo.ErrorCode = "05";
                errorInfo.Message = "Unsupported ViewerMode = "+viewerMode.ToString();
                errorDelegate(errorInfo);
                return null;
            }


            DefaultErrorInformation resumeFromOrgError;
            // The returned model is already in the session when initializing, so later failures
            // leave that new model stored.
            var model = Step1_GetModel(initializeCoreModel, out resumeFromOrgError, preferredUICulture);

            // On failure Step1 returns a null model, so this check must come before the model is
            // read below.
            if (HandleError(resumeFromOrgError, errorDelegate)) return null;



            // Captured before instance data is loaded so the final culture comparison only fires
            // when loading changed it.
            var effectiveUICultureBeforeMerge = model.EffectiveUICulture;

            // A null user means anonymous; steps treat it as "no submit user" rather than failing.
            var user = Step2_GetUser(submitUserUsername, submitUserNamespace);

            //Consumer must be retrieved regardless of initializeCoreModel since we must validate securitylevel on ConsumerContext.
            DefaultErrorInformation consumerError;
            var consumer = Step3_GetConsumer(subscriberConsumerID, out consumerError);

            if (HandleError(consumerError, errorDelegate)) return null;

            DefaultErrorInformation  resumeFromOrgError2;
            // Must run before the template is fetched, since the loaded model may carry the
            // template version the instance was saved with.
            Step4_LoadModelData(initializeCoreModel, model, viewerMode, user, consumerShareMode, subscriberConsumerID, objectID,  out resumeFromOrgError2, copySettings, ignoreSubmitUser, workflowEndpointName);
            if (HandleError(resumeFromOrgError2, errorDelegate))  return null;

          

            object tempObjectID;
            if (model.eDocumentTemplateVersionID != Guid.Empty) //If we are in subscription-mode, we need to load the initial template (version), not the version defined on SubscriptionTemplate in DB
                tempObjectID = model.eDocumentTemplateVersionID;
            else
                tempObjectID = objectID;

            DefaultErrorInformation resumeFromOrgError3;
            var template = Step5_GetTemplate(tempObjectID, version, initializeCoreModel, viewerMode, out resumeFromOrgError3, preferredDevice, onEffectiveDeviceChanged, subscriberUsername);

            if (HandleError(resumeFromOrgError3, errorDelegate)) return null;

            // Copies the template's device name onto the model, so both agree for the rest of the
            // request.
            model.DeviceName = template.DeviceName;

            // True only when the flow names the AuthorizedTrue type, matched case-insensitively
            // against its full type name; a missing flow or empty AuthorizationType leaves
            // authorization on.
            var skipAuthorization = template.Flow != null && !string.IsNullOrEmpty(template.Flow.AuthorizationType) && template.Flow.AuthorizationType.ToUpperInvariant().Equals(typeof(AuthorizedTrue).FullName.ToUpperInvariant());
                

            bool isUserLoggedin = !string.IsNullOrEmpty(submitUserUsername);
            // Only Resume needs a login here; new, copy and preview requests may run anonymously.
            bool resumeRequireLogin = (viewerMode == ViewerMode.Resume) && (!isUserLoggedin) && !skipAuthorization;
            log.DebugFormat("ViewerContextFactory.Create(SubmitUsername = " + submitUserUsername+ ")");
            log.DebugFormat("RequireLogin = " + resumeRequireLogin);
            log.DebugFormat("IsUserLoggedin = " + isUserLoggedin);
            log.DebugFormat("SkipAuth = " + skipAuthorization);
            // A "pay" item in the current HttpContext marks a payment callback, which skips the
            // login and security-level checks below and is also read by Step4 and Step5.
            var isPaymentCallback = HttpContext.Current.Items["pay"] != null;

            if (!isPaymentCallback && resumeRequireLogin)
            {
                // After the callback returns, Create carries on and builds the context; only a
                // missing callback stops it.
                if (_resumeAuthenticationRequired != null) _resumeAuthenticationRequired(new ViewerEventArgs());
                else {
                    HandleError(new DefaultErrorInformation(log, "Authentication required, but no _resumeAuthenticationRequired provided.", "errX"), errorDelegate);
                    return null;
                }
            }

            SubscriptionContext subscriptionContext = null;

            // Preview never loads a subscription, so the subscription context stays null in that
            // mode.
            if (viewerMode != ViewerMode.Preview)
            {
                DefaultErrorInformation resumeFromOrgError4;

                subscriptionContext = Step6_GetSubscription(template, subscriberConsumerID, out resumeFromOrgError4);

                if (HandleError(resumeFromOrgError4, errorDelegate)) return null;
            }
            
            #region  Merge template securitylevel/encryption into instance - CoreModel.

            if (initializeCoreModel && !skipAuthorization) // Merge should only happen once if applicable.
            {
                if (isPaymentCallback)
                {
                    // Continue nothing to do.
                }
                else
                {
                    // Resume takes the required level from the instance's own metadata, while the
                    // other modes use the subscription level first and fall back to the template
                    // level.
                    if (viewerMode == ViewerMode.Resume)
                    {
                        int? securityLevel = null;
                        string templateSecurityLevel;

                        // For a resumed instance, the level stored in the instance's priroro:AuthInfo
                        // metadata is the requirement. The subscription or template level only
                        // decides whether the CPR upgrade applies. If the metadata has no level,
                        // no check is made.
                        if (subscriptionContext?.SecurityLevel != null)
                            securityLevel = subscriptionContext.SecurityLevel.Value;
                        else if (template.SecurityLevel != null)
                            securityLevel = template.SecurityLevel.Value;

                        // Reads the SecurityLevel value stored under the priroro:AuthInfo metadata
                        // field; a null result means no check is made for this instance.
                        templateSecurityLevel = model.GetMeta(new FieldIdentificator("priroro:AuthInfo"), "SecurityLevel");

                        if (templateSecurityLevel != null)
                        {
                            // Security levels are plain numbers in this core: the instance's own
                            // level stands (the named CPR-validation levels, one raised to the
                            // other, exist no more).

                            if (currentSecurityLevel == null || currentSecurityLevel < templateSecurityLevel.ToInt())
                                if (!_requiresHigherSecurityLevel(new RequiresHigherSecurityLevelArgs { CurrentSecurityLevel = currentSecurityLevel, RequiredSecurityLevel = templateSecurityLevel.ToInt() })) return null;
                        }
                    }
                    else
                    {
                        // Subscription level wins over template level; for example with
                        // subscription level 4 and template level 3, a caller at level 3 is asked
                        // to reach 4.
                        if (subscriptionContext != null && subscriptionContext.SecurityLevel != null)
                        {
                            if (currentSecurityLevel == null || (currentSecurityLevel < subscriptionContext.SecurityLevel))
                                if (!_requiresHigherSecurityLevel(new RequiresHigherSecurityLevelArgs { CurrentSecurityLevel = currentSecurityLevel, RequiredSecurityLevel = subscriptionContext.SecurityLevel.Value })) return null;
                        }
                        else if (template.SecurityLevel != null)
                        {
                            if (currentSecurityLevel == null || (currentSecurityLevel < template.SecurityLevel))
                                if (!_requiresHigherSecurityLevel(new RequiresHigherSecurityLevelArgs { CurrentSecurityLevel = currentSecurityLevel, RequiredSecurityLevel = template.SecurityLevel.Value })) return null;
                        }
                    }
                }
                // Encryption settings are merged only for new instances; resumed and copied
                // instances keep what they loaded.
                if (viewerMode == ViewerMode.NewInstance)
                {
                    // When the subscription defines an encryption mode it decides alone: a mode of
                    // 0 sets nothing and the consumer's mode is not consulted.
                    if (subscriptionContext != null && subscriptionContext.EncryptionMode != null)
                    {
                        if (subscriptionContext.EncryptionMode != 0)
                        {
                            model.EncryptionMode = (Encrypt)subscriptionContext.EncryptionMode.Value;
                            model.EncryptionKeyId = subscriptionContext.EncryptionKeyId;
                            model.EncryptionKey = subscriptionContext.EncryptionKey;
                        }
                    }
                    else if((consumer.Consumer.EncryptionMode ?? 0) != 0)
                    {
                        // The server sends the consumer's key on its context.
                        model.EncryptionMode = (Encrypt)consumer.Consumer.EncryptionMode.Value;
                        model.EncryptionKeyId = consumer.EncryptionKeyId;
                        model.EncryptionKey = consumer.EncryptionKey;
                    }
                }
            }
            #endregion

            // Cultures are worked out from the consumer, subscription and mode before the iterator
            // is built, since the document is loaded for these cultures.
            ICollection<string> availableCultures = ViewerContext.GetAvailableCultures(consumer, subscriptionContext, viewerMode);

            var iterator = Step7_GetIterator(model, template, availableCultures);

            // Runs after the iterator is built and before the context exists, so the template and
            // consumer IDs are on the model by the time the execution context and workflow read
            // it.
            EnsureModelProperties(model, template, user, url, consumer);

            var context = new ViewerContext(viewerMode, iterator, model, consumer, template, user, subscriptionContext);
            // Set before Step8, which copies this level into the execution context.
            context.SecurityLevel = currentSecurityLevel;
            Step8_CreateExecutionContext(context);
            Step9_SetupWorkflow(context, user, initializeCoreModel, skipAuthorization);

            log.Debug("IteratorLocation set to: " + context.Iterator.SectionLocation);

            log.Debug("Create() end");

            // Notifies only when loading moved the effective culture and the result is not the
            // culture the caller asked for; for example preferred "en-US", before "en-US", after
            // "nb-NO" fires once.
            if (model.EffectiveUICulture != effectiveUICultureBeforeMerge && model.EffectiveUICulture != preferredUICulture.Name)
            {
                if (notifyCultureChanged != null)
                {
                    notifyCultureChanged(new SelectedCultureChangedArgs(new CultureInfo(model.EffectiveUICulture)));
                }
            }
            return context;
        }

        /// <summary>
        /// Adds the per-request Autofac container and the core model to the prefill execution
        /// context built in Step8.
        /// </summary>
        public class ExecutionContext : eDocument.Core.PrefillExecution.ExecutionContext
        {
            public IContainer Container { get; set; }
            public ICoreModel Model { get; set; }
        }

        /// <summary>
        /// Builds a fresh container for each context, so registered services are not shared between
        /// requests.
        /// </summary>
        internal void Step8_CreateExecutionContext(ViewerContext context)
        {
            var consumerService = new DsfConsumerService(context.ConsumerContext.DsfConsumer);

            Autofac.ContainerBuilder containerBuilder = new Autofac.ContainerBuilder();
            
            // Registered as an instance so prefills resolve the service bound to this request's
            // DSF consumer.
            containerBuilder.RegisterInstance(consumerService).As<IDsfConsumerService>();
            // The population register's lookup, which the DSF prefills resolve from the context's DependencyContainer.
            containerBuilder.RegisterType<eDocument.Integration.Dsf.Freg.FregService>().As<eDocument.Integration.Dsf.Freg.IFregService>();
            // The database factory is shared for the life of this container as one registered
            // instance.
            containerBuilder.RegisterInstance(new eDocument.Model.DefaultDbFactory()).As<eDocument.Model.IDbFactory>();
            var container = containerBuilder.Build();
            // The service locator wraps the same container, and the resolver built from it becomes
            // the context's DependencyContainer.
            var serviceLocator = new eDocument.Api.Core.AutofacServiceLocator();
            serviceLocator.SetContainer(container);

            DefaultErrorInformation cityInfo;

            // Cities come from the zip code repository on every call; its error output goes to
            // cityInfo and does not stop context creation.
            context.ExecutionContext = new ExecutionContext
            {
                Consumer = context.ConsumerContext.Consumer,
                DsfConsumer = context.ConsumerContext.DsfConsumer,
                Model = context.CoreModel,
                Subscription = context.SubscriptionContext,
                Cities = ZipCodesRepository.GetZipCodes(this._configuration, out cityInfo),
                SecurityLevel = context.SecurityLevel,
                EnhetsregisteretConsumer = context.ConsumerContext.EnhetsregisteretConsumer,
                Container = container,
                DependencyContainer = new eDocument.Server.BLL.Processing.Actions.AutofacResolver(serviceLocator)
            };
        }
        
        /// <summary>
        /// Preview only applies a query string override, other modes need a flow, and only new
        /// instances get a start endpoint written.
        /// </summary>
        internal void Step9_SetupWorkflow(ViewerContext context, SubmitUser user, bool initializeCoreModel, bool skipAuthorization)
        {

            string currentEndpoint;

            // Preview reads the query string from HttpContext.Current, so it needs a live HTTP
            // request.
            if (context.ViewerMode == ViewerMode.Preview)
            {
                //Override currentendpoint with any specified propertylayer from the querystring.
                string propertyLayer = HttpContext.Current.Request.QueryString["propertylayer"];

                if (!string.IsNullOrEmpty(propertyLayer))
                    context.CoreModel.SetMeta("priroro:Workflow.CurrentEndpoint", propertyLayer);
            }
            else
            {
                // Templates without a flow have no workflow metadata to set or check.
                if (context.Template.Flow == null) return;

                // Null when the flow has no start status; the NewInstance branch below then throws
                // before writing it.
                currentEndpoint = context.Template.Flow.StartStatus?.ParentEndpoint.Name;

                // Only fills the start state when the model has no endpoint yet, so prefill data
                // that already set one is kept.
                if (context.ViewerMode == ViewerMode.NewInstance && string.IsNullOrEmpty(context.CoreModel.GetMeta("priroro:Workflow.CurrentEndpoint")))
                {
                    if (context.Template.Flow.StartStatus == null)
                        throw new Exception("Needed to set initial endpoint, but no StartStatus is defined for FlowProcess '{0}'. Please define a StartEndpoint for this workflow.".FormatWith(context.Template.Flow.Name));

                    string currentStatus = context.Template.Flow.StartStatus.Name;

                    context.CoreModel.SetMeta("priroro:Workflow.CurrentEndpoint", currentEndpoint);
                    context.CoreModel.SetMeta("priroro:Workflow.CurrentStatus", currentStatus);
                }
                else if (initializeCoreModel && context.ViewerMode == ViewerMode.Resume)
                {
                    if (skipAuthorization == false)
                    {
                        // The variable holds the stored endpoint name, which is compared with the
                        // flow's start endpoint.
                        string currentUser = context.CoreModel.GetMeta("priroro:Workflow.CurrentEndpoint");
                        string currentStatus = context.CoreModel.GetMeta("priroro:Workflow.CurrentStatus");

                        // A null user compares as null, so an anonymous caller on an instance with
                        // a stored submitter counts as a change.
                        bool changeUser = context.CoreModel.SubmituserUsername != user?.Username;
                        // For example a stored endpoint "Approver" against a start endpoint
                        // "Applicant" counts as a change and triggers the authorization callback.
                        bool changeEndpoint = (currentUser == currentEndpoint) ? false : true;

                        if (changeUser || changeEndpoint)
                        {
                            AuthorizeEventArgs authorizeEventArgs = new AuthorizeEventArgs
                            (
                                user?.Username,
                                context.CoreModel.SubmituserUsername,
                                currentUser,
                                currentStatus,
                                context.CoreModel.ReferenceNumber,
                                context.Template.Flow.AuthorizationType,
                                context.Iterator.Document,
                                context.CoreModel
                            );

                            _resumeAuthorizationRequired(authorizeEventArgs);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The document is loaded for the available cultures, and the model's stored location
        /// decides where the iterator starts.
        /// </summary>
        internal IeDocumentIterator Step7_GetIterator(Core.Model.ICoreModel model, eDocumentTemplate template, ICollection<string> availableCultures)
        {
            // Wraps the document built by the document repository for this template, model and
            // culture list.
            Core.IeDocumentIterator iterator = new Core.eDocumentIterator(documentRepository.GetDocument(template, model, availableCultures));
            
            //SectionLocation should only be read from the model if Custom start indexes is not passed in the ViewerModel.AddQueryStringParameters().
            if (model.IteratorLocation.PathIndex == -1) model.IteratorLocation.PathIndex=0;
                // Runs whatever PathIndex was, so the iterator always starts from the model's
                // location object.
                iterator.SectionLocation = model.IteratorLocation;

            // PathIndex was just raised from -1 to 0, so only a SectionIndex of -1 moves to the
            // first page here.
            if (model.IteratorLocation.PathIndex == -1 || model.IteratorLocation.SectionIndex == -1)
            {
                // A template with no page the model can show fails with an exception rather than
                // an error object.
                if (!iterator.CanMoveNext(model)) throw new Exception("No pages to display.");
                iterator.MoveNext(model);
            }

            return iterator;
        }

        /// <summary>
        /// Stamps the template, consumer, URL and user details onto the model on every Create,
        /// including reused session models.
        /// </summary>
        private void EnsureModelProperties(ICoreModel model, eDocumentTemplate template, SubmitUser user, System.Uri url, ConsumerContext consumer)
        {
            // Properties that alwayd need to have a value.
            model.AttachmentRepository = attachmentRepository;
            model.eDocumentTemplateID = template.eDocumentTemplateID;
            model.eDocumentTemplateVersionID = template.eDocumentTemplateVersionID;
            model.ViewerUrl = url?.ToString();
            // The placeholder for fields without a value is read in the model's effective culture,
            // so EffectiveUICulture must be set by now.
            model.UnspecifiedFieldValue = TextProperties.ResourceManager.GetString("SummaryPage_ItemWihtoutValueText", new CultureInfo(model.EffectiveUICulture));

            model.eDocumentTemplateVersionNumber = template.VersionNumber;
            model.eDocumentTemplateName = template.Name;
            // The model keeps the template's short name as its FormId.
            model.FormId = template.FormID;
            model.ConsumerID = consumer.Consumer.ConsumerID;
            // The submit user is filled only when the model has none, so a resumed instance keeps
            // the user it was saved with.
            if (user !=null && string.IsNullOrEmpty(model.SubmituserUsername))
            {
                model.SubmituserUsername = user.Username;
                model.SubmituserNamespace = user.Namespace;
            }

            if (template.TemplateRepositoryUrl != null)
            {
                // The constructor that takes a plain string needs an absolute URI and throws on a
                // relative one.
                model.TemplateRepositoryUrl = new Uri(template.TemplateRepositoryUrl);
            }
        }


        /// <summary>
        /// Either creates and stores a new model or reuses the session model; a reused model with
        /// another preferred culture has its culture state cleared.
        /// </summary>
        internal ICoreModel Step1_GetModel(bool initializeCoreModel, out DefaultErrorInformation error, CultureInfo preferredUICulture)
        {
            ICoreModel model;

            if (initializeCoreModel == true)
            {
                // The new model replaces any model stored under the same session key, so a fresh
                // start drops earlier state.
                model = new CoreModel(true);
                model.PreferredUICulture = preferredUICulture.Name;

                session[VIEWERMODEL_SESSIONKEY] = model;
            }
            else
            {
                model = (ICoreModel)session[VIEWERMODEL_SESSIONKEY];

                if (model != null)
                {
                    log.Debug("Argument initializeCoreModel == false. Retrieved existing Core.Model from session.");

                    // Clearing the applied and effective cultures makes them be worked out again
                    // from the new preferred culture.
                    if (model.PreferredUICulture != preferredUICulture.Name)
                    {
                        model.PreferredUICulture = preferredUICulture.Name;
                        model.AppliedUICultures = null;
                        model.EffectiveUICulture = null;
                    }
                }
                else
                {
                    // A missing session model is reported, not created, because the caller said
                    // the model should already exist.
                    error = new DefaultErrorInformation(log) {ErrorCode = "16", Message = "Argument initializeCoreModel == false. Tried to retrieve existing Core.Model from session, but was not found."};
                    return null;
                }
            }

            error = null;

            return model;
        }

        /// <summary>
        /// Forwards to the consumer repository; it runs for every Create, and the consumer feeds
        /// encryption, cultures and the execution context.
        /// </summary>
        internal ConsumerContext Step3_GetConsumer(Guid subscriberConsumerID, out DefaultErrorInformation error)
        {
            return this.consumerRepository.GetConsumer(out error, subscriberConsumerID);
        }

        /// <summary>
        /// Fills the model from the preview, copy source, prefill or saved instance, but only when
        /// initializing; otherwise the session model is used as is and error is null.
        /// </summary>
        internal void Step4_LoadModelData(bool initializeModel, ICoreModel model, ViewerMode viewerMode, SubmitUser user, ConsumerShareMode consumerShareMode, Guid subscriberConsumerID, object objectID,  out DefaultErrorInformation error, CopySettings copySettings, bool ignoreSubmitUser, string workflowEndpointName)
        {
        
            if (initializeModel)
            {
                if(viewerMode == ViewerMode.Preview)
                {
                    // Preview IDs go through ToString, so either a Guid or a string objectID works
                    // here.
                    var preview = previewRepository.GetPreview(new Guid(objectID.ToString()), out error);
                    if (error != null) return;

                    if (!string.IsNullOrEmpty(preview.ModelXml))
                        model.LoadXml(preview.ModelXml.ToXml());
                }
                // A separate if, not else-if: a preview falls through the chain below without
                // matching, and error is then cleared at the end.
                if (viewerMode == ViewerMode.CopyInstance)
                {
                    var request = ViewerModel.CreateRequest<CopyInstanceRequest>(_configuration, _updateRequest);
                    request.AuthorizeFor = copySettings.Authorization;
                    // The copy source is read by casting objectID to string, so CopyInstance
                    // expects a string ID.
                    request.CopyInstanceId = new Guid((string)objectID);
                    // The copy goes into the instance ID the new CoreModel already holds, and only
                    // the fields of the returned XML are loaded.
                    request.NewInstanceId = model.eDocumentInstanceID;
                    request.CopyToSameVersion = copySettings.CopyToSameVersion;
                    request.EnableCopyFromDeletedInstance = copySettings.EnableCopyFromDeletedInstance;
                    request.EnableCopyFromSavedInstance = copySettings.EnableCopyFromSavedInstance;
                    request.SubmitUser = user;
                    request.SubscriberConsumerId = subscriberConsumerID;
                    var response = viewerService.CopyInstance(request);

                    if (response.IsSuccess)
                    {
                        var xml = new XmlDocument();
                        xml.LoadXml(response.ModelXml);
                        model.LoadFieldsXml(xml.DocumentElement);
                    }
                    else
                    {
                        error = new DefaultErrorInformation(log, response);
                        return;
                    }
                }
                else if (viewerMode == ViewerMode.NewInstance)
                {
                    // Without a user no prefill is requested, so an anonymous new instance starts
                    // empty.
                    if (user != null)
                    {
                        var request = ViewerModel.CreateRequest<GetPrefillDataRequest>(_configuration, _updateRequest);

                        // A Guid selects the template by ID; anything else is cast to string and
                        // used as its short name.
                        if (objectID.GetType() == typeof(Guid))
                            request.TemplateID = (Guid)objectID;
                        else
                            request.ShortName = (string)objectID;

                        request.SubmitUser = user;
                        request.ConsumerShareMode = consumerShareMode;
                        request.SubscriberConsumerID = subscriberConsumerID;

                        var pe = new PerformanceEvent();
                        var response = viewerService.GetPrefillData(request);
                        // Logs the outcome with one of two codes chosen by the call's success.
                        pe.Log(response.IsSuccess ? "15" : "16", log);


                        if (log.IsDebugEnabled)
                            log.DebugFormat("New (prefill):\nrequest:\n{0}\nresponse:\n{1}", request.ToJson(), response.ToJson());

                        // A failed or empty prefill is not an error; the model simply stays empty.
                        if (response.IsSuccess && !string.IsNullOrEmpty(response.ModelXml))
                        {
                            log.Debug("Retrieved prefilldata".FormatWith());

                            var xml = new XmlDocument();
                            xml.LoadXml(response.ModelXml);
                            model.LoadXml(xml);
                        }
                    }
                }
                else if (viewerMode == ViewerMode.Resume)
                {
                    ResumevlaRenInstanceRequest request = ViewerModel.CreateRequest<ResumevlaRenInstanceRequest>(_configuration, _updateRequest);
                    request.IgnoreIsSubmitted = false;
                    request.IgnoreSubmitUser = ignoreSubmitUser;
                    request.ConsumerShareMode = consumerShareMode;
                    // The request always carries a SubmitUser object, left unfilled when the
                    // caller is anonymous.
                    request.SubmitUser = new SubmitUser();

                    request.SubscriberConsumerID = subscriberConsumerID;

                    if (user != null)
                    {
                        request.SubmitUser.Username = user.Username;
                        request.SubmitUser.Namespace = user.Namespace;
                    }

                    var isPaymentCallback = HttpContext.Current.Items["pay"] != null;
                    if (isPaymentCallback)
                    {
                        // On a payment callback the instance is found by the external reference
                        // stored in the "pay" item, and objectID is ignored.
                        request.ExternalReferenceID = HttpContext.Current.Items["pay"] as string;
                    }
                    else
                    {


                        // A Guid objectID is the instance ID; any other value is cast to string
                        // and sent as the reference number.
                        if (objectID is Guid)
                            request.eDocumentInstanceID = (Guid)objectID;
                        else
                            request.ReferenceNumber = (string)objectID;
                    }

                    var pe = new PerformanceEvent();
                    ResumevlaRenInstanceResponse response = viewerService.ResumeInstance(request);
                    pe.Log(response.IsSuccess ? "05" : "06", log);

                    if (log.IsDebugEnabled)
                        log.DebugFormat("Resume:\nrequest:\n{0}\nresponse:\n{1}", request.ToJson(), response.ToJson());

                    if (response.IsSuccess)
                    {
                        if (!string.IsNullOrEmpty(response.ModelXml))
                        {
                            var xmldoc = new XmlDocument();
                            xmldoc.LoadXml(response.ModelXml);
                            model.LoadXml(xmldoc);
                        }
                        else
                        {
                            // A successful resume with no model XML is still an error, since there
                            // is nothing to load.
                            error = new DefaultErrorInformation(log){ErrorCode="37", Message="No ModelXml for instance."};
                            return;
                        }

                        log.Debug("Argument initializeCoreModel == true. Resumed Core.Model.");
                    }
                    else
                    {
                        error = new DefaultErrorInformation(log, response);
                        return;
                    }
                }
            }

            error = null;
        }

        /// <summary>
        /// Checks that a subscription given in the template and in the query string agree, then
        /// loads it from whichever side gives one.
        /// </summary>
        internal Services.SubscriptionContext Step6_GetSubscription(Services.eDocumentTemplate template, Guid subscriberConsumerID, out DefaultErrorInformation error)
        {
            if (template == null) throw new ArgumentNullException("template");

            // For example a subscription template owned by consumer A opened with consumer B in
            // the query string fails here.
            if (template.IsSubscription && subscriberConsumerID != Guid.Empty)
            {
                if (template.SubscribedByConsumerID != subscriberConsumerID)
                {
                    error = new DefaultErrorInformation(log);
                    error.ErrorCode = "05";
                    error.Message = "Subscription is indicated by both context.Template and querystring, but they are in conflict. Either remove or correct SubscriberConsumerID in the querystring.";
                    return null;
                }
            }

            Services.SubscriptionContext subscriptionContext = null;

            // The template's own subscriber wins; the query string ID is only used for templates
            // that are not subscriptions.
            if (template.IsSubscription)
            {
                subscriptionContext = subscriptionRepository.GetSubscription(template.eDocumentTemplateID, template.SubscribedByConsumerID, out error);
                if (error != null) return null;
                log.Debug("SubscriptionContext loaded (triggered by context.Template.IsSubscription.");
            }
            else if (subscriberConsumerID != Guid.Empty)
            {
                subscriptionContext = subscriptionRepository.GetSubscription(template.eDocumentTemplateID, subscriberConsumerID, out error);
                if (error != null) return null;
                log.Debug("SubscriptionContext loaded (triggered by SubscriberConsumerID in querystring).");
            }

            // Clears error on every path that returns normally, including when no subscription
            // applies.
            error = null;

            return subscriptionContext;
        }


        /// <summary>
        /// Picks the lookup by mode and by objectID's type, then reports a device change when the
        /// template's device differs from the preferred one.
        /// </summary>
        internal eDocumentTemplate Step5_GetTemplate(object objectID, int? version, bool initializeCoreModel, ViewerMode viewerMode, out DefaultErrorInformation error, Device preferredDevice, 
            System.Action<DeviceChangedEventArgs> onPreferredDeviceChanged,
            string subscriberUsername)
        {
            eDocumentTemplate template;

            if (viewerMode == ViewerMode.Preview)
            {
                // Preview returns straight away, so the device change callback never runs in this
                // mode.
                template = previewRepository.GetTemplate(new Guid(objectID.ToString()), out error);
                if (error != null)
                    return null;
                return template;
            }

            if (!initializeCoreModel)
            {
                // Without initialization objectID must be a Guid template version ID; Create
                // passes the model's version ID when it has one.
                template = templateRepository.GetTemplateVersion((Guid)objectID, out error, subscriberUsername);
                if (error != null)
                    return null;
            }
            else
            {

                if (viewerMode == ViewerMode.NewInstance)
                {
                    // A Guid selects the template by ID, a string by name, with the requested
                    // version and preferred device.
                    if (objectID.GetType() == typeof(Guid))
                        template = templateRepository.GetTemplate((Guid)objectID, version, out error, preferredDevice, subscriberUsername);
                    else
                        template = templateRepository.GetTemplate((string)objectID, version, out error, preferredDevice, subscriberUsername);
                    if (error != null) return null;
                }
                else if (viewerMode == ViewerMode.Resume || viewerMode == ViewerMode.CopyInstance)
                {
                    bool isPaymentCallback = HttpContext.Current.Items["pay"] != null;
                    if (isPaymentCallback)
                    {
                        // Payment callbacks carry the template version ID as a string under
                        // "pay_templateVersionId".
                        var templateVersionId = (string)HttpContext.Current.Items["pay_templateVersionId"];
                        template = templateRepository.GetTemplateVersion(new Guid(templateVersionId), out error, subscriberUsername);
                    }
                    else
                    {
                        if (objectID.GetType() == typeof(Guid))
                            template = templateRepository.GetTemplateVersion((Guid)objectID, out error, subscriberUsername);
                        else
                            template = templateRepository.GetTemplateVersionByInstanceId((string)objectID, out error, subscriberUsername);
                    }
                    if (error != null) return null;

                }
                else
                {
                    // Any other mode with initialization returns a null template and no error.
                    error = null;
                    return null;
                }
               
            }
            // Both the preferred device and the callback are needed; for example preferred device
            // 2 against a template for device 1 reports device 1 with the template's device name.
            if (preferredDevice != null && onPreferredDeviceChanged != null)
            {
                if (template.DeviceId != preferredDevice.Id)
                    onPreferredDeviceChanged(new DeviceChangedEventArgs { Device = new Device { Id = template.DeviceId, Name = template.DeviceName } });
            }

            return template;
        }


        /// <summary>
        /// An empty or null username gives no user; a null namespace becomes an empty string.
        /// </summary>
        internal SubmitUser Step2_GetUser(string submitUserUsername, string submitUserNamespace)
        {
            SubmitUser user = null;

            if (!string.IsNullOrEmpty(submitUserUsername))
            {
                user = new SubmitUser();
                user.Username = submitUserUsername;
                user.Namespace = submitUserNamespace ?? string.Empty;
            }

            return user;
        }


        /// <summary>
        /// Returns true after passing a non-null error to the delegate, letting each caller stop
        /// with a single line.
        /// </summary>
        private static bool HandleError(IErrorInformation error, RaiseError errorDelegate)
        {
            if (error == null)
                return false;

            errorDelegate(error);
            return true;
        }
    }
}
