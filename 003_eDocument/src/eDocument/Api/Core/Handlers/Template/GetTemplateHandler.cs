/*
 * Loads form templates for the API, either as published templates or as designer previews.
 * GetTemplateRequest carries the inputs, and GetTemplateAsJson branches on IsPreview. For
 * published templates it calls GetTemplate, parses the template JSON and adds subscription return
 * URLs, read-more links and a workflow flag. GetTemplate maps a GUID customer id to a username and
 * chooses between version ID and short form ID from the shape of id. It can also attach an
 * instance found by refId before calling CoreService, and other handlers call it directly.
 */
using System.Net;
using System.Threading.Tasks;
using eDocument.Api.Common;
using eDocument.Core.Web;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using eDocument.Model;
using eDocument.Server;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using eDocument.Server.Services;

namespace eDocument.Api.Core.Handlers.Template
{
    /// <summary>
    /// All properties are fixed after construction except RefId, which GetTemplateAsJson shortens
    /// in place before use.
    /// </summary>
    public class GetTemplateRequest
    {
        public GetTemplateRequest(string customerId, string id, bool isPreview = false, string propertylayer = null, string refId = null, string culture = null)
        {
            CustomerId = customerId;
            Id = id;
            IsPreview = isPreview;
            Propertylayer = propertylayer;
            RefId = refId;
            Culture = culture;
        }
        public string CustomerId { get; private set; }
        public string Id { get; private set; }
        public bool IsPreview { get; private set; }
        public string Propertylayer { get; private set; }
        public string RefId { get; set; }
        public string Culture { get; private set; }
    }

    public class GetTemplateHandler : IApiService
    {
        private readonly CoreService _service;
        private readonly IDbFactory _dbFactory;

        public GetTemplateHandler(CoreService service, IDbFactory dbFactory)
        {
            _service = service;
            _dbFactory = dbFactory;
        }

        /// <summary>
        /// Runs synchronously and returns an already completed task; failures surface as thrown
        /// exceptions rather than a failed Result.
        /// </summary>
        public Task<Result<JObject>> GetTemplateAsJson(GetTemplateRequest getTemplateRequest)
        {
            if (!getTemplateRequest.IsPreview)
            {
                if (!string.IsNullOrWhiteSpace(getTemplateRequest.RefId))
                {
                    // Keeps only the text before the first hyphen, so 12345-start becomes 12345.
                    if (getTemplateRequest.RefId.Contains("-"))
                    {
                        getTemplateRequest.RefId = getTemplateRequest.RefId.Split('-')[0];
                    }
                }
                // Passes ignoreSubscriptionValidation as false and loadResources as true. A failed
                // lookup throws a plain Exception, not an ApiException.
                var result = GetTemplate(getTemplateRequest.Id, getTemplateRequest.CustomerId, getTemplateRequest.RefId, false, true, getTemplateRequest.Culture);
                if (!result.IsSuccess)
                {
                    throw new Exception(result.Message);
                }
                var o = JObject.Parse(result.eDocumentTemplate.Json);


                // add metadata properties (properties begin with trip underscore so that they are transmitted with the query against the server and back
                if (result.SubscriptionContext != null)
                {
                    // The publisher and subscriber active checks apply only when there is no
                    // refId, so an existing instance can still be opened after the template is set
                    // inactive.
                    if (string.IsNullOrWhiteSpace(getTemplateRequest.RefId))
                    {
                        if (!result.SubscriptionContext.PublisherIsActive)
                            throw new ApiException(HttpStatusCode.BadRequest, JsonStatusResponse.Error("Template is set inactive by publisher"));
                        // Disallow use of form if subscription is disabled
                        if (!result.SubscriptionContext.SubscriberIsActive)
                            throw new ApiException(HttpStatusCode.BadRequest, JsonStatusResponse.Error("Template is set inactive by subscriber"));
                    }

                    if (result.SubscriptionContext.ReturnUrlOnSubscription != null)
                    {
                        var subscriptionContext = new JObject();
                        subscriptionContext.Add("saveUrl", result.SubscriptionContext.ReturnUrlOnSubscription.SaveUrl);
                        subscriptionContext.Add("abortUrl", result.SubscriptionContext.ReturnUrlOnSubscription.AbortUrl);
                        // The client key is submitUrl, while the value comes from the SendUrl
                        // property.
                        subscriptionContext.Add("submitUrl", result.SubscriptionContext.ReturnUrlOnSubscription.SendUrl);
                        // You cannot add two nodes with the same name

                        o.Add("___priroro_subscriptionContext", subscriptionContext);
                    }
                    if (result.SubscriptionContext.ReadMoreItems != null && result.SubscriptionContext.ReadMoreItems.Length > 0)
                    {
                        // Appends to a readMore array already in the template JSON, or creates one
                        // if absent. If readMore exists but is not an array, the as-cast yields
                        // null and the value is replaced by a new array.
                        var readMore = o["readMore"] as JArray;
                        if (readMore == null)
                        {
                            readMore = new JArray();
                            o["readMore"] = readMore;
                        }
                        foreach (var item in result.SubscriptionContext.ReadMoreItems)
                        {
                            var obj = new JObject();
                            obj.Add("caption", item.Caption);
                            obj.Add("url", item.Url);
                            readMore.Add(obj);
                        }
                    }
                }

                // Added to every non-preview response, with or without a subscription context.
                // isPartOfWorkflow is true exactly when the template has a Flow.
                JObject flowInfo = new JObject();
                o.Add("___priroro_flowInfo", flowInfo);
                flowInfo.Add("isPartOfWorkflow", result.eDocumentTemplate.Flow != null);
                return Task.FromResult(new Result<JObject>(o));
            }
            else
            {
                // The property-layer scope stays open for the whole preview lookup and is disposed
                // once the JSON has been taken.
                using (global::eDocument.Server.BLL.ServerPropertyLayerManager.CreateScope(getTemplateRequest.Propertylayer))
                {
                    // Preview ids must parse as GUIDs, because GetPreview's Guid constructor
                    // throws FormatException otherwise.
                    var result = GetPreview(_service, getTemplateRequest.Id, getTemplateRequest.CustomerId);
                    if (!result.IsSuccess)
                        throw new ApiException(HttpStatusCode.BadRequest, result.Message);
                    var o = result.eDocumentPreview.JsonPreview;
                    return Task.FromResult(new Result<JObject>(o));
                }
            }
        }

