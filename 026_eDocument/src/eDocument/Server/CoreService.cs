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
        public T CreateRequest<T>(string customerUsername) where T : Request, new()
        {
            T request = new T();
            request.Credentials = new Credentials();
            if (!string.IsNullOrWhiteSpace(customerUsername))
            {
                request.Credentials.Username = customerUsername;
            }
            request.RequestID = System.Guid.NewGuid().ToString();
            request.UiCultureString = CultureInfo.CurrentUICulture.ToString();
            return request;
        }
        #region User methods (anonymous)

        [System.Web.Services.WebMethod]
        public GetInstanceFriendlyPdfResponse GetInstanceFriendlyPdf(GetInstanceFriendlyPdfRequest request)
        {
            return ServiceUtil.GenericService<GetInstanceFriendlyPdfRequest, GetInstanceFriendlyPdfResponse, GetInstanceFriendlyPdfHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public GetEDocumentTemplateResponse GetEDocumentTemplate(GetEDocumentTemplateRequest request)
        {
            return ServiceUtil.GenericService<GetEDocumentTemplateRequest, GetEDocumentTemplateResponse, GetTemplateHandler>(request);
        }

        [System.Web.Services.WebMethod]
        public DeleteInstanceResponse DeleteInstance(DeleteInstanceRequest request)
        {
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
        [System.Web.Services.WebMethod]
        public PreviewEDocumentTemplateResourceContainerResponse PreviewTemplate(PreviewEDocumentTemplateRequest request)
        {
            return ServiceUtil.GenericService<PreviewEDocumentTemplateRequest, PreviewEDocumentTemplateResourceContainerResponse, PreviewTemplateHandler>(request);
        }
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
    }
}
