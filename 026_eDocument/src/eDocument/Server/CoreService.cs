/*
 * Publishes the document server's operations as one ASMX web service class whose methods are also
 * called directly by code in the same process. Every web method is a one-line pass-through: it
 * hands its request to ServiceUtil.GenericService, whose three type arguments name the request
 * type, the response type and the handler class. Adding an operation therefore means adding a
 * request type, a response type, a handler and one such method. CreateRequest is the helper
 * callers use to build a request that carries new credentials, a unique request id and the current
 * UI culture before passing it to one of these methods. The class keeps no fields, so the methods
 * can be called in any order and share nothing between calls.
 */
using System.Globalization;
using eDocument.Core;
using eDocument.Core.Web;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using eDocument.Server.Services;

namespace eDocument.Server
{
    /// <summary>
    /// The core service: in process for the API's handlers, and as Services/CoreService.asmx for the
    /// core-service clients (024), in their SOAP namespace.
    /// </summary>
    [System.Web.Services.WebService(Namespace = "http://docservice.example/")]
    public class CoreService : System.Web.Services.WebService, eDocument.Api.Common.IApiService
    {
        /// <summary>
        /// Generic factory for any Request subtype that has a parameterless constructor. Because it
        /// has no WebMethod attribute, the asmx endpoint does not expose it; only code that holds a
        /// CoreService instance can call it.
        /// </summary>
        public T CreateRequest<T>(string customerUsername) where T : Request, new()
        {
            T request = new T();
            // Credentials is always replaced with a new object here, so anything the constructor
            // of T placed in it is discarded; only the username below may be filled in.
            request.Credentials = new Credentials();
            // A null, empty or whitespace-only username leaves Username at its default instead of
            // storing blanks, so passing "  " gives the same result as passing null.
            if (!string.IsNullOrWhiteSpace(customerUsername))
            {
                request.Credentials.Username = customerUsername;
            }
            // A new GUID is drawn on every call, so two requests built one after the other never
            // share a RequestID, even for the same customer.
            request.RequestID = System.Guid.NewGuid().ToString();
            // Stores the culture's name, for example "en-US", read from the calling thread at this
            // moment; a request built on a thread with a different UI culture carries that other
            // name.
            request.UiCultureString = CultureInfo.CurrentUICulture.ToString();
            return request;
        }
        #region User methods (anonymous)

        /// <summary>
        /// The WebMethod attribute publishes each method under its own name as a SOAP operation in
        /// the namespace set on the class. Renaming a method, or changing its parameter or return
        /// type, therefore changes the contract that existing clients are bound to.
        /// </summary>
        [System.Web.Services.WebMethod]
        public GetInstanceFriendlyPdfResponse GetInstanceFriendlyPdf(GetInstanceFriendlyPdfRequest request)
        {
            // The handler class in the third type argument is all that separates this operation
            // from the others. The request and response types travel with it unchanged.
            return ServiceUtil.GenericService<GetInstanceFriendlyPdfRequest, GetInstanceFriendlyPdfResponse, GetInstanceFriendlyPdfHandler>(request);
        }

