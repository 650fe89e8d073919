/*
 * Client facade for a remote eDocument server: most public methods check their arguments, fill a
 * request object from CreateRequest (credentials, a fresh RequestID and the current UI culture),
 * send it through the inner _service client and return the server's response. The constructors fix
 * the credentials, server URL, timeout and cache duration, reading them from a named configuration
 * section, from application settings or from explicit arguments. Read-mostly lookups (templates,
 * categories, consumer contexts, XSL parameters, flow data, zip codes, devices) are memoized in
 * the ASP.NET HttpContext cache under keys built from the method name and arguments, prefixed with
 * the section name. Entries expire CacheDurationMinutes after insertion; outside an HTTP request
 * nothing is cached and every call reaches the server.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using eDocument.Core.Services.Service;
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Caching;
using System.Xml;
using System.Globalization;

namespace eDocument.Core.Services
{
    /// <summary>
    /// Each instance owns its own inner client from ServiceLocator. Username and Password stay
    /// settable after construction, and CreateRequest reads them on every call, so a change affects
    /// every request built afterwards but not requests that already exist.
    /// </summary>
    public class CoreService : ICoreService
    {
        /// <summary>
        /// Inner client that every remote call goes through. It is assigned only during
        /// construction (directly or via Configure(Config)) and never replaced, so setting Url
        /// afterwards does not redirect any request.
        /// </summary>
        private eDocument.Core.Services.Service.CoreService _service;
        /// <summary>
        /// Backing field for Default; stays null until the first read of Default succeeds.
        /// </summary>
        private static CoreService _default;
        /// <summary>
        /// Prefix for every cache key. Only Configure(Config) sets it, so instances from the
        /// explicit-arguments constructor or the settings fallback keep null, which string.Format
        /// renders as empty: their keys look like ":GetZipCodes" and are shared among all such
        /// instances in the same application.
        /// </summary>
        private string _configurationSectionName;

        /// <summary>
        /// The name of the default configuration section.
        /// </summary>
        public const string DefaultSectionName = "eDocument";

        /// <summary>
        /// Returns a default CoreService singleton that is valid if the application configuration file has an eDocument section.
        /// </summary>
        public static CoreService Default
        {
            get
            {
                // Lazy creation through the parameterless constructor, so the first access throws
                // ConfigurationErrorsException when neither the "eDocument" section nor the
                // eDocumentServerUrl setting exists; after a throw the field is still null and the
                // next access tries again.
                if (_default == null)
                {
                    _default = new CoreService();
                }
                return _default;
            }
        }

        /// <summary>
        /// Gets or sets the username.
        /// </summary>
        /// <value>The username.</value>
        public string Username { get; set; }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>The password.</value>
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets the URL.
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Gets the URL from which all requests are sent.
        /// </summary>
        public string UrlExpanded
        {
            // Reads the URL from the inner client rather than returning the Url property, so it
            // reflects whatever address ServiceLocator gave that client at construction,
            // unaffected by later changes to Url.
            get { return _service.Url; }
        }

        /// <summary>
        /// Number of minutes GetAbsoluteExpiration adds to the current time for every cached entry
        /// of this instance; 0 makes the expiry equal to the insertion moment.
        /// </summary>
        internal int CacheDurationMinutes { get; private set; }

        /// <summary>
        /// Only the value passed to ServiceLocator when the service is created has an effect in
        /// this class. Changing it afterwards does not recreate the service.
        /// </summary>
        internal bool MatchVersion { get; set; }

        /// <summary>
        /// Prefers the "eDocument" configuration section; without it, builds everything from the
        /// project's application settings instead.
        /// </summary>
        public CoreService()
        {
            // The "as" cast yields null both when the section is absent and when it is registered
            // with a different handler type, and both cases take the settings fallback.
            Config config = ConfigurationManager.GetSection(DefaultSectionName) as Config;
            if (config != null)
                Configure(config);
            else
            {
                // The settings are copied into the properties before the URL check below, so a
                // throw happens only after Username, Password and the cache duration have already
                // been assigned.
                Username = eDocument.Core.Services.Properties.Settings.Default.ConsumerUsername;
                Password = eDocument.Core.Services.Properties.Settings.Default.ConsumerPassword;
                CacheDurationMinutes = eDocument.Core.Services.Properties.Settings.Default.CacheDurationMinutes;
                Url = eDocument.Core.Services.Properties.Settings.Default.eDocumentServerUrl;

                // Fails construction when there is no section and no server URL setting, because
                // an inner client cannot be created without an address.
                if (String.IsNullOrEmpty(eDocument.Core.Services.Properties.Settings.Default.eDocumentServerUrl))
                    throw new ConfigurationErrorsException(string.Format("No configuration section named '{0}' found and setting 'eDocumentServerUrl' not found.", DefaultSectionName));

                // The settings path always asks ServiceLocator for a client without version
                // matching, and MatchVersion keeps its default false.
                _service = ServiceLocator.GetService(Url, false
                    , eDocument.Core.Services.Properties.Settings.Default.eDocumentServerTimeoutMilliseconds);
            }
        }

        /// <summary>
        /// Builds an instance from explicit values; a null cache duration or timeout falls back to
        /// the defaults published by the Config element classes.
        /// </summary>
        public CoreService(string username, string password, string url, int? cacheDurationMinutes = null, int? timeoutMilliseconds = null)
        {
            // Each empty or null argument throws ArgumentException whose message is just the
            // parameter name, before any property is set.
            if (String.IsNullOrEmpty(username)) throw new ArgumentException("username");
            if (String.IsNullOrEmpty(password)) throw new ArgumentException("password");
            if (String.IsNullOrEmpty(url)) throw new ArgumentException("url");

            Username = username;
            Password = password;
            // Example: cacheDurationMinutes 5 caches each lookup for 5 minutes; passing null uses
            // Config.CacheElement.DefaultCoreCacheMinutes.
            CacheDurationMinutes = cacheDurationMinutes ?? Config.CacheElement.DefaultCoreCacheMinutes;
            Url = url;

            // The client is created without version matching; timeoutMilliseconds null means
            // Config.ServerElement.DefaultTimeoutMilliseconds.
            _service = ServiceLocator.GetService(Url, false, timeoutMilliseconds ?? Config.ServerElement.DefaultTimeoutMilliseconds);
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="CoreService"/> class. 
        /// </summary>
        /// <param name="configurationSectionName">Name of the configuration section.</param>
        public CoreService(string configurationSectionName)
        {
            // A null or empty name is rejected before the configuration system is touched.
            if (String.IsNullOrEmpty(configurationSectionName)) throw new ArgumentException("configurationSectionName");

            // Unlike the parameterless constructor, a missing or differently typed section throws
            // here instead of falling back to application settings.
            var config = ConfigurationManager.GetSection(configurationSectionName) as Config;
            if (config == null)
                throw new ArgumentException(string.Format("No section with name '{0}' found in the configuration file.", configurationSectionName));
            // Everything else, including the cache namespace, comes from the section through
            // Configure.
            Configure(config);
        }

        /// <summary>
        /// Shared by two constructors: copies credentials, cache duration, version matching and URL
        /// from the section, then creates the inner client with the section's timeout.
        /// </summary>
        private void Configure(Config config)
        {
            if (config == null) throw new ArgumentNullException("config");

            Username = config.Server.Username;
            Password = config.Server.Password;
            CacheDurationMinutes = config.Cache.Core;
            MatchVersion = config.Server.MatchVersion;
            Url = config.Server.Url;

            // The section's MatchVersion is passed to ServiceLocator here, which is the only point
            // where that flag affects the client.
            _service = ServiceLocator.GetService(Url, config.Server.MatchVersion, config.Server.TimeoutMilliseconds);
            // SectionInformation.SectionName is the name the section is registered under, so two
            // sections in one application keep separate cache namespaces even when they point at
            // the same server.
            _configurationSectionName = config.SectionInformation.SectionName;
        }

        /// <summary>
        /// Obsolete. Use a constructor
        /// </summary>
        [Obsolete("Use constructor CoreService(string username, string password, string url).")]
        public static CoreService Configure(string username, string password)
        {
            // The object initializer runs after the parameterless constructor, so the inner client
            // already exists for the configured URL and only the credentials and flags are
            // overwritten; with CacheDurationMinutes 0 every cached entry expires at the moment it
            // is inserted.
            var service = new CoreService {Username = username, Password = password, CacheDurationMinutes = 0, MatchVersion = true};

            return service;
        }

		/// <summary>
		/// Retrieves a PDF document for the instance associated with the given instance ID
		/// </summary>
		/// <param name="instanceID">The instance ID.</param>
		/// <param name="username">The username. Will be HtmlEncoded!</param>
        /// <param name="subscriberConsumerID">Consumer context to use when content is generated.</param>
		/// <param name="coreModel">You can optionally supply coreModel as XmlDocument. This is stored in Instance.CoreModel and will NOT be HtmlEncoded.</param>
		public GetInstancePdfResponse GetInstancePdf(Guid instanceID, string username, Guid subscriberConsumerID, string coreModel = null)
		{
			// Guid.Empty cannot identify an instance and is rejected before any request is built.
			if (instanceID == Guid.Empty) {
				throw new ArgumentException("InstanceID cannot be Guid.Empty", "instanceID");
			}
			// The username is only mandatory when no core model is given; with a non-empty
			// coreModel, a null or empty username is sent as is.
			if (string.IsNullOrEmpty(coreModel)) {
				if (username == null) {
					throw new ArgumentNullException("username", "Username cannot be null when coremodel is not supplied.");
				}
				if (username.Length == 0) {
					throw new ArgumentException("Username cannot be empty string when coremodel is not supplied.", "username");
				}
			}
			// Credentials come from this instance, not from the username argument; the username
			// travels separately in SubmitUser.
			var request = CreateRequest<GetInstancePdfRequest>();
			request.eDocumentInstanceID = instanceID;
			request.SubmitUser = new SubmitUser();
			request.SubmitUser.Username = username;
            request.SubscriberConsumerID = subscriberConsumerID;
            request.CoreModel = coreModel;
			
			// Not cached: each call reaches the server and the PDF is generated there.
			GetInstancePdfResponse response = _service.GetInstancePdf(request);
			return response;
		}

        /// <summary>
        /// Retrieves a PDF document for the instance associated with the given reference number.
        /// </summary>
        /// <param name="refid">The reference of the instance.</param>
        /// <param name="username">The username. Will be HtmlEncoded!</param>
        /// <param name="subscriberConsumerID">Consumer context to use when content is generated.</param>
        /// <param name="coreModel">You can optionally supply coreModel as XmlDocument. This is stored in Instance.CoreModel and will NOT be HtmlEncoded.</param>
        public GetInstancePdfResponse GetInstancePdf(string refid, string username, Guid subscriberConsumerID, string coreModel = null)
        {
            // The reference number replaces the instance ID as lookup key; everything else matches
            // the Guid overload, including the rule that the username is required only without a
            // core model.
            if (String.IsNullOrEmpty(refid))
            {
                throw new ArgumentException("Refid cannot be null or empty", "refid");
            }
            if (String.IsNullOrEmpty(coreModel))
            {
                if (username == null)
                {
                    throw new ArgumentNullException("username", "Username cannot be null when coremodel is not supplied.");
                }
                if (string.IsNullOrEmpty(username))
                {
                    throw new ArgumentException("Username cannot be empty string when coremodel is not supplied.", "username");
                }
            }
            var request = CreateRequest<GetInstancePdfRequest>();
            request.ReferenceNumber = refid;
            request.SubmitUser = new SubmitUser();
            request.SubmitUser.Username = username;
            request.SubscriberConsumerID = subscriberConsumerID;
            request.CoreModel = coreModel;
            GetInstancePdfResponse response = _service.GetInstancePdf(request);
            return response;
        }
        /// <summary>
        /// Retrieves a PDF document for the instance associated with the refid on the request.
        /// </summary>
        public GetInstancePdfResponse GetInstancePdf(GetInstancePdfRequest request)
        {
            // Sends the caller's request as is, with no argument checks and no CreateRequest, so
            // the caller must have filled credentials and RequestID.
            GetInstancePdfResponse response = _service.GetInstancePdf(request);
            return response;
        }

        /// <summary>
        /// Retrieves a PDF document for the instance associated with the given instance ID. Does not take privacy into account, thus will return attachments for the document even for submitters other than the owner of the instance.
        /// This is useful for Integrationdesigner-pipelines. 
        /// </summary>
		/// <param name="instanceID">The instance ID.</param>
		/// <param name="subscriberConsumerID">Consumer context to use when content is generated.</param>
		public GetInstancePdfResponse GetInstancePdf(Guid instanceID, Guid subscriberConsumerID)
        {
            if (instanceID == Guid.Empty)
            {
                throw new ArgumentException("InstanceID cannot be Guid.Empty", "instanceID");
            }
            var request = CreateRequest<GetInstancePdfRequest>();
            request.eDocumentInstanceID = instanceID;
            // No SubmitUser is set and authorization is skipped, so the server is not asked to
            // match the submitter against the instance owner.
            request.SkipAuthorization = true;
            request.SubscriberConsumerID = subscriberConsumerID;

            GetInstancePdfResponse response = _service.GetInstancePdf(request);
            return response;
        }

		/// <summary>
		/// Retrieves a PDF document without attachments for the instance associated with the given instance ID
		/// </summary>
		public GetInstanceFriendlyPdfResponse GetInstanceFriendlyPdf(GetInstanceFriendlyPdfRequest request) {
			// Passthrough without validation; the caller's request must already carry credentials.
			var response = _service.GetInstanceFriendlyPdf(request);
			return response;
		}

		/// <summary>
        /// Retrieves a PDF document without attachments for the instance associated with the given instance ID
        /// </summary>
        /// <param name="instanceID">The instance ID.</param>
        /// <param name="username">The username. Will be HtmlEncoded!</param>
        /// <param name="subscriberConsumerID">Consumer context to use when content is generated.</param>
        public GetInstanceFriendlyPdfResponse GetInstanceFriendlyPdf(Guid instanceID, string username, Guid subscriberConsumerID)
        {
            // Unlike GetInstancePdf, the username here is always required.
            if (instanceID == Guid.Empty) throw new ArgumentException("InstanceID cannot be Guid.Empty.", "instanceID");
            if (string.IsNullOrEmpty(username)) throw new ArgumentException("Username cannot be null or empty.", "username");

            var request = CreateRequest<GetInstanceFriendlyPdfRequest>();
            request.eDocumentInstanceID = instanceID;
            request.SubmitUser = new SubmitUser();
            request.SubmitUser.Username = username;
            request.SubscriberConsumerID = subscriberConsumerID;
            // Not cached, so each call returns the server's current rendering.
            GetInstanceFriendlyPdfResponse response = _service.GetInstanceFriendlyPdf(request);
            return response;
        }

            /// <summary>
            /// Retrieves the core XML model for the instance associated with the given instance ID
            /// </summary>
            /// <param name="instanceID">The instance ID.</param>
            /// <param name="username">The username.</param>
            /// <param name="subscriberConsumerID">Consumer context to use when content is generated.</param>
            /// <returns>An XML document containing the model</returns>
        public GetInstanceXmlResponse GetInstanceXml(Guid instanceID, string username, Guid subscriberConsumerID)
        {
            // The instance ID and a non-empty username are both required; null and empty username
            // raise different exception types.
            if (instanceID == Guid.Empty)
            {
                throw new ArgumentException("InstanceID cannot be Guid.Empty", "instanceID");
            }
            if (username == null)
            {
                throw new ArgumentNullException("username");
            }
            if (username.Length == 0)
            {
                throw new ArgumentException("Username cannot be empty string", "username");
            }
            // Builds the request with instance credentials and sends the submitter as SubmitUser,
            // letting the server check ownership.
            var request = CreateRequest<GetInstanceXmlRequest>();
            request.eDocumentInstanceID = instanceID;
            request.SubmitUser = new SubmitUser();
            request.SubmitUser.Username = username;
            request.SubscriberConsumerID = subscriberConsumerID;

            GetInstanceXmlResponse response = _service.GetInstanceXml(request);
            return response;
        }

		/// <summary>
        /// Retrieves the core XML model for a instance.
		/// This method skips authorization on the serverside, which is useful if you want to autoload
		/// the xml of a submission from for instance an Integrationdesigner pipeline
        /// </summary>
        /// <param name="instanceID">The instance ID.</param>
        /// <param name="subscriberConsumerID">Consumer context to use when content is generated.</param>
        /// <returns>An XML document containing the model</returns>
        public GetInstanceXmlResponse GetInstanceXml(Guid instanceID, Guid subscriberConsumerID)
        {
            if (instanceID == Guid.Empty)
            {
                throw new ArgumentException("InstanceID cannot be Guid.Empty", "instanceID");
            }
            var request = CreateRequest<GetInstanceXmlRequest>();
            request.eDocumentInstanceID = instanceID;
            // Authorization is skipped and no SubmitUser is sent, the same pattern as the two-Guid
            // GetInstancePdf overload.
            request.SkipAuthorization = true;
            request.SubscriberConsumerID = subscriberConsumerID;

            GetInstanceXmlResponse response = _service.GetInstanceXml(request);
            return response;

        }

        /// <summary>
        /// Retrieves an attachment of an instance.
        /// </summary>
        public GetInstanceAttachmentResponse GetInstanceAttachment(Guid instanceID, string attachmentID, string username, Guid subscriberConsumerID)
        {
            // All of instance ID, attachment ID and username are checked; a null string gives
            // ArgumentNullException, an empty one ArgumentException.
            if (instanceID == Guid.Empty)
            {
                throw new ArgumentException("InstanceID cannot be Guid.Empty", "instanceID");
            }
            if (attachmentID == null)
            {
                throw new ArgumentNullException("attachmentID");
            }
            if (attachmentID.Length == 0)
            {
                throw new ArgumentException("AttachmentID cannot be empty string", "attachmentID");
            }
            if (username == null)
            {
                throw new ArgumentNullException("username");
            }
            if (username.Length == 0)
            {
                throw new ArgumentException("Username cannot be empty string", "username");
            }

            // The attachment ID is set last but the order of these assignments does not matter;
            // only the send below talks to the server.
            var request = CreateRequest<GetInstanceAttachmentRequest>();
            request.eDocumentInstanceID = instanceID;
            request.SubmitUser = new SubmitUser();
            request.SubmitUser.Username = username;
            request.SubscriberConsumerID = subscriberConsumerID;
            request.AttachmentID = attachmentID;
            GetInstanceAttachmentResponse response = _service.GetInstanceAttachment(request);
            return response;
        }

        /// <summary>
        /// Gets the PDF file for a template
        /// </summary>
        /// <param name="culture">e.g. da-DK or en-US</param>
        public GetTemplatePdfResponse GetTemplatePdf(Guid templateID, Guid subscriberConsumerID, XmlDocument model, string culture)
        {
            // Only Guid.Empty is rejected; subscriberConsumerID and culture are passed on
            // unchecked, and culture may be null.
            if (templateID == Guid.Empty)
            {
                throw new ArgumentException("templateID cannot be Guid.Empty", "templateID");
            }
            var request = CreateRequest<GetTemplatePdfRequest>();
            request.TemplateID = templateID;
            request.SubscriberConsumerID = subscriberConsumerID;
            request.Culture = culture;
            // The model document is sent as its OuterXml string; with a null model, ModelXml stays
            // unset.
            if (model != null)
            {
                request.ModelXml = model.OuterXml;
            }

            GetTemplatePdfResponse response = _service.GetTemplatePdf(request);
            return response;
        }

        /// <summary>
        /// Same as the Guid overload, but the template is looked up by its short name.
        /// </summary>
        public GetTemplatePdfResponse GetTemplatePdf(string shortName, Guid subscriberConsumerID, XmlDocument model, string culture)
        {
            if (String.IsNullOrEmpty(shortName))
            {
                // The exception carries no parameter name, only the message.
                throw new ArgumentException("Shortname cannot be null or empty.");
            }
            var request = CreateRequest<GetTemplatePdfRequest>();
            request.ShortName = shortName;
            request.SubscriberConsumerID = subscriberConsumerID;
            request.Culture = culture;
            if (model != null) request.ModelXml = model.OuterXml;
            GetTemplatePdfResponse response = _service.GetTemplatePdf(request);
            return response;

        }

        /// <summary>
        /// Gets the PDF file for a template without a specific culture.
        /// </summary>
        public GetTemplatePdfResponse GetTemplatePdf(Guid templateID, Guid subscriberConsumerID, XmlDocument model)
        {
            // Delegates with a null culture.
            return GetTemplatePdf(templateID, subscriberConsumerID, model, null);
        }

        /// <summary>
        /// Same validation and request shape as GetInstanceXml, asking the server for the
        /// instance's sign objects instead; not cached.
        /// </summary>
        public GetInstanceSignObjectsResponse GetInstanceSignObjects(Guid instanceID, string username, Guid subscriberConsumerID)
        {
            if (instanceID == Guid.Empty)
            {
                throw new ArgumentException("InstanceID cannot be Guid.Empty", "instanceID");
            }
            if (username == null)
            {
                throw new ArgumentNullException("username");
            }
            if (username.Length == 0)
            {
                throw new ArgumentException("Username cannot be empty string", "username");
            }

            var request = CreateRequest<GetInstanceSignObjectsRequest>();
            request.eDocumentInstanceID = instanceID;
            request.SubmitUser = new SubmitUser();
            request.SubmitUser.Username = username;
            request.SubscriberConsumerID = subscriberConsumerID;

            GetInstanceSignObjectsResponse response = _service.GetInstanceSignObjects(request);
            return response;
        }

        /// <summary>
        /// Retrieves a list of templates.
        /// </summary>        
        public GetTemplatesResponse GetTemplates(string consumerUsername)
        {
            // Guid.Empty as category is passed through to the server as CategoryID.
            return GetTemplates(consumerUsername, Guid.Empty);
        }

        public GetTemplatesResponse GetTemplates(string consumerUsername, Guid categoryID)
        {
            // The key embeds both arguments, for example "GetTemplates(user1, <category guid>)",
            // so each consumer and category pair gets its own entry.
            string key = String.Format("GetTemplates({0}, {1})", consumerUsername, categoryID.ToString());

            var response = GetCachedObject(key) as GetTemplatesResponse;
            if(response == null)
            {
                // With a non-blank consumerUsername, the request carries only that username and no
                // password; a null or whitespace name falls back to this instance's credentials.
                var request = CreateRequest<GetTemplatesRequest>(consumerUsername);
                request.CategoryID = categoryID;
                response = _service.GetTemplates(request);
                SetCachedObject(key, response);
            }
            return response;
        }

        public GetEDocumentTemplateResponse GetTemplate(GetEDocumentTemplateRequest request)
        {
            // The key is the JSON of the whole request, so a cached response is reused only for a
            // request whose serialized fields all match, RequestID and credentials included.
            string key = "GetTemplate(" + JsonConvert.SerializeObject(request) + ")";
            var response = GetCachedObject(key) as GetEDocumentTemplateResponse;
            if(response == null) {
                response = _service.GetEDocumentTemplate(request);
                SetCachedObject(key, response);
            }
            return response;
        }

        public GetRequiredSecurityLevelResponse GetRequiredSecurityLevel(GetRequiredSecurityLevelRequest request)
        {
                // Same JSON-based key as GetTemplate, so the same matching rule applies.
                string key = "GetRequiredSecurityLevel(" + JsonConvert.SerializeObject(request) + ")";
                var response = GetCachedObject(key) as GetRequiredSecurityLevelResponse;
                if(response == null)
                {
                    response = _service.GetRequiredSecurityLevel(request);
                    SetCachedObject(key, response);
                }
            return response;
        }

        public GetTemplatesResponse GetTemplates(Guid subscriberConsumerId, Guid categoryId, bool notInCategory, bool checkConsumerPublishedFromAndToDate)
        {
            // Four-part key, so these entries never collide with the two-part keys of
            // GetTemplates(string, Guid).
            string key = String.Format("GetTemplates({0}, {1}, {2}, {3})", subscriberConsumerId, categoryId, notInCategory, checkConsumerPublishedFromAndToDate);

            var response = GetCachedObject(key) as GetTemplatesResponse;
            if(response == null) {
                var request = CreateRequest<GetTemplatesRequest>();
                request.SubscriberConsumerID = subscriberConsumerId;
                request.CategoryID = categoryId;
                request.NotInCategory = notInCategory;
                request.CheckConsumerPublishedFromAndToDate = checkConsumerPublishedFromAndToDate;

                // Uses this instance's credentials, because CreateRequest is called without a
                // username.
                response = _service.GetTemplates(request);
                SetCachedObject(key, response);
            }
            return response;
        }

        public GetEDocumentTemplateResponse GetEDocumentTemplate(Guid eDocumentTemplateID, bool loadJson = false)
        {
            // loadJson is part of the key, so responses with and without the JSON are cached
            // separately; for example (id, True) and (id, False) are two entries.
            string key = String.Format("GetEDocumentTemplate({0}, {1})", eDocumentTemplateID, loadJson);
            GetEDocumentTemplateResponse response = GetCachedObject(key) as GetEDocumentTemplateResponse;
            if(response == null)
            {
                var request = CreateRequest<GetEDocumentTemplateRequest>();
                request.TemplateID = eDocumentTemplateID;
                request.LoadJson = loadJson;
                response = _service.GetEDocumentTemplate(request);
                SetCachedObject(key, response);
            }
            return response;
        }

        public GetEDocumentTemplateResponse GetEDocumentTemplate(string shortName, bool loadJson = false)
        {
            // Same key shape as the Guid overload, with the short name in place of the ID.
            string key = String.Format("GetEDocumentTemplate({0}, {1})", shortName, loadJson);
            GetEDocumentTemplateResponse response = GetCachedObject(key) as GetEDocumentTemplateResponse;
            if (response == null) {
                var request = CreateRequest<GetEDocumentTemplateRequest>();
                request.ShortName = shortName;
                request.LoadJson = loadJson;

                response = _service.GetEDocumentTemplate(request);
                SetCachedObject(key, response);
            }
            return response;
        }

        public GetEDocumentTemplateResponse GetEDocumentTemplateByTemplateVersionId(Guid templateVersionId, string subscriberUsername = null)
        {
            // A null subscriberUsername formats as an empty segment, as in
            // "GetEDocumentTemplateByTemplateVersionId(<guid>, )".
            string key = String.Format("GetEDocumentTemplateByTemplateVersionId({0}, {1})", templateVersionId, subscriberUsername);
            GetEDocumentTemplateResponse response = GetCachedObject(key) as GetEDocumentTemplateResponse;
            if (response == null)
            {
                var request = CreateRequest<GetEDocumentTemplateRequest>();
                request.TemplateVersionID = templateVersionId;
                // SubscriberUsername is set only for a non-empty name; otherwise the request
                // leaves it at its default.
                if (!String.IsNullOrEmpty(subscriberUsername))
                    request.SubscriberUsername = subscriberUsername;

                response = _service.GetEDocumentTemplate(request);
                SetCachedObject(key, response);
            }
            return response;
        }

        public GetCategoriesResponse GetCategories()
        {
            // Guid.Empty as consumer ID; the result is cached under that value.
            return GetCategories(System.Guid.Empty);
        }

		public GetCategoriesResponse GetCategories(Guid subscriberConsumerID)
		{
			// The consumer ID alone forms the key.
			string key = String.Format("GetCategories({0})", subscriberConsumerID.ToString());

			var response = GetCachedObject(key) as GetCategoriesResponse;
			if (response == null) {
				var request = CreateRequest<GetCategoriesRequest>();
				request.SubscriberConsumerID = subscriberConsumerID;

				response = _service.GetCategories(request);
				SetCachedObject(key, response);
			}
			return response;
		}

        public GetCategoriesResponse GetCategories(string username)
        {
            // The username alone forms the key.
            string key = String.Format("GetCategories({0})", username);

            var response = GetCachedObject(key) as GetCategoriesResponse;
            if(response == null)
            {
                // The username becomes the request's credential username with no password, as
                // CreateRequest does for any non-blank name.
                var request = CreateRequest<GetCategoriesRequest>(username);
                response = _service.GetCategories(request);
                SetCachedObject(key, response);
            }
            return response;
    }

        public GetInstancesResponse GetSavedInstances(string username)
        {
            // Saved but not submitted instances, excluding those whose core model is deleted.
            return GetInstances(true, false, username, false);
        }

        public GetInstancesResponse GetSubmittedInstances(string username)
        {
            // Submitted instances, including those whose core model is deleted.
            return GetInstances(false, true, username, true);
        }

        public GetInstancesResponse GetInstancesByWorkflowStatus(string status)
        {
            // Filters only by workflow status name and uses this instance's credentials; instance
            // lists are never cached, since they change with every save or submit.
            var request = CreateRequest<GetInstancesRequest>();
            request.WorkflowStatusName = status;
            GetInstancesResponse response = _service.GetInstances(request);
            return response;
        }

        /// <summary>
        /// Enables you to send your own request to the server (important for retrieving all instances or a specific number of them).
        /// </summary>
        /// <param name="request">A request object where you can customize topN, order by etc.</param>
        public GetInstancesResponse GetInstances(GetInstancesRequest request)
        {
            // The caller builds the request, for example to set paging or ordering, and is
            // responsible for its credentials.
            var response = _service.GetInstances(request);
            return response;
        }

        /// <summary>
        /// Builds a filter from the flags and the submitter; the username is not validated and may
        /// be null.
        /// </summary>
        public GetInstancesResponse GetInstances(bool saved, bool submitted, string username, bool retrieveInstancesWithDeletedCoreModels, Guid? eDocumentTemplateID = null)
        {
            var request = CreateRequest<GetInstancesRequest>();

            request.IsSaved = saved;
            request.IsSubmitted = submitted;
            request.SubmitUser = new SubmitUser();
            request.SubmitUser.Username = username;
            request.RetrieveInstancesWithDeletedCoreModels = retrieveInstancesWithDeletedCoreModels;
            // A missing template ID is sent as Guid.Empty.
            request.eDocumentTemplateID = eDocumentTemplateID.HasValue ? eDocumentTemplateID.Value : Guid.Empty;

            GetInstancesResponse response = _service.GetInstances(request);
            return response;
        }

        /// <summary>
        /// Obsolete: You must supply username and SubscriberConsumerId to delete an instance.
        /// </summary>
        [Obsolete("You must supply username and SubscriberConsumerID to delete an instance.")]
        public DeleteInstanceResponse DeleteInstance(Guid instanceID)
        {
            // Sends only the instance ID, with no submitter or consumer context.
            var request = CreateRequest<DeleteInstanceRequest>();
            request.eDocumentInstanceID = instanceID;

            DeleteInstanceResponse response = _service.DeleteInstance(request);
            return response;
        }

        /// <summary>
        /// Deletes an instance with the given instance ID.
        /// </summary>
        public DeleteInstanceResponse DeleteInstance(Guid instanceID, string username, Guid subscriberConsumerID)
        {
            // An empty username also raises ArgumentNullException here, not ArgumentException as
            // in the other methods.
            if (String.IsNullOrEmpty(username)) throw new ArgumentNullException("username");

            var request = CreateRequest<DeleteInstanceRequest>();
            request.eDocumentInstanceID = instanceID;
            request.SubmitUser = new SubmitUser { Username = username };
            // Authorization is explicitly kept on, so the server checks the submitter against the
            // instance.
            request.SkipAuthorization = false;
            request.SubscriberConsumerID = subscriberConsumerID;

            DeleteInstanceResponse response = _service.DeleteInstance(request);

            return response;
        }

        /// <summary>
        /// Deletes an instance with the given reference number.
        /// </summary>
        public DeleteInstanceResponse DeleteInstance(string refid, string username, Guid subscriberConsumerID)
        {
            // Both the reference number and the username must be non-empty; either failure raises
            // ArgumentNullException.
            if (String.IsNullOrEmpty(refid)) throw new ArgumentNullException("refid");
            if (String.IsNullOrEmpty(username)) throw new ArgumentNullException("username");

            var request = CreateRequest<DeleteInstanceRequest>();
            request.ReferenceNumber = refid;
            request.SubmitUser = new SubmitUser { Username = username };
            request.SkipAuthorization = false;
            request.SubscriberConsumerID = subscriberConsumerID;

            DeleteInstanceResponse response = _service.DeleteInstance(request);

            return response;
        }

        /// <summary>
        /// Deletes an instance using the supplied request.
        /// </summary>
        public DeleteInstanceResponse DeleteInstance(DeleteInstanceRequest request)
        {
            // Sends the caller's request unchanged.
            DeleteInstanceResponse response = _service.DeleteInstance(request);

            return response;
        }

        /// <summary>
        /// Retrieves the consumer context data.
        /// </summary>
        public GetConsumerContextResponse GetConsumerContext()
        {
            // The key uses the current Username, so changing Username after a call makes the next
            // call fetch and cache separately.
            string key = String.Format("GetConsumerContext({0})", Username);

            GetConsumerContextResponse response = GetCachedObject(key) as GetConsumerContextResponse;
            if(response == null)
            {
                // Uses this instance's credentials to ask for the context of the consumer they
                // belong to.
                var request = CreateRequest<GetConsumerContextRequest>();

                response = _service.GetConsumerContext(request);
                SetCachedObject(key, response);
            }

            return response;
        }

        
        public GetConsumerContextResponse GetConsumerContext(string username, bool getEncryptionKey = false)
        {
            // Only null is rejected; an empty string reaches CreateRequest, which then uses this
            // instance's credentials instead.
            if (username == null) throw new ArgumentNullException("username");

            // The flag enters the key only when true: with false the key is
            // "GetConsumerContext(name)", the same one the parameterless overload builds when
            // Username equals name, so both share that entry.
            string key = getEncryptionKey ? String.Format("GetConsumerContext({0}, {1})", username, getEncryptionKey) : String.Format("GetConsumerContext({0})", username);

            GetConsumerContextResponse response = GetCachedObject(key) as GetConsumerContextResponse;
            if (response == null)
            {
                var request = CreateRequest<GetConsumerContextRequest>(username);
                request.NeedEncryptionKey = getEncryptionKey;
                // The name is sent twice: as credential username through CreateRequest and as the
                // request's own Username field.
                request.Username = username;

                response = _service.GetConsumerContext(request);
                SetCachedObject(key, response);
            }

            return response;
        }

        /// <summary>
        /// Retrieves the consumer context data.
        /// </summary>
        public GetConsumerContextResponse GetConsumerContext(Guid consumerID)
        {
            // Formats the consumer ID into the same "GetConsumerContext(...)" key shape used by
            // the username overloads.
            string key = String.Format("GetConsumerContext({0})", consumerID);

            GetConsumerContextResponse response = GetCachedObject(key) as GetConsumerContextResponse;
            if (response == null)
            {
                var request = CreateRequest<GetConsumerContextRequest>();
                request.ConsumerID = consumerID;

                response = _service.GetConsumerContext(request);
                SetCachedObject(key, response);
            }

            return response;
        }

		/// <summary>
		/// Retrieves the users data (pretty much everything you have filled into the form).
		/// </summary>
		/// <param name="username">The username. Will be HtmlEncoded!</param>
		public GetSubmitUserDataResponse GetSubmitUserData(string username)
		{
			// Null and empty usernames are rejected with different exception types.
			if (username == null) {
				throw new ArgumentNullException("username");
			}
			if (username.Length == 0) {
				throw new ArgumentException("Username cannot be empty string", "username");
			}

			// Not cached, because the data belongs to one submitter and can change with every
			// submission.
			var request = CreateRequest<GetSubmitUserDataRequest>();
			request.SubmitUser = new SubmitUser { Username = username };
			GetSubmitUserDataResponse response = _service.GetSubmitUserData(request);
			return response;
		}

        public GetSubscriptionContextResponse GetSubscriptionContext(GetSubscriptionContextRequest request)
        {
            // The key reads request.Credentials.Username, so the request and its Credentials must
            // both be non-null before anything else happens.
            string key = String.Format("GetSubscriptionContext({0}, {1}, {2})", request.SubscriberConsumerID, request.TemplateID, request.Credentials.Username);

            var response = GetCachedObject(key) as GetSubscriptionContextResponse;
            if(response == null)
            {
                // The caller's request is sent as is; only its three key fields decide whether a
                // cached response is reused.
                response = _service.GetSubscriptionContext(request);
                SetCachedObject(key, response);
            }
            return response;
        }

        public DeleteSubmitUserDataResponse DeleteSubmitUserData(string username)
        {
            // Deletes everything: saved and submitted instances, prefill data and the submit user
            // itself.
            return DeleteSubmitUserData(username, true, true, true, true);
        }

        public DeleteSubmitUserDataResponse DeleteSubmitUserData(string username, bool deleteSavedInstances, bool deleteSubmittedInstances, bool deletePrefillData)
        {
            // Never deletes the submit user, whatever the three flags say.
            return DeleteSubmitUserData(username, deleteSavedInstances, deleteSubmittedInstances, deletePrefillData, false);
        }

        /// <summary>
        /// Private overload (no access modifier) that both public overloads funnel into.
        /// </summary>
        DeleteSubmitUserDataResponse DeleteSubmitUserData(string username, bool deleteSavedInstances, bool deleteSubmittedInstances, bool deletePrefillData, bool deleteSubmitUser)
        {
            if (username == null)
                throw new ArgumentNullException("username");
            if (username.Length == 0)
                throw new ArgumentException("Username cannot be empty string", "username");

            // Each flag is copied to the request; the server decides what to remove.
            var request = CreateRequest<DeleteSubmitUserDataRequest>();
            request.DeletePrefillData = deletePrefillData;
            request.DeleteSavedInstances = deleteSavedInstances;
            request.DeleteSubmittedInstances = deleteSubmittedInstances;
            request.DeleteSubmitUser = deleteSubmitUser;
            request.SubmitUser = new SubmitUser();
            request.SubmitUser.Username = username;

            DeleteSubmitUserDataResponse response = _service.DeleteSubmitUserData(request);
            return response;
        }

        /// <summary>
        /// Authenticates the consumer with the specified username and password.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        public AuthenticateConsumerResponse AuthenticateConsumer(string username, string password)
        {
            // The key holds both the username and the password, so different credential pairs are
            // cached separately.
            string key = String.Format("AuthenticateConsumer({0}, {1})", username, password);

            AuthenticateConsumerResponse response = GetCachedObject(key) as AuthenticateConsumerResponse;
            if(response == null)
            {
                // Built directly instead of through CreateRequest, so the given credentials are
                // used as is and no UiCultureString is set.
                var request = new AuthenticateConsumerRequest();
                request.Credentials = new Credentials();
                request.Credentials.Username = username;
                request.Credentials.Password = password;
                // A fresh RequestID is generated, as CreateRequest does for other requests.
                request.RequestID = Guid.NewGuid().ToString();

                response = _service.AuthenticateConsumer(request);
                SetCachedObject(key, response);
            }

            return response;
        }

        public AuthenticateConsumerResponse AuthenticateConsumer()
        {
            // Authenticates this instance's own credentials through the cached overload above.
            return AuthenticateConsumer(Username, Password);
        }

        /// <summary>
        /// Send prefill data to the specified user.
        /// </summary>
        /// <param name="subscriberConsumerID">Since choices (prefilldata grouped by choicepath) is now available then we have to know which template to get the choicepath from </param>
        public SetPrefillDataResponse SetPrefillData(string username, PrefillData[] prefillData, Guid subscriberConsumerID)
        {
            // The username and a non-empty array are both required; null and empty give different
            // exception types.
            if (username == null)
                throw new ArgumentNullException("username");
            if (username.Length == 0)
                throw new ArgumentException("Username cannot be empty string", "username");

            if (prefillData == null)
                throw new ArgumentNullException("prefillData");
            if (prefillData.Length == 0)
                throw new ArgumentException("prefillData cannot be empty array", "prefillData");

            // Uses this instance's credentials; the target user is named in SubmitUser.
            var request = CreateRequest<SetPrefillDataRequest>();
            request.SubmitUser = new SubmitUser();
            request.SubmitUser.Username = username;
            request.PrefillData = prefillData;
            request.SubscriberConsumerID = subscriberConsumerID;

            SetPrefillDataResponse response = _service.SetPrefillData(request);
            return response;
        }

        /// <summary>
        /// Send prefill data to the specified user.
        /// </summary>
        public SetPrefillDataResponse SetPrefillData(string username, params PrefillData[] prefillData)
        {
            // Passes Guid.Empty as consumer ID; a call with no prefill items has an empty params
            // array and throws ArgumentException in the overload above.
            return SetPrefillData(username, prefillData, System.Guid.Empty);
        }

        /// <summary>
        /// Changes the instances owned by this oldUser to the  newUser (and newOwnerUsername)
        /// </summary>
        /// <param name="oldUser">The old user.</param>
        /// <param name="newUser">The new user.</param>
        public ChangeInstanceOwnerResponse ChangeInstanceOwner(SubmitUser oldUser, SubmitUser newUser)
        {
            // The user objects must be non-null and their usernames non-empty; both exceptions
            // name "username" as the parameter.
            if (oldUser == null)
                throw new ArgumentNullException("oldUser");
            if (oldUser.Username.Length == 0)
                throw new ArgumentException("OldUser.Username cannot be empty string", "username");
            if (newUser == null)
                throw new ArgumentNullException("newUser");
            if (newUser.Username.Length == 0)
                throw new ArgumentException("newUser.Username cannot be empty string", "username");

            // Not cached and no cache entries are removed.
            var request = CreateRequest<ChangeInstanceOwnerRequest>();
            request.OldUser = oldUser;
            request.NewUser = newUser;

            ChangeInstanceOwnerResponse response = _service.ChangeInstanceOwner(request);
            return response;
        }

        /// <summary>
        /// Sets an external reference ID on an instance.
        /// </summary>
        /// <param name="referenceNumber">The reference number of the instance to set the external reference on.</param>
        /// <param name="externalReferenceId">The external reference ID to set.</param>
        public SetExternalReferenceResponse SetExternalReference(string referenceNumber, string externalReferenceId)
        {
            // Both arguments must be non-empty; either failure raises ArgumentNullException.
            if (string.IsNullOrEmpty(referenceNumber))
                throw new ArgumentNullException("referenceNumber");
            if (string.IsNullOrEmpty(externalReferenceId))
                throw new ArgumentNullException("externalReferenceId");

            // Guid.Empty is passed as instance ID, so the helper below picks the reference number.
            return SetExternalReference(referenceNumber, System.Guid.Empty, externalReferenceId);
        }

        /// <summary>
        /// Sets an external reference ID on an instance.
        /// </summary>
        /// <param name="instanceId">The GUID of the instance to set the external reference on.</param>
        /// <param name="externalReferenceId">The external reference ID to set.</param>
        public SetExternalReferenceResponse SetExternalReference(Guid instanceId, string externalReferenceId)
        {
            // Guid.Empty is rejected here because the helper would send it as the instance ID.
            if (instanceId == Guid.Empty)
                throw new ArgumentException("instanceId cannot be Guid.Empty", "instanceId");
            if (string.IsNullOrEmpty(externalReferenceId))
                throw new ArgumentNullException("externalReferenceId");

            // A null reference number makes the helper use the instance ID.
            return SetExternalReference(null, instanceId, externalReferenceId);
        }

        /// <summary>
        /// Sets exactly one identifier: the reference number when it is non-empty, otherwise the
        /// instance ID.
        /// </summary>
        private SetExternalReferenceResponse SetExternalReference(string referenceNumber, Guid instanceId, string externalReferenceId)
        {
            var request = CreateRequest<SetExternalReferenceRequest>();
            request.ExternalReferenceID = externalReferenceId;
            if (!String.IsNullOrEmpty(referenceNumber))
            {
                request.ReferenceNumber = referenceNumber;
            }
            else
            {
                request.InstanceID = instanceId;
            }

            SetExternalReferenceResponse response = _service.SetExternalReference(request);
            return response;
        }

        /// <summary>
        /// Gets the meta-data for an instance.
        /// </summary>
        /// <param name="instanceId">The GUID of the instance to get meta-data for.</param>
        public GetInstanceMetaResponse GetInstanceMeta(Guid instanceId, Guid? subscriberConsumerId = null)
        {
            // The consumer ID stays optional and is passed through as null when omitted.
            if (instanceId == Guid.Empty)
                throw new ArgumentException("instanceId cannot be Guid.Empty", "instanceId");

            var request = CreateRequest<GetInstanceMetaRequest>();
            request.InstanceID = instanceId;
            request.SubscriberConsumerID = subscriberConsumerId;
            return _service.GetInstanceMeta(request);
        }

        /// <summary>
        /// Gets the meta-data for an instance.
        /// </summary>
        /// <param name="referenceNumber">The reference number of the instance to get meta-data for.</param>
        public GetInstanceMetaResponse GetInstanceMeta(string referenceNumber, Guid? subscriberConsumerId = null)
        {
            // Reference number variant; the consumer ID is handled the same way.
            if (string.IsNullOrEmpty(referenceNumber))
                throw new ArgumentException("referenceNumber cannot be null or string.Empty", "referenceNumber");

            var request = CreateRequest<GetInstanceMetaRequest>();
            request.ReferenceNumber = referenceNumber;
            request.SubscriberConsumerID = subscriberConsumerId;
            return _service.GetInstanceMeta(request);
        }

        /// <summary>
        /// Loads the full instance with this instance's credentials; not cached.
        /// </summary>
        public GetInstanceResponse GetInstance(Guid instanceId)
        {
            if (instanceId == Guid.Empty)
                throw new ArgumentException("instanceId cannot be Guid.Empty", "instanceId");

            var request = CreateRequest<GetInstanceRequest>();
            request.InstanceID = instanceId;
            return _service.GetInstance(request);
        }

        /// <summary>
        /// Passthrough for a caller-built request, without validation.
        /// </summary>
        public GetInstanceMetaResponse GetInstanceMeta(GetInstanceMetaRequest request)
        {
            return _service.GetInstanceMeta(request);
        }

        /// <summary>
        /// Previews a document in your browser. This method starts your browser and navigates to previewUrl found in returned GetPreviewResponse. This method throws an exception if request fails.
        /// </summary>
        /// <param name="document">The xft (XML form template) to preview.</param>
        public string Preview(byte[] document, bool startBrowser = true)
        {
            // No model and no viewer URL.
            return Preview(document, null, null, startBrowser);
        }
        /// <summary>
        /// Previews a document in your browser. This method starts your browser and navigates to previewUrl found in returned GetPreviewResponse. This method throws an exception if request fails.
        /// </summary>
        /// <param name="document">The xft (XML form template) to preview.</param>
        /// <param name="viewer">Viewer xslt url.</param>
        public string Preview(byte[] document, string viewer, bool startBrowser = true)
        {
            // Viewer URL without a model.
            return Preview(document, null, viewer, startBrowser);
        }
        /// <summary>
        /// Previews a document in your browser. This method starts your browser and navigates to previewUrl found in returned GetPreviewResponse. This method throws an exception if request fails.
        /// </summary>
        /// <param name="document">The xft (XML form template) to preview.</param>
        /// <param name="model">The model used to populate the xft.</param>
        /// <param name="viewer">Viewer xslt url.</param>
        public string Preview(byte[] document, string model, string viewer, bool startBrowser = true)
        {
            // Only the document is required; model and viewer may be null.
            if (document == null) throw new ArgumentNullException("document");

            PreviewRequest request = CreateRequest<PreviewRequest>();
            request.Document = document;
            request.ViewerUrl = viewer;
            request.CoreModel = model;

            PreviewResponse response = _service.Preview(request);
            // On failure the server's message becomes an ApplicationException, so callers never
            // receive an unsuccessful response from this method.
            if (response.IsSuccess)
            {
                // Process.Start hands the URL to the default handler of the machine running this
                // code; with startBrowser false the URL is only returned.
                if (startBrowser) Process.Start(response.PreviewUrl);
                return response.PreviewUrl;
            }
            else throw new ApplicationException(response.Message);
        }

        /// <summary>
        /// Gets the xsl parameters on a subscription.
        /// </summary>
        public GetXslParamsResponse GetXslParamsBySubscriptionId(Guid subscriptionId, Guid xslParamsContainerId, Guid? subscriberConsumerId)
        {
            if (subscriptionId == Guid.Empty)
                throw new ArgumentException("subscriptionId cannot be Guid.Empty", "subscriptionId");

            // The subscription, container and consumer IDs together form the key.
            string key = String.Format("GetXslParamsBySubscriptionId({0}, {1}, {2})", subscriptionId, xslParamsContainerId, subscriberConsumerId);

            // A null subscriberConsumerId formats as an empty third segment, so null and a given
            // ID are cached as different entries.
            GetXslParamsResponse response = GetCachedObject(key) as GetXslParamsResponse;
            if (response == null)
            {
                var request = CreateRequest<GetXslParamsRequest>();
                request.SubscriptionID = subscriptionId;
                // Uses this instance's credentials; the container ID narrows which parameter set
                // the server returns.
                request.SubscriberConsumerId = subscriberConsumerId;
                request.XslParamsContainerId = xslParamsContainerId;

                response = _service.GetXslParams(request);
                SetCachedObject(key, response);
            }
            return response;
        }

        /// <summary>
        /// Gets the xsl parameters on a subscription by the id of the transforming xsl file.
        /// </summary>
        public GetXslParamsResponse GetXslParamsByXslId(Guid xslId, Guid xslParamsContainer, Guid subscriptionId, Guid? subscriberConsumerId)
        {
            // Only the XSL ID is checked; the container and subscription IDs are sent as given.
            if (xslId == Guid.Empty)
                throw new ArgumentException("xslId cannot be Guid.Empty", "xslId");
            // The XSL, container, subscription and consumer IDs together form the key.
            string key = String.Format("GetXslParamsByXslId({0}, {1}, {2}, {3})", xslId, xslParamsContainer, subscriptionId, subscriberConsumerId);

            GetXslParamsResponse response = GetCachedObject(key) as GetXslParamsResponse;
            if (response == null)
            {
                var request = CreateRequest<GetXslParamsRequest>();
                request.XslId = xslId;
                request.XslParamsContainerId = xslParamsContainer;
                request.SubscriberConsumerId = subscriberConsumerId;
                request.SubscriptionID = subscriptionId;

                // Cached under its own key prefix, separate from the subscription-based lookup.
                response = _service.GetXslParams(request);
                SetCachedObject(key, response);
            }

            return response;
        }

        /// <summary>
        /// Gets the xsl parameters on a subscription by the computer system, the subscription is destined for.
        /// </summary>
        public GetXslParamsResponse GetXslParamsByDestinationSystemId(Guid destinationSystemId, Guid subscriptionId, Guid? subscriberConsumerId)
        {
            // Only the destination system ID is checked; no container ID is sent.
            if (destinationSystemId == Guid.Empty)
                throw new ArgumentException("destinationSystemId cannot be Guid.Empty", "destinationSystemId");

            // The destination system, subscription and consumer IDs together form the key.
            string key = String.Format("GetXslParamsByDestinationSystemId({0}, {1}, {2})", destinationSystemId, subscriptionId, subscriberConsumerId);

            GetXslParamsResponse response = GetCachedObject(key) as GetXslParamsResponse;
            if (response == null)
            {
                var request = CreateRequest<GetXslParamsRequest>();
                request.DestinationSystemId = destinationSystemId;
                request.SubscriberConsumerId = subscriberConsumerId;
                request.SubscriptionID = subscriptionId;

                // Cached under a third key prefix, separate from the two other XSL parameter
                // lookups.
                response = _service.GetXslParams(request);
                SetCachedObject(key, response);
            }

            return response;
        }

        /// <summary>
        /// Sets the xsl parameters on a subscription.
        /// </summary>
        public Response SetXslParams(Guid subscriptionId, Guid xslParamsContainerId, XslParam[] xslParams, string username, Guid? subscriberConsumerId)
        {
            // The subscription ID and a non-null array are required; an empty array is sent as
            // given.
            if (subscriptionId == Guid.Empty)
                throw new ArgumentException("subscriptionId cannot be Guid.Empty", "subscriptionId");
            if (xslParams == null)
                throw new ArgumentNullException("xslParams");

            // The given username becomes the credential username without a password, unless it is
            // blank.
            var request = CreateRequest<SetXslParamsRequest>(username);
            request.SubscriptionID = subscriptionId;
            request.Params = xslParams;
            request.SubscriberConsumerId = subscriberConsumerId;
            request.XslParamsContainerId = xslParamsContainerId;

            Response response = _service.SetXslParams(request);
            // After success, the entry for the same three IDs is evicted. The format string must
            // stay identical to the one in GetXslParamsBySubscriptionId or the eviction misses.
            // Entries cached by GetXslParamsByXslId or GetXslParamsByDestinationSystemId are not
            // touched and live until they expire.
            if (response.IsSuccess) RemoveCachedObject(String.Format("GetXslParamsBySubscriptionId({0}, {1}, {2})", subscriptionId, xslParamsContainerId, subscriberConsumerId));
            return response;
        }

        /// <summary>
        /// Resets the xsl parameters on a subscription.
        /// </summary>
        public Response ResetXslParams(Guid subscriptionId, Guid xslParamsContainerId, string username, Guid? subscriberConsumerId)
        {
            // Same request type as SetXslParams but without parameters; ResetAll tells the server
            // to reset the whole set.
            if (subscriptionId == Guid.Empty)
                throw new ArgumentException("subscriptionId cannot be Guid.Empty", "subscriptionId");

            var request = CreateRequest<SetXslParamsRequest>(username);
            request.SubscriptionID = subscriptionId;
            // Params is left unset because ResetAll covers every parameter.
            request.ResetAll = true;
            request.XslParamsContainerId = xslParamsContainerId;
            request.SubscriberConsumerId = subscriberConsumerId;

            Response response = _service.SetXslParams(request);

            // Eviction works the same way as in SetXslParams, so the next subscription-based
            // lookup fetches the reset values.
            if (response.IsSuccess) RemoveCachedObject(String.Format("GetXslParamsBySubscriptionId({0}, {1}, {2})", subscriptionId, xslParamsContainerId, subscriberConsumerId));

            return response;
        }

        /// <summary>
        /// Retrieves all flow rules from a from-status
        /// </summary>
        public GetFlowRulesResponse GetFlowRules(Guid fromFlowStatusID)
        {
            if (fromFlowStatusID == Guid.Empty)
            {
                throw new ArgumentException("fromFlowStatusID cannot be Guid.Empty", "fromFlowStatusID");
            }
            // Cached per from-status ID.
            string key = String.Format("GetFlowRules({0})", fromFlowStatusID);

            GetFlowRulesResponse response = GetCachedObject(key) as GetFlowRulesResponse;
            if (response == null)
            {
                var request = CreateRequest<GetFlowRulesRequest>();
                request.FromFlowStatusId = fromFlowStatusID;

                response = _service.GetFlowRules(request);
                SetCachedObject(key, response);
            }
            return response;
        }

        /// <summary>
        /// Retrieves flow endpoint (SOAP or other) from the specified flow endpoint ID
        /// </summary>
        public GetFlowEndpointResponse GetFlowEndpoint(Guid flowEndpointID)
        {
            if (flowEndpointID == Guid.Empty)
            {
                throw new ArgumentException("flowEndpointID cannot be Guid.Empty", "flowEndpointID");
            }
            // Cached per endpoint ID.
            string key = String.Format("GetFlowEndpoint({0})", flowEndpointID);

            GetFlowEndpointResponse response = GetCachedObject(key) as GetFlowEndpointResponse;
            if (response == null)
            {
                var request = CreateRequest<GetFlowEndpointRequest>();
                request.FlowEndpointID = flowEndpointID;

                response = _service.GetFlowEndpoint(request);
                SetCachedObject(key, response);
            }
            return response;
        }

        /// <summary>
        /// Get a flow rule from an ID.
        /// </summary>
        public GetFlowRuleResponse GetFlowRule(Guid flowRuleID)
        {
            if (flowRuleID == Guid.Empty)
            {
                throw new ArgumentException("flowRuleID cannot be Guid.Empty", "flowRuleID");
            }
            // Single rules are fetched fresh on every call; only the rule lists are cached.
            var request = CreateRequest<GetFlowRuleRequest>();
            request.FlowRuleID = flowRuleID;

            GetFlowRuleResponse response = _service.GetFlowRule(request);
            return response;
        }

        /// <summary>
        /// Gets the available properties for a username in active directory
        /// </summary>
        public GetActiveDirectoryUserPropertiesResponse GetActiveDirectoryUserProperties(string username)
        {
            // Only the empty string is rejected; null passes on to the request.
            if (username == string.Empty)
            {
                throw new ArgumentException("username cannot be string.Empty", "username");
            }
            var request = CreateRequest<GetActiveDirectoryUserPropertiesRequest>();
            request.Username = username;

            GetActiveDirectoryUserPropertiesResponse response = _service.GetActiveDirectoryUserProperties(request);
            return response;
        }

        /// <summary>
        /// Get all flow endpoints by the specified flow process ID
        /// </summary>
        public GetFlowEndpointsByFlowProcessResponse GetFlowEndpointsByFlowProcess(Guid flowProcessID)
        {
            if (flowProcessID == Guid.Empty)
            {
                throw new ArgumentException("flowProcessID cannot be Guid.Empty", "flowProcessID");
            }
            // Cached per flow process ID.
            string key = String.Format("GetFlowEndpointsByFlowProcess({0})", flowProcessID);

            GetFlowEndpointsByFlowProcessResponse response = GetCachedObject(key) as GetFlowEndpointsByFlowProcessResponse;
            if (response == null)
            {
                var request = CreateRequest<GetFlowEndpointsByFlowProcessRequest>();
                request.FlowProcessID = flowProcessID;

                response = _service.GetFlowEndpointsByFlowProcess(request);
                SetCachedObject(key, response);
            }
            return response;
        }

        /// <summary>
        /// Create a preconfigured request.
        /// </summary>
        /// <param name="username">If supplied credentials will be supplied from this username.
        /// otherwise credentials will be supplied from service default.</param>
        public T CreateRequest<T>(string username = null) where T : Request, new()
        {
            // T must be a Request with a public parameterless constructor, so every request type
            // gets the same setup.
            var request = new T();
            request.Credentials = new Credentials();
            // A non-blank username sets only Credentials.Username and leaves Password unset; null,
            // empty or whitespace-only names use this instance's Username and Password.
            if (!String.IsNullOrWhiteSpace(username))
            {
                request.Credentials.Username = username;
            }
            else
            {
                request.Credentials.Username = Username;
                request.Credentials.Password = Password;
            }
            // Each call gets a new GUID as RequestID, so no two requests built here share one.
            request.RequestID = Guid.NewGuid().ToString();
            // The current thread's UI culture name, for example "da-DK", is sent with each
            // request.
            request.UiCultureString = CultureInfo.CurrentUICulture.ToString();
            return request;
        }

        private string GetKeyWithNamespace(string key)
        {
            // Prefixes the key with the section name, for example "eDocument:GetZipCodes" for the
            // default section.
            return string.Format("{0}:{1}", _configurationSectionName, key);
        }

        private object GetCachedObject(string key)
        {
            object temp = null;
            // Outside an HTTP request there is no cache and the method returns null, which makes
            // every caller fetch from the server.
            if(HttpContext.Current != null)
            {
                temp = HttpContext.Current.Cache[GetKeyWithNamespace(key)];
            }
            return temp;
        }

        private void SetCachedObject(string key, object val)
        {
            if(HttpContext.Current != null)
            {
                // Absolute expiry with no sliding window, so reads never extend an entry's life.
                // NotRemovable keeps the entry from being evicted under memory pressure. Example:
                // CacheDurationMinutes 10, inserted at 12:00, expires at 12:10. A null response is
                // passed on as given.
                HttpContext.Current.Cache.Insert(
                    key: GetKeyWithNamespace(key),
                    value: val,
                    dependencies: null,
                    absoluteExpiration: GetAbsoluteExpiration(),
                    slidingExpiration: Cache.NoSlidingExpiration,
                    priority: CacheItemPriority.NotRemovable,
                    onRemoveCallback: null);
            }
        }

        private void RemoveCachedObject(string key)
        {
            if (HttpContext.Current != null)
            {
                // Like the other helpers, this does nothing outside an HTTP request.
                HttpContext.Current.Cache.Remove(GetKeyWithNamespace(key));
            }
        }

        private DateTime GetAbsoluteExpiration()
        {
            // Computed from the local clock at insertion time.
            return DateTime.Now.AddMinutes(CacheDurationMinutes);
        }

        /// <summary>
        /// Create a PDF preview of an instance.
        /// </summary>
        /// <param name="request">A preconfigured request object.</param>
        public PreviewResponse CreatePreview(PreviewRequest request)
        {
            // Returns the raw response; unlike Preview, it neither checks IsSuccess nor opens a
            // browser.
            return _service.Preview(request);
        }

        /// <summary>
        /// Get a list of all municipality zip codes.
        /// </summary>

        public GetZipCodesResponse GetZipCodes()
        {
            // A constant key with no arguments, so one list of zip codes is shared per namespace.
            string key = String.Format("GetZipCodes");

            GetZipCodesResponse response = GetCachedObject(key) as GetZipCodesResponse;
            if (response == null)
            {
                var request = CreateRequest<GetZipCodesRequest>();

                response = _service.GetZipCodes(request);
                SetCachedObject(key, response);
            }

            return response;
        }

        /// <summary>
        /// Searches the contents of instances for the given words.
        /// </summary>
        public SearchInstanceContentResponse SearchInstanceContent(params SearchWord[] words)
        {
            // The request is created before the words are checked; the server is contacted only
            // with at least one word.
            var request = CreateRequest<SearchInstanceContentRequest>();
            if (words == null || words.Length == 0) throw new ArgumentNullException("words cannot be null or empty array", "words");
            request.SearchWords = words;
            return _service.SearchInstanceContent(request);
        }

        /// <summary>
        /// Get server version.
        /// </summary>
        public GetServerVersionResponse GetServerVersion()
        {
            // Constant key, so the version is fetched at most once per cache period.
            string key = String.Format("GetServerVersion");
            var response = GetCachedObject(key) as GetServerVersionResponse;
            if (response == null)
            {
                var request = CreateRequest<GetServerVersionRequest>();

                response = _service.GetServerVersion(request);
                SetCachedObject(key, response);
            }

            return response;
        }

        /// <summary>
        /// Get security level of template by username
        /// </summary>
        public GetRequiredSecurityLevelResponse GetRequiredSecurityLevel(string templateShortname, string subscriberUsername)
        {
            // The key combines short name and subscriber; null parts format as empty segments.
            var key = String.Format("GetRequiredSecurityLevel({0}, {1})", templateShortname, subscriberUsername);

            var response = GetCachedObject(key) as GetRequiredSecurityLevelResponse;
            if (response == null)
            {
                var request = CreateRequest<GetRequiredSecurityLevelRequest>();

                request.SubscriberUsername = subscriberUsername;

                request.TemplateShortname = templateShortname;

                response = _service.GetRequiredSecurityLevel(request);
                SetCachedObject(key, response);
            }

            return response;
        }

        public IEnumerable<Device> GetDevices()
        {
            var key = String.Format("GetDevices()");
            // The "as" cast returns null for a missing entry and for one of another type, and both
            // cases fetch again.
            var response = GetCachedObject(key) as GetAllDevicesResponse;

            if (response == null)
            {
                var request = CreateRequest<GetAllDevicesRequest>();

                response = _service.GetAllDevices(request);
                SetCachedObject(key, response);
            }

            // Returns only the Devices list; the rest of the response is dropped.
            return response.Devices;
        }

        public IEnumerable<Device> GetDevices(string shortname)
        {
            // Short name variant, keyed as "GetDevices(shortname)", distinct from the
            // parameterless "GetDevices()".
            var key = String.Format("GetDevices({0})", shortname);
            var response = GetCachedObject(key) as GetDevicesForTemplateResponse;

            if (response == null)
            {
                var request = CreateRequest<GetDevicesForTemplateRequest>();
                request.ShortName = shortname;
                response = _service.GetDevicesForTemplate(request);
                SetCachedObject(key, response);
            }

            return response.Devices;
        }

        public IEnumerable<Device> GetDevices(Guid templateId)
        {
            // Same key shape as the short name overload, with the template ID formatted as a GUID
            // string.
            var key = String.Format("GetDevices({0})", templateId);
            var response = GetCachedObject(key) as GetDevicesForTemplateResponse;

            if (response == null)
            {
                var request = CreateRequest<GetDevicesForTemplateRequest>();
                request.TemplateID = templateId;
                response = _service.GetDevicesForTemplate(request);
                SetCachedObject(key, response);
            }

            return response.Devices;
        }

        public PublishTemplateResponse PublishTemplate(JObject form, string customerId, string category = "Default")
        {
            // Publishes a new, current, published template built from JSON, with no signing and
            // fixed validation modes.
            var request = CreateRequest<PublishTemplateRequest>();
            request.IsPublished = true;
            request.SetAsCurrentVersion = true;
            request.VersionComment = string.Empty;

            request.TemplateId = System.Guid.NewGuid();
            // The short name and name are read from the JSON properties "formId" and "name"; a
            // missing property yields null.
            request.ShortName = form.Value<string>("formId");
            request.Name = form.Value<string>("name");
            request.TemplateComment = string.Empty;
            request.VersionComment = string.Empty;
            request.CustomerId = customerId;
            // The whole JSON form is sent as its string form.
            request.FormJson = form.ToString();

            request.SignMode = SignModes.NoSign;
            request.SignObject = SignObjects.Undefined;

            request.BackwardValidationMode = ValidationModes.Elmer;
            request.ForwardValidationMode = ValidationModes.Elmer;

            // A new category ID is generated on every call; only the caption comes from the
            // argument.
            request.Category = new eDocumentTemplateCategory
            {
                eDocumentTemplateCategoryID = Guid.NewGuid(),
                Caption = category
            };

            return _service.PublishTemplate(request);
        }

        public PublishTemplateResponse PublishTemplate(string formId, string name, string shortName, string category, byte[] form,
            string description = null, string instanceName = null, int? securityLevel = null, IEnumerable<Resource> resources = null,
            bool isPublished = true, int visibility = 0, DateTime? startDate = null, DateTime? endDate = null, Guid? xftId = null,
            ValidationModes forwardValidation = ValidationModes.Elmer, ValidationModes backwardValidation = ValidationModes.Elmer,
            SignModes signMode = SignModes.NoSign, SignObjects signObject = SignObjects.Undefined)
        {
            // Every call sends a new template with a fresh TemplateId and sets it as the current
            // version; the optional arguments only change what is sent.
            var request = CreateRequest<PublishTemplateRequest>();
            request.IsPublished = isPublished;
            request.SetAsCurrentVersion = true;
            request.VersionComment = string.Empty;

            request.TemplateId = System.Guid.NewGuid();
            request.Document = form;
            request.FormID = formId;
            request.Name = name;
            request.ShortName = shortName;
            request.InstanceName = instanceName;
            request.SignMode = signMode;
            request.SignObject = signObject;
            // The description is sent as the template comment.
            request.TemplateComment = description;
            request.SecurityLevel = securityLevel;
            request.BackwardValidationMode = backwardValidation;
            request.ForwardValidationMode = forwardValidation;

            request.Category = new eDocumentTemplateCategory
            {
                eDocumentTemplateCategoryID = Guid.NewGuid(),
                Caption = category
            };

            // No parent template and no device are sent.
            request.ParentTemplateId = null;
            request.DeviceId = null;

            request.Visibility = visibility;
            request.StartDate = startDate;
            request.ExpiresDate = endDate;

            request.XftId = xftId;

            // Resources are copied into an array only when given; otherwise the request keeps its
            // default.
            if (resources != null)
                request.Resources = resources.ToArray();

            return _service.PublishTemplate(request);
        }

        public PublishVersionResponse PublishTemplateVersion(System.Guid templateId, byte[] form, string description = null, bool setAsCurrentVersion = true, IEnumerable<Resource> resources = null, DateTime? publishDate = null)
        {
            var request = CreateRequest<PublishVersionRequest>();
            // This first assignment is overwritten below; the setAsCurrentVersion argument is the
            // value that gets sent.
            request.SetAsCurrentVersion = true;

            // Each call gets a new version ID; the template ID links the version to an existing
            // template.
            request.VersionId = System.Guid.NewGuid();
            request.Document = form;
            request.VersionComment = description;
            request.PublishDate = publishDate;

            request.TemplateId = templateId;
            request.SetAsCurrentVersion = setAsCurrentVersion;

            if (resources != null)
                request.Resources = resources.ToArray();

            return _service.PublishVersion(request);
        }

        public GetTemplatesWithDeviceResponse GetTemplatesWithDevice()
        {
            // The literal key appears twice in this method, and both occurrences must match for
            // the cache to be hit.
            var response = GetCachedObject("GetTemplatesWithDevice()") as GetTemplatesWithDeviceResponse;

            if (response == null)
            {
                var request = CreateRequest<GetTemplatesWithDeviceRequest>();

                response = _service.GetTemplatesWithDevice(request);
                SetCachedObject("GetTemplatesWithDevice()", response);
            }

            return response;
        }

        /// <summary>
        /// Gets information about a municipality based on the given zip code.
        /// </summary>
        public GetZipCodesResponse GetKommuneFraPostnr(string zipCode)
        {
            if (string.IsNullOrEmpty(zipCode))
                throw new ArgumentException("ZipCode cannot be null or empty. ", "zipCode");

            // The zip code alone forms the key, under its own prefix.
            string key = String.Format("GetKommuneFraPostnr({0})", zipCode);

            var response = GetCachedObject(key) as GetZipCodesResponse;
            if (response == null)
            {
                var request = CreateRequest<GetZipCodesRequest>();

                // Sets only ZipCode on the request; the municipality number overload below sets
                // KommuneNr instead on the same request type.
                request.ZipCode = zipCode;

                response = _service.GetKommuneByZipCode(request);
                SetCachedObject(key, response);
            }

            return response;
        }

        /// <summary>
        /// Gets information about a municipality based on the given municipality number.
        /// </summary>
        public GetZipCodesResponse GetKommuneFraKommuneNr(string kommuneNr)
        {
            if (string.IsNullOrEmpty(kommuneNr))
                throw new ArgumentException("kommuneNr cannot be null or empty. ", "kommuneNr");

            // The municipality number alone forms the key, under a prefix distinct from the zip
            // code lookup.
            string key = String.Format("GetKommuneFraKommuneNr({0})", kommuneNr);

            var response = GetCachedObject(key) as GetZipCodesResponse;
            if (response == null)
            {
                var request = CreateRequest<GetZipCodesRequest>();

                request.KommuneNr = kommuneNr;

                // Calls the same server operation as the zip code lookup; the request is told
                // apart only by which field is set.
                response = _service.GetKommuneByZipCode(request);
                SetCachedObject(key, response);
            }

            return response;
        }
    }
}