        /// <summary>
        /// The refId lookup uses FirstOrDefault, so an unknown refId sends the request without
        /// InstanceID, and duplicates resolve to the first match.
        /// </summary>
        public GetEDocumentTemplateResponse GetTemplate(string id, string customerUsername, string refId, bool ignoreSubscriptionValidation = false, bool loadResouces=false, string culture = null)
        {
            // A customer id that parses as a GUID but matches no customer is passed on unchanged
            // as the username.
            if (Guid.TryParse(customerUsername, out var customerId))
            {
                // in case the login name is a GUID, if it is fetch the users login name
                using (var edb = _dbFactory.CreateDbContext())
                {
                    var customer = edb.Customers.AsNoTracking().SingleOrDefault(c => c.Id == customerId);
                    if (customer != null)
                        customerUsername = customer.Username;
                }
            }

            // A GUID id selects a template version; anything else is treated as a short form ID,
            // such as leave-request.
            var isGuid = Guid.TryParse(id, out var id_g);
            var req = ServiceUtil.CreateRequest<GetEDocumentTemplateRequest>(customerUsername);
            if (isGuid)
                req.TemplateVersionID = id_g; // template ID
            else
                req.FormId = id; // short name form ID
            req.LoadResources = loadResouces;
            // Viewer serialization and LoadSubscription are set on every call, so the response
            // carries the SubscriptionContext that GetTemplateAsJson reads.
            req.JsonSerializationMode = Controls.JsonSerializeContext.Mode.Viewer;
            req.SubscriberUsername = customerUsername;
            req.LoadSubscription = true;
            req.IgnoreSubscriptionValidation = ignoreSubscriptionValidation;
            req.UiCultureString = culture;


            eDocument.Model.Instance instance = null;
            if (!string.IsNullOrWhiteSpace(refId))
            {
                using (var db = _dbFactory.CreateDbContext())
                {
                    instance = db.Instances.FirstOrDefault(x => x.RefId == refId);
                    if (instance != null)
                        req.InstanceID = instance.Id;
                }
            }

            var result = _service.GetEDocumentTemplate(req);
            return result;
        }

        public PreviewEDocumentTemplateResourceContainerResponse GetPreview(CoreService service, string id, string customerId)
        {
            var request = ServiceUtil.CreateRequest<PreviewEDocumentTemplateRequest>(customerId);
            // Preview ID
            request.eDocumentPreviewID = new Guid(id);
            var response = service.PreviewTemplate(request);
            return response;
        }

    }
}
