/*
 * Works out the security level and identity providers a form requires, starting from a JSON model,
 * a form short name, or an instance reference. Each entry point reduces its input to a form ID and
 * calls GetByFormIdInternal, which asks CoreService for the required level and stamps the form ID
 * onto the response. The reference path also looks up the instance, its case, and the flow
 * endpoint of the case's current status. When that endpoint lists identity providers, they replace
 * the ones on the response.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using eDocument.Api.Common;
using eDocument.Model;
using eDocument.Server;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using eDocument.Server.Services;

namespace eDocument.Api.Core.Handlers.Template
{
    public class GetRequiredSecurityLevelAndIdentityProvidersHandler : IApiService
    {
        private readonly CoreService _service;
        private IDbFactory _dbFactory;

        public GetRequiredSecurityLevelAndIdentityProvidersHandler(CoreService coreService, IDbFactory dbFactory)
        {
            _service = coreService;
            _dbFactory = dbFactory;
        }

        /// <summary>
        /// Reads the form ID from meta.shortName.v. The null-conditional operators turn a missing
        /// node into null, which then raises ArgumentException rather than NullReferenceException.
        /// </summary>
        public GetRequiredSecurityLevelResponse GetByModel(JObject jsonModel, string customerId, string culture = null)
        {
            string formId = (string)jsonModel["meta"]?["shortName"]?["v"];
            if (string.IsNullOrWhiteSpace(formId))
                throw new ArgumentException("Unable to find formId (shortName) inside jsonModel.", "jsonModel");
            var response = GetByFormIdInternal(formId, customerId, culture);
            return response;
        }

        public GetRequiredSecurityLevelResponse GetByFormId(string formId, string customerId, string culture = null)
        {
            var response = GetByFormIdInternal(formId, customerId, culture);
            return response;
        }

        /// <summary>
        /// A failed instance lookup is returned as a response object, but a failed security-level
        /// lookup throws from GetByFormIdInternal.
        /// </summary>
        public GetRequiredSecurityLevelResponse GetByRefId(string refId, string customerId, string culture)
        {
            var instaceResp = GetInstanceMeta(refId, customerId);
            if (!instaceResp.IsSuccess)
                return new GetRequiredSecurityLevelResponse(instaceResp);

            var formId = instaceResp.Instance.FormId;
            var response = GetByFormIdInternal(formId, customerId, culture);
            using (var db = _dbFactory.CreateDbContext())
            {
                // A refId that is not a GUID leaves instanceId as Guid.Empty, so the
                // reference-number branch is taken. The -start text is removed the same way
                // GetInstanceMeta does it, so ABC123-start becomes ABC123.
                Guid.TryParse(refId, out var instanceId);
                if (instanceId == Guid.Empty && refId.EndsWith("-start"))
                    refId = refId.Replace("-start", string.Empty);

                // Lookup by reference number uses Single, which throws when zero or several
                // instances match. Lookup by GUID uses SingleOrDefault and returns the form-level
                // response when nothing matches.
                var instance = instanceId == Guid.Empty ? db.Instances.Single(i => i.RefId == refId) : db.Instances.SingleOrDefault(i => i.Id == instanceId);
                if (instance == null)
                    return response;
                var @case = db.Cases.FirstOrDefault(c => c.InstanceId == instance.Id);
                if (@case == null)
                    return response;

                // Joins endpoints to statuses on ParentEndpointId and keeps the endpoint that owns
                // the case's current FlowStatusId. Single throws unless exactly one such endpoint
                // exists.
                var flowStatusEndpoint = db.FlowEndpoints
                    .Join(db.FlowStatuses, 
                        e => e.Id, 
                        status => status.ParentEndpointId, 
                        (e, status) => new {e, status})
                    .Where(h => h.status.Id == @case.FlowStatusId).Select(h=>h.e)
                    .Single();

                // Endpoint providers override the service's providers only when they are
                // non-blank; otherwise the form-level response stands.
                if (!string.IsNullOrWhiteSpace(flowStatusEndpoint.IdentityProviders))
                    response.RequiredIdentityProviders = flowStatusEndpoint.IdentityProviders;
            }
            
            return response;
        }

        /// <summary>
        /// The customer username is used both to build the request's credentials and as the
        /// subscriber. The culture is set only when non-blank, and a failed result throws with the
        /// service message.
        /// </summary>
        private GetRequiredSecurityLevelResponse GetByFormIdInternal(string formId, string customerUsername, string culture)
        {
            var req = _service.CreateRequest<GetRequiredSecurityLevelRequest>(customerUsername);
            req.TemplateFormId = formId;
            req.SubscriberUsername = customerUsername;
            if (!string.IsNullOrWhiteSpace(culture))
                req.UiCultureString = culture;
            var result = _service.GetRequiredSecurityLevel(req);
            if (!result.IsSuccess)
                throw new Exception(result.Message);
            result.FormId = formId;
            return result;
        }

        /// <summary>
        /// A GUID refId is sent as ExternalReferenceID. Anything else is sent as ReferenceNumber
        /// after -start is stripped, so 12345-start becomes 12345.
        /// </summary>
        private GetInstanceMetaResponse GetInstanceMeta(string refId, string customerUsername)
        {
            var request = _service.CreateRequest<GetInstanceMetaRequest>(customerUsername);
            if (Guid.TryParse(refId, out var guid))
                request.ExternalReferenceID = refId;
            else
            {
                if (refId.EndsWith("-start"))
                    refId = refId.Replace("-start", string.Empty);
                request.ReferenceNumber = refId;
            }
            
            var instaceResp = _service.GetInstanceMeta(request);
            return instaceResp;
        }

    }
}