        /// <summary>
        /// Published as GetEDocumentTemplate, while its handler is named GetTemplateHandler; the
        /// operation name clients see comes from the method, not from the handler.
        /// </summary>
        [System.Web.Services.WebMethod]
        public GetEDocumentTemplateResponse GetEDocumentTemplate(GetEDocumentTemplateRequest request)
        {
            return ServiceUtil.GenericService<GetEDocumentTemplateRequest, GetEDocumentTemplateResponse, GetTemplateHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public DeleteInstanceResponse DeleteInstance(DeleteInstanceRequest request)
        {
            // Deletion goes through the same generic path as the read operations, so this class
            // itself adds no confirmation or check before the handler runs.
            return ServiceUtil.GenericService<DeleteInstanceRequest, DeleteInstanceResponse, DeleteInstanceHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public GetConsumerContextResponse GetConsumerContext(GetConsumerContextRequest request)
        {
            return ServiceUtil.GenericService<GetConsumerContextRequest, GetConsumerContextResponse, GetConsumerContextHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public DeleteSubmitUserDataResponse DeleteSubmitUserData(DeleteSubmitUserDataRequest request)
        {
            // Spells out the full namespace of ServiceUtil, but it names the same class that the
            // other methods reach through the eDocument.Server.Services using directive.
            return eDocument.Server.Services.ServiceUtil.GenericService<DeleteSubmitUserDataRequest, DeleteSubmitUserDataResponse, DeleteSubmitUserHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public SetPrefillDataResponse SetPrefillData(SetPrefillDataRequest request)
        {
            return ServiceUtil.GenericService<SetPrefillDataRequest, SetPrefillDataResponse, SetPrefillDataHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public GetInstanceMetaResponse GetInstanceMeta(GetInstanceMetaRequest request)
        {
            return ServiceUtil.GenericService<GetInstanceMetaRequest, GetInstanceMetaResponse, GetInstanceMetaHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public GetInstanceResponse GetInstance(GetInstanceRequest request)
        {
            return ServiceUtil.GenericService<GetInstanceRequest, GetInstanceResponse, GetInstanceHandler>(request);
        }
        [System.Web.Services.WebMethod]
        public SubmitEDocumentInstanceResponse SubmitInstance(SubmitEDocumentInstanceRequest request)
        {
            // Published as SubmitInstance although its request and response types are named
            // SubmitEDocumentInstance; SOAP clients call it by the method name.
            return ServiceUtil.GenericService<SubmitEDocumentInstanceRequest, SubmitEDocumentInstanceResponse, SubmitInstanceHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public ExecuteFlowRuleResponse ExecuteFlowRule(ExecuteFlowRuleRequest request)
        {
            return ServiceUtil.GenericService<ExecuteFlowRuleRequest, ExecuteFlowRuleResponse, ExecuteFlowRuleHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public GetPrefillDataResponse GetPrefillData(GetPrefillDataRequest request)
        {
            return ServiceUtil.GenericService<GetPrefillDataRequest, GetPrefillDataResponse, GetPrefillDataHandler>(request);
        }

        /// <summary>
        /// The operation is published as SaveInstance, while its message types keep the vlaRen
        /// names. Clients see the method name as the operation and the type names in the message
        /// schema.
        /// </summary>
        [System.Web.Services.WebMethod]
        public SavevlaRenInstanceResponse SaveInstance(SavevlaRenInstanceRequest request)
        {
            return ServiceUtil.GenericService<SavevlaRenInstanceRequest, SavevlaRenInstanceResponse, SaveInstanceHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public ResumevlaRenInstanceResponse ResumeInstance(ResumevlaRenInstanceRequest request)
        {
            return ServiceUtil.GenericService<ResumevlaRenInstanceRequest, ResumevlaRenInstanceResponse, ResumeInstanceHandler>(request);
        }

        /// <summary>
        /// GetModel takes the same request type and returns the same response type as
        /// ResumeInstance; only GetModelHandler differs. The two operations accept identical
        /// messages but are served by different handlers.
        /// </summary>
        [System.Web.Services.WebMethod]
        public ResumevlaRenInstanceResponse GetModel(ResumevlaRenInstanceRequest request)
        {
            return ServiceUtil.GenericService<ResumevlaRenInstanceRequest, ResumevlaRenInstanceResponse, GetModelHandler>(request);
        }
        [System.Web.Services.WebMethod]
        public CopyInstanceResponse CopyInstance(CopyInstanceRequest request)
        {
            return ServiceUtil.GenericService<CopyInstanceRequest, CopyInstanceResponse, CopyInstanceHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public GetRequiredSecurityLevelResponse GetRequiredSecurityLevel(GetRequiredSecurityLevelRequest request)
        {
            return ServiceUtil.GenericService<GetRequiredSecurityLevelRequest, GetRequiredSecurityLevelResponse, GetRequiredSecurityLevelHandler>(request);
        }
        /// <summary>
        /// The response type here is the ResourceContainer variant, whose name does not mirror its
        /// request type PreviewEDocumentTemplateRequest, so the two cannot be paired by name alone.
        /// </summary>
        [System.Web.Services.WebMethod]
        public PreviewEDocumentTemplateResourceContainerResponse PreviewTemplate(PreviewEDocumentTemplateRequest request)
        {
            return ServiceUtil.GenericService<PreviewEDocumentTemplateRequest, PreviewEDocumentTemplateResourceContainerResponse, PreviewTemplateHandler>(request);
        }
        /// <summary>
        /// Shares its request, response and handler types with GetKommuneByZipCode at the end of
        /// this class, so both operations go through the same GenericService instantiation.
        /// </summary>
        [System.Web.Services.WebMethod]
        public GetZipCodesResponse GetZipCodes(GetZipCodesRequest request)
        {
            return ServiceUtil.GenericService<GetZipCodesRequest, GetZipCodesResponse, GetZipCodesHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public GetSubmitUserDataResponse GetSubmitUserData(GetSubmitUserDataRequest request)
        {
            return ServiceUtil.GenericService<GetSubmitUserDataRequest, GetSubmitUserDataResponse, GetSubmitUserDataHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public GetSubscriptionContextResponse GetSubscriptionContext(GetSubscriptionContextRequest request)
        {
            return ServiceUtil.GenericService<GetSubscriptionContextRequest, GetSubscriptionContextResponse, GetSubscriptionContextHandler>(request);
        }

        #endregion

        #region Consumer methods (the core-service clients' calls)

        /// <summary>
        /// The operations from here on belong to the core-service clients. They still share the
        /// class, the SOAP namespace and the GenericService dispatch with the methods above, and
        /// nothing in this class limits which callers may reach either group.
        /// </summary>
        [System.Web.Services.WebMethod]
        public GetInstancePdfResponse GetInstancePdf(GetInstancePdfRequest request)
        {
            return ServiceUtil.GenericService<GetInstancePdfRequest, GetInstancePdfResponse, GetInstancePdfHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public GetTemplatePdfResponse GetTemplatePdf(GetTemplatePdfRequest request)
        {
            return ServiceUtil.GenericService<GetTemplatePdfRequest, GetTemplatePdfResponse, GetTemplatePdfHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public GetInstanceSignObjectsResponse GetInstanceSignObjects(GetInstanceSignObjectsRequest request)
        {
            return ServiceUtil.GenericService<GetInstanceSignObjectsRequest, GetInstanceSignObjectsResponse, GetInstanceSignObjectsHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public GetInstanceAttachmentResponse GetInstanceAttachment(GetInstanceAttachmentRequest request)
        {
            return ServiceUtil.GenericService<GetInstanceAttachmentRequest, GetInstanceAttachmentResponse, GetInstanceAttachmentHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public GetTemplatesResponse GetTemplates(GetTemplatesRequest request)
        {
            return ServiceUtil.GenericService<GetTemplatesRequest, GetTemplatesResponse, GetTemplatesHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public GetCategoriesResponse GetCategories(GetCategoriesRequest request)
        {
            return ServiceUtil.GenericService<GetCategoriesRequest, GetCategoriesResponse, GetCategoriesHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public GetInstancesResponse GetInstances(GetInstancesRequest request)
        {
            return ServiceUtil.GenericService<GetInstancesRequest, GetInstancesResponse, GetInstancesHandler>(request);
        }

        /// <summary>
        /// Authentication is an ordinary operation here; this class checks nothing before
        /// dispatching this method or any other.
        /// </summary>
        [System.Web.Services.WebMethod]
        public AuthenticateConsumerResponse AuthenticateConsumer(AuthenticateConsumerRequest request)
        {
            return ServiceUtil.GenericService<AuthenticateConsumerRequest, AuthenticateConsumerResponse, AuthenticateConsumerHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public GetInstanceXmlResponse GetInstanceXml(GetInstanceXmlRequest request)
        {
            return ServiceUtil.GenericService<GetInstanceXmlRequest, GetInstanceXmlResponse, GetInstanceXmlHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public ChangeInstanceOwnerResponse ChangeInstanceOwner(ChangeInstanceOwnerRequest request)
        {
            return ServiceUtil.GenericService<ChangeInstanceOwnerRequest, ChangeInstanceOwnerResponse, ChangeInstanceOwnerHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public SetExternalReferenceResponse SetExternalReference(SetExternalReferenceRequest request)
        {
            return ServiceUtil.GenericService<SetExternalReferenceRequest, SetExternalReferenceResponse, SetExternalReferenceHandler>(request);
        }

        /// <summary>
        /// The request type comes from the Model.Requests.DesignerService namespace, which no using
        /// directive imports, so it is written with that qualifier here and in PublishVersion and
        /// PublishTemplate below.
        /// </summary>
        [System.Web.Services.WebMethod]
        public PreviewResponse Preview(Model.Requests.DesignerService.PreviewRequest request)
        {
            return ServiceUtil.GenericService<Model.Requests.DesignerService.PreviewRequest, PreviewResponse, CreatePreviewHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public GetXslParamsResponse GetXslParams(GetXslParamsRequest request)
        {
            return ServiceUtil.GenericService<GetXslParamsRequest, GetXslParamsResponse, GetXslParamsHandler>(request);
        }

        /// <summary>
        /// Returns the base Response type rather than a dedicated subtype, so callers get only the
        /// members that Response itself defines.
        /// </summary>
        [System.Web.Services.WebMethod]
        public Response SetXslParams(SetXslParamsRequest request)
        {
            return ServiceUtil.GenericService<SetXslParamsRequest, Response, SetXslParamsHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public GetFlowRulesResponse GetFlowRules(GetFlowRulesRequest request)
        {
            return ServiceUtil.GenericService<GetFlowRulesRequest, GetFlowRulesResponse, GetFlowRulesHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public GetFlowEndpointResponse GetFlowEndpoint(GetFlowEndpointRequest request)
        {
            return ServiceUtil.GenericService<GetFlowEndpointRequest, GetFlowEndpointResponse, GetFlowEndpointHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public GetFlowRuleResponse GetFlowRule(GetFlowRuleRequest request)
        {
            return ServiceUtil.GenericService<GetFlowRuleRequest, GetFlowRuleResponse, GetFlowRuleHandler>(request);
        }

        /// <summary>
        /// Like every other method, this one only forwards the request; any directory lookup
        /// happens outside this class.
        /// </summary>
        [System.Web.Services.WebMethod]
        public GetActiveDirectoryUserPropertiesResponse GetActiveDirectoryUserProperties(GetActiveDirectoryUserPropertiesRequest request)
        {
            return ServiceUtil.GenericService<GetActiveDirectoryUserPropertiesRequest, GetActiveDirectoryUserPropertiesResponse, GetActiveDirectoryUserPropertiesHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public GetFlowEndpointsByFlowProcessResponse GetFlowEndpointsByFlowProcess(GetFlowEndpointsByFlowProcessRequest request)
        {
            return ServiceUtil.GenericService<GetFlowEndpointsByFlowProcessRequest, GetFlowEndpointsByFlowProcessResponse, GetFlowEndpointsByFlowProcessHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public SearchInstanceContentResponse SearchInstanceContent(SearchInstanceContentRequest request)
        {
            return ServiceUtil.GenericService<SearchInstanceContentRequest, SearchInstanceContentResponse, SearchInstanceContentHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public GetServerVersionResponse GetServerVersion(GetServerVersionRequest request)
        {
            return ServiceUtil.GenericService<GetServerVersionRequest, GetServerVersionResponse, GetServerVersionHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public GetDevicesForTemplateResponse GetDevicesForTemplate(GetDevicesForTemplateRequest request)
        {
            return ServiceUtil.GenericService<GetDevicesForTemplateRequest, GetDevicesForTemplateResponse, GetDevicesForTemplateHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public GetAllDevicesResponse GetAllDevices(GetAllDevicesRequest request)
        {
            return ServiceUtil.GenericService<GetAllDevicesRequest, GetAllDevicesResponse, GetAllDevicesHandler>(request);
        }

        /// <summary>
        /// The request type is qualified from the DesignerService namespace in the same way as
        /// Preview's.
        /// </summary>
        [System.Web.Services.WebMethod]
        public PublishVersionResponse PublishVersion(Model.Requests.DesignerService.PublishVersionRequest request)
        {
            return ServiceUtil.GenericService<Model.Requests.DesignerService.PublishVersionRequest, PublishVersionResponse, PublishVersionHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public PublishTemplateResponse PublishTemplate(Model.Requests.DesignerService.PublishTemplateRequest request)
        {
            return ServiceUtil.GenericService<Model.Requests.DesignerService.PublishTemplateRequest, PublishTemplateResponse, PublishTemplateHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public GetTemplatesWithDeviceResponse GetTemplatesWithDevice(GetTemplatesWithDeviceRequest request)
        {
            return ServiceUtil.GenericService<GetTemplatesWithDeviceRequest, GetTemplatesWithDeviceResponse, GetTemplatesWithDeviceHandler>(request);
        }

        /// <summary>
        /// Identical in types and handler to GetZipCodes, so a change to GetZipCodesHandler changes
        /// the results of both operations.
        /// </summary>
        [System.Web.Services.WebMethod]
        public GetZipCodesResponse GetKommuneByZipCode(GetZipCodesRequest request)
        {
            return ServiceUtil.GenericService<GetZipCodesRequest, GetZipCodesResponse, GetZipCodesHandler>(request);
        }

        #endregion
    }
}
