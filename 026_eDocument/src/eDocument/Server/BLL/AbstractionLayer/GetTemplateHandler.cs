/*
 * Looks up one template for the calling consumer and returns its definition, form object, stored
 * binary and JSON, resources, workflow and an optional subscription context. Process finds the
 * template by template id, by form id with the caller's username, or by a version found from
 * version id, instance id or reference number. It then checks publishing and subscription rules,
 * may switch Consumer to a child customer, and picks a version through GetVersion.
 * ConvertToTemplate builds the response template, which UpdateWithWorkflow then reads, so that
 * order must hold. The workflow endpoint name it returns sets the property-layer scope used when
 * the form is serialized to JSON.
 */
using eDocument.Api.Common;
using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.Core.Util;
using eDocument.DOM;
using eDocument.Model;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using Newtonsoft.Json.Linq;
using System;
using System.Data.Entity;
using System.Linq;
using FlowProcess2 = eDocument.Server.Model.FlowProcess2;
using FlowRule2 = eDocument.Server.Model.FlowRule2;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public sealed class GetTemplateHandler : Handler<GetEDocumentTemplateRequest, GetEDocumentTemplateResponse>
    {
        private readonly TemplateRepository _templateRepository;
        private readonly ITemplateVersionRepository _templateVersionRepository;
        private readonly SubscriptionChecker _subscriptionChecker;
        private readonly IResourceRepository _resourceRepository;
        private readonly IConfigurationSettings _configurationSettings;
        private readonly ICoreModelRepository _coreModelRepository;
        /// <summary>
        /// One shared handler instance: its DbFactory and Request are overwritten on each call
        /// before its Process is run.
        /// </summary>
        private readonly GetSubscriptionContextHandler _getSubscriptionContextHandler;
        private readonly IDbFactory _dbFactory;

        public GetTemplateHandler(IConfigurationSettings configurationSettings, ICoreModelRepository coreModelRepository, IResourceRepository resourceRepository, ITemplateVersionRepository eDocumentTemplateVersion, TemplateRepository templateRepository, GetSubscriptionContextHandler getSubscriptionContextHandler, SubscriptionChecker subscriptionChecker, IDbFactory dbFactory)
        {
            _configurationSettings = configurationSettings;
            _coreModelRepository = coreModelRepository;
            _templateRepository = templateRepository;
            _getSubscriptionContextHandler = getSubscriptionContextHandler;
            _templateVersionRepository = eDocumentTemplateVersion;
            _subscriptionChecker = subscriptionChecker;
            _dbFactory = dbFactory;
            _resourceRepository = resourceRepository;
        }

        public override GetEDocumentTemplateResponse Process(GetEDocumentTemplateRequest request)
        {
            // Marks the response successful up front; any later Fail changes it, and Process
            // returns early on every Fail.
            Success();
            
            using var context = _dbFactory.CreateDbContext();

            var template = (Template)null;
            var version = (TemplateVersion)null;
            var isSubscription = false;

            // Lookup order: a non-empty TemplateID wins, then FormId, then the version keys; a
            // version found here is kept and GetVersion is skipped.
            if (request.TemplateID != Guid.Empty)
            {
                template = _templateRepository.GetByTemplateId(request.TemplateID);
            }
            else if (!string.IsNullOrEmpty(request.FormId))
            {
                template = _templateRepository.GetByFormIdAndCustomerUsername(request.FormId, request.Credentials.Username);
            }
            else if (request.TemplateVersionID != Guid.Empty || request.InstanceID != Guid.Empty || !string.IsNullOrEmpty(request.ReferenceNumber))
            {
                if (request.TemplateVersionID != Guid.Empty)
                {
                    version = _templateVersionRepository.GetByVersionId(request.TemplateVersionID);
                }
                else if (request.InstanceID != null && request.InstanceID != Guid.Empty)
                {
                    version = _templateVersionRepository.GetByInstanceId(request.InstanceID.Value);
                }
                else if (!string.IsNullOrEmpty(request.ReferenceNumber))
                {
                    version = _templateVersionRepository.GetByReferenceNumber(request.ReferenceNumber);
                }

                if (version == null)
                    return Fail("templateversion_not_found");

                template = _templateRepository.GetByTemplateId(version.TemplateId);
            }

            if (template == null)
                return Fail("template_not_found");

            if (!request.IgnoreSubscriptionValidation)
            {
                // SingleOrDefault throws if more than one subscription row links this template and
                // consumer.
                var subscription = context.Subscriptions.SingleOrDefault(s => s.TemplateId == template.Id && s.SubscribedByCustomerId == Consumer.Id);
                if (subscription != null)
                {
                    // A null SubscriberIsActive counts as active; only an explicit false blocks
                    // access.
                    var subscriberIsActive = !subscription.SubscriberIsActive.HasValue || subscription.SubscriberIsActive.Value;
                    if (!subscription.PublisherIsActive || !subscriberIsActive)
                        return Fail("template_not_published");
                }
                else
                {
                    // With no subscription row, the template's own flags decide: it must be
                    // published and not deleted.
                    if (!template.IsPublished || template.IsDeleted)
                        return Fail("template_not_published");
                }
            }

            // Hvis SubscriberUsername er angitt skal denne brukes som Consumer
            // dette er forskjellig fra SubscriptionConsumerID som kan brukes i forbindelse med
            // delegert tilgang.
            if (!string.IsNullOrEmpty(request.SubscriberUsername))
            {
                // A named subscriber replaces Consumer only when it is the caller itself or a
                // customer whose CreatedByCustomerId is the caller; any other customer fails with
                // subscriber_not_child_of_consumer.
                var subscriberCustomer = context.Customers.AsNoTracking().SingleOrDefault(c => c.Username == request.SubscriberUsername);
                if (subscriberCustomer == null)
                {
                    return Fail("consumer_not_found");
                }

                if (subscriberCustomer.Id != Consumer.Id)
                {
                    if (subscriberCustomer.CreatedByCustomerId == null || subscriberCustomer.CreatedByCustomerId != Consumer.Id)
                    {
                        return Fail("subscriber_not_child_of_consumer");
                    }

                    // From here on, every check, the workflow lookup, the subscription context and
                    // the serialization run as this child customer.
                    Consumer = subscriberCustomer;
                }
            }

            // An owner needs no subscription check, but is flagged as a subscriber only if it also
            // has a subscription row of its own.
            if (template.CustomerId == Consumer.Id)
            {
                // template eid av denne konsumenten. Ta ikke hensyn til delegering.
                if (context.Subscriptions.AsNoTracking().Any(s => s.SubscribedByCustomerId == Consumer.Id && s.TemplateId == template.Id))
                    isSubscription = true;
            }
            else
            {
                // For a non-owner the subscription checker decides, and its resource key and args
                // become the failure message.
                var checkSubscriptionResult = _subscriptionChecker.Check(Consumer.Id, template.Id, request.IgnoreSubscriptionValidation);
                if (!checkSubscriptionResult.IsSuccess)
                    return Fail(checkSubscriptionResult.Resource, checkSubscriptionResult.Args);

                isSubscription = true;
            }

            if (version == null)
            {
                // GetVersion reports failure through Fail and returns null, so the response status
                // is what must be tested here.
                version = GetVersion(template, request);
                if (!Response.IsSuccess)
                    return Response;
            }

            Response.eDocumentTemplate = ConvertToTemplate(template, version);
            Response.Form = _templateVersionRepository.GetEDocumentObject(version.Id);
            Response.Binary = _templateVersionRepository.GetBinary(version.Id);
            Response.Json = _templateVersionRepository.GetJson(version.Id);

            var templateCategory = context.TemplateOnCategory.AsNoTracking().SingleOrDefault(x => x.TemplateId == Response.eDocumentTemplate.eDocumentTemplateID);
            // A template with no category row gets Guid.Empty; more than one row makes
            // SingleOrDefault throw.
            Response.eDocumentTemplate.CategoryId = templateCategory?.CategoryId ?? Guid.Empty;

            // The key joins template id and version id with '#', so each version has its own
            // resource folder.
            var resourceFolderKey = $"{Response.eDocumentTemplate.eDocumentTemplateID}#{Response.eDocumentTemplate.eDocumentTemplateVersionID}";
            bool? hasResource;
            // When resources aren't loaded, only their existence is asked for, which still feeds
            // HasResources in the JSON context.
            if (Request.LoadResources)
            {
                Response.eDocumentTemplate.Resources = _resourceRepository.GetResources(_configurationSettings.ResourceFolder, resourceFolderKey).ToArray();
                hasResource = Response.Resources != null && Response.Resources.Length > 0;
            }
            else
            {
                hasResource = _resourceRepository.HasResources(_configurationSettings.ResourceFolder, resourceFolderKey);
            }

            // Reads Response.eDocumentTemplate, so it must run after ConvertToTemplate; the name
            // is null when the subscription has no workflow.
            var endpointName = UpdateWithWorkflow();
            Response.CurrentEndpointName = endpointName;

            Success();

            if (isSubscription)
            {
                Response.eDocumentTemplate.IsSubscription = true;
                Response.eDocumentTemplate.SubscribedByConsumerID = Consumer.Id;
                if (Request.LoadSubscription)
                {
                    // The nested handler gets this handler's DbFactory and both its Request
                    // property and the parameter, since handlers here read both.
                    _getSubscriptionContextHandler.DbFactory = DbFactory;
                    var getSubContextRequest = new GetSubscriptionContextRequest
                    {
                        SubscriberConsumerID = Consumer.Id,
                        TemplateID = Response.eDocumentTemplate.eDocumentTemplateID,
                        IgnoreSubscriptionValidation = request.IgnoreSubscriptionValidation,
                        UiCultureString = request.UiCultureString,
                        CustomerId = request.SubscriberUsername
                    };
                    _getSubscriptionContextHandler.Request = getSubContextRequest;
                    var subContextResponse = _getSubscriptionContextHandler.Process(getSubContextRequest);

                    // A failing subscription context fails the whole request even though the
                    // template was already filled in.
                    if (!subContextResponse.IsSuccess)
                        return Fail(subContextResponse.Message);

                    Response.SubscriptionContext = subContextResponse.SubscriptionContext;
                }
            }

            // Get form object, and append template version id and subscription template id in properties
            Response.Form = _templateVersionRepository.GetEDocumentObject(version.Id);
            // The endpoint name, possibly null, selects the property layer in effect while the
            // form is serialized.
            using (ServerPropertyLayerManager.CreateScope(endpointName))
            {
                var jsonSerializeContext = new JsonSerializeContext
                {
                    SerializationMode = Request.JsonSerializationMode ?? JsonSerializeContext.Mode.Lite,
                    HasResources = hasResource.GetValueOrDefault(),
                    SourceFileType = _templateVersionRepository.IsJson(version.Id) ? SourceFileType.Json : SourceFileType.Xft,
                    Consumer = Consumer
                };

                if (request.InstanceID != null)
                {
                    // With an instance id, the form is serialized against that instance's model
                    // with only committed tasks applied.
                    jsonSerializeContext.Model = _coreModelRepository.GetCoreModelAsObject(request.InstanceID.Value, ApplyTasks.CommittedOnly);
                }

                var jsonForm = Response.Form.JsonSerialize(jsonSerializeContext);
                // Each AddFirst inserts at the front, so the final order is formId,
                // templateVersionNumber, templateVersionId, then the serialized form.
                jsonForm.AddFirst(new JProperty("templateVersionId", Response.eDocumentTemplate.eDocumentTemplateVersionID));
                jsonForm.AddFirst(new JProperty("templateVersionNumber", Response.eDocumentTemplate.VersionNumber));
                jsonForm.AddFirst(new JProperty("formId", template.FormId));

                Response.eDocumentTemplate.Json = jsonForm.ToString();
            }

            if (Response.IsSuccess && Response.Form != null)
                CoreConsistencyChecker.Check(Response.Form);
            return Response;
        }

        /// <summary>
        /// Builds Response.eDocumentTemplate.Flow from the workflow linked to the consumer's
        /// subscription and returns the endpoint name to use. For an existing case it returns the
        /// endpoint of the case's current status and stops, leaving Flow with name and
        /// authorization type only. Otherwise it loads every endpoint, status and submit rule and
        /// returns the start status's endpoint name; with no subscription or no workflow it returns
        /// null.
        /// </summary>
        private string UpdateWithWorkflow()
        {
            var endpointName = (string)null;
            using var context = _dbFactory.CreateDbContext();
            var subscription = context.Subscriptions.AsNoTracking().SingleOrDefault(s => s.TemplateId == Response.eDocumentTemplate.eDocumentTemplateID && s.SubscribedByCustomerId == Consumer.Id);
            if (subscription?.FlowProcessId != null)
            {
                var flowProcess = context.FlowProcesses.AsNoTracking().SingleOrDefault(x => x.Id == subscription.FlowProcessId.Value);
                // A subscription pointing at a missing workflow is treated as an error, not as
                // having no workflow.
                if (flowProcess == null)
                    throw new Exception("A flowprocess was set on the subscription, but flowprocess with id was not found. It might have been deleted.");

                Response.eDocumentTemplate.Flow = new FlowProcess2(flowProcess.Name, flowProcess.AuthorizationType);

                // Hent status for instansen, men kun hvis instansen finnes. Hvis ikke må startstatus hentes.
                if (Request.InstanceID != null && Request.InstanceID != Guid.Empty)
                {
                    var caseObj = context.Cases.AsNoTracking().SingleOrDefault(x => x.InstanceId == Request.InstanceID);
                    if (caseObj != null)
                    {
                        // Single throws if the case's status or that status's endpoint is missing.
                        var status = context.FlowStatuses.Single(x => x.Id == caseObj.FlowStatusId);
                        var dsEndpoint = context.FlowEndpoints.Single(x => x.Id == status.ParentEndpointId);
                        return dsEndpoint.Name;
                    }
                }

                // Prosess
                var dsEndpoints = context.FlowEndpoints.AsNoTracking().Where(x => x.FlowProcessId == flowProcess.Id).ToList();
                var statuses = new System.Collections.Generic.List<FlowStatus2>();
                foreach (var dsEndpoint in dsEndpoints)
                {
                    var endpoint = new Server.Model.FlowEndpoint2(dsEndpoint.Name, dsEndpoint.Id);
                    Response.eDocumentTemplate.Flow.Endpoints.Add(endpoint);

                    // Statuser
                    var dsStatuses = context.FlowStatuses.AsNoTracking().Where(x => x.ParentEndpointId == endpoint.EndpointId).ToList();
                    foreach (var dsStatus in dsStatuses)
                    {
                        var status = new FlowStatus2(dsStatus.Name, dsStatus.Id, dsStatus.IsLocked, endpoint);
                        endpoint.Statuses.Add(status);
                        // Checked per status, so a workflow with no statuses at all never raises
                        // this.
                        if (flowProcess.StartStatusId == null)
                            throw new Exception("Arbeidsflyten '" + flowProcess.Name + "' har ikke satt start-status.");
                        // Only the status whose id is StartStatusId sets StartStatus and the
                        // returned endpoint name.
                        if (flowProcess.StartStatusId == dsStatus.Id)
                        {
                            Response.eDocumentTemplate.Flow.StartStatus = status;
                            endpointName = endpoint.Name;
                        }

                        statuses.Add(status);
                    }
                }

                // Regler
                var rules = context.FlowRules.AsNoTracking().Where(x => x.FlowProcessId == flowProcess.Id).ToList();
                foreach (var dsRule in rules)
                {
                    // Only Submit rules are kept, compared case-insensitively; other rule types
                    // are skipped.
                    if (string.Compare(dsRule.RuleType, Server.BLL.Flow.FlowType.Submit.ToString(), System.StringComparison.InvariantCultureIgnoreCase) != 0)
                        continue;

                    // First throws if a rule's from or to status isn't among the statuses loaded
                    // for this workflow's endpoints.
                    var flowRule = new FlowRule2(dsRule.Name, dsRule.Caption, statuses.First(status => status.StatusId == dsRule.FromStatusId), statuses.First(status => status.StatusId == dsRule.ToStatusId), dsRule.RuleField);
                    Response.eDocumentTemplate.Flow.Rules.Add(flowRule);
                }
            }

            return endpointName;
        }

        /// <summary>
        /// Picks the template's current version when the request has no version number, else the
        /// version with that number. On a miss it calls Fail and returns null, so callers must
        /// check Response.IsSuccess.
        /// </summary>
        private TemplateVersion GetVersion(Template template, GetEDocumentTemplateRequest request)
        {
            if (!request.Version.HasValue)
            {
                var version = _templateRepository.GetCurrentEDocumentTemplateVersion(template.Id);
                if (version == null)
                {
                    Fail("template_has_no_current_version");
                    return null;
                }

                return version;
            }
            else
            {
                using var context = _dbFactory.CreateDbContext();
                // Template id plus version number is expected to match at most one row;
                // SingleOrDefault throws on duplicates.
                var version = context.TemplateVersions.AsNoTracking().SingleOrDefault(v => v.TemplateId == template.Id && v.Version == request.Version.Value);
                if (version == null)
                {
                    Fail("templateversion_not_found");
                    return null;
                }

                return version;
            }
        }

        /// <summary>
        /// Copies template fields and the chosen version's comment, number and id into the response
        /// model, then reads both validation modes for the template. VersionNumber is cast to int
        /// from the stored version value.
        /// </summary>
        public global::eDocument.Server.Model.eDocumentTemplate ConvertToTemplate(Template mainTemplate, TemplateVersion eDocumentTemplateVersionRow)
        {
            var convert = new global::eDocument.Server.Model.eDocumentTemplate
            {
                Comment = mainTemplate.Comment,
                CreatedOn = mainTemplate.CreatedOn,
                CurrentEDocumentTemplateVersionID = mainTemplate.CurrentVersionId,
                eDocumentTemplateID = mainTemplate.Id,
                IsPublished = mainTemplate.IsPublished,
                IsDeleted = mainTemplate.IsDeleted,
                Name = mainTemplate.Name,
                UploadedByConsumerID = mainTemplate.CustomerId,
                VersionComment = eDocumentTemplateVersionRow.Comment,
                VersionNumber = (int)eDocumentTemplateVersionRow.Version,
                eDocumentTemplateVersionID = eDocumentTemplateVersionRow.Id,
                TemplateRepositoryUrl = mainTemplate.TemplateRepositoryUrl,
                FormId = mainTemplate.FormId
            };
            // The validation modes stand in columns that only the DAL's SQL reads (db/dal.sql).
            using (var db = _dbFactory.CreateDbContext())
            {
                // Single throws if no template row has this id; the two int columns are cast
                // straight to ValidationModes.
                var modes = db.Database.SqlQuery<ValidationModeColumns>("SELECT [ForwardValidationMode], [BackwardValidationMode] FROM [dbo].[eDocumentTemplate] WHERE [eDocumentTemplateID] = @id",
                    new System.Data.SqlClient.SqlParameter("@id", mainTemplate.Id)).Single();
                convert.ForwardValidationMode = (ValidationModes)modes.ForwardValidationMode;
                convert.BackwardValidationMode = (ValidationModes)modes.BackwardValidationMode;
            }

            return convert;
        }

        /// <summary>
        /// Property names match the selected column names, which is how SqlQuery maps each row onto
        /// this type.
        /// </summary>
        private sealed class ValidationModeColumns
        {
            public int ForwardValidationMode { get; set; }
            public int BackwardValidationMode { get; set; }
        }
    }
}
