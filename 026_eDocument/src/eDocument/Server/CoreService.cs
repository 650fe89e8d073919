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
    public class CoreService : eDocument.Api.Common.IApiService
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

        public GetInstanceFriendlyPdfResponse GetInstanceFriendlyPdf(GetInstanceFriendlyPdfRequest request)
        {
            return ServiceUtil.GenericService<GetInstanceFriendlyPdfRequest, GetInstanceFriendlyPdfResponse, GetInstanceFriendlyPdfHandler>(request);
        }

        public GetEDocumentTemplateResponse GetEDocumentTemplate(GetEDocumentTemplateRequest request)
        {
            return ServiceUtil.GenericService<GetEDocumentTemplateRequest, GetEDocumentTemplateResponse, GetTemplateHandler>(request);
        }

        public DeleteInstanceResponse DeleteInstance(DeleteInstanceRequest request)
        {
            return ServiceUtil.GenericService<DeleteInstanceRequest, DeleteInstanceResponse, DeleteInstanceHandler>(request);
        }

        public GetConsumerContextResponse GetConsumerContext(GetConsumerContextRequest request)
        {
            return ServiceUtil.GenericService<GetConsumerContextRequest, GetConsumerContextResponse, GetConsumerContextHandler>(request);
        }

        public DeleteSubmitUserDataResponse DeleteSubmitUserData(DeleteSubmitUserDataRequest request)
        {
            return eDocument.Server.Services.ServiceUtil.GenericService<DeleteSubmitUserDataRequest, DeleteSubmitUserDataResponse, DeleteSubmitUserHandler>(request);
        }

        public SetPrefillDataResponse SetPrefillData(SetPrefillDataRequest request)
        {
            return ServiceUtil.GenericService<SetPrefillDataRequest, SetPrefillDataResponse, SetPrefillDataHandler>(request);
        }

        public GetInstanceMetaResponse GetInstanceMeta(GetInstanceMetaRequest request)
        {
            return ServiceUtil.GenericService<GetInstanceMetaRequest, GetInstanceMetaResponse, GetInstanceMetaHandler>(request);
        }

        public GetInstanceResponse GetInstance(GetInstanceRequest request)
        {
            return ServiceUtil.GenericService<GetInstanceRequest, GetInstanceResponse, GetInstanceHandler>(request);
        }
        public SubmitEDocumentInstanceResponse SubmitInstance(SubmitEDocumentInstanceRequest request)
        {
            return ServiceUtil.GenericService<SubmitEDocumentInstanceRequest, SubmitEDocumentInstanceResponse, SubmitInstanceHandler>(request);
        }

        public ExecuteFlowRuleResponse ExecuteFlowRule(ExecuteFlowRuleRequest request)
        {
            return ServiceUtil.GenericService<ExecuteFlowRuleRequest, ExecuteFlowRuleResponse, ExecuteFlowRuleHandler>(request);
        }

        public GetPrefillDataResponse GetPrefillData(GetPrefillDataRequest request)
        {
            return ServiceUtil.GenericService<GetPrefillDataRequest, GetPrefillDataResponse, GetPrefillDataHandler>(request);
        }

        public SavevlaRenInstanceResponse SaveInstance(SavevlaRenInstanceRequest request)
        {
            return ServiceUtil.GenericService<SavevlaRenInstanceRequest, SavevlaRenInstanceResponse, SaveInstanceHandler>(request);
        }

        public ResumevlaRenInstanceResponse ResumeInstance(ResumevlaRenInstanceRequest request)
        {
            return ServiceUtil.GenericService<ResumevlaRenInstanceRequest, ResumevlaRenInstanceResponse, ResumeInstanceHandler>(request);
        }

        public ResumevlaRenInstanceResponse GetModel(ResumevlaRenInstanceRequest request)
        {
            return ServiceUtil.GenericService<ResumevlaRenInstanceRequest, ResumevlaRenInstanceResponse, GetModelHandler>(request);
        }
        public CopyInstanceResponse CopyInstance(CopyInstanceRequest request)
        {
            return ServiceUtil.GenericService<CopyInstanceRequest, CopyInstanceResponse, CopyInstanceHandler>(request);
        }

        public GetRequiredSecurityLevelResponse GetRequiredSecurityLevel(GetRequiredSecurityLevelRequest request)
        {
            return ServiceUtil.GenericService<GetRequiredSecurityLevelRequest, GetRequiredSecurityLevelResponse, GetRequiredSecurityLevelHandler>(request);
        }
        public PreviewEDocumentTemplateResourceContainerResponse PreviewTemplate(PreviewEDocumentTemplateRequest request)
        {
            return ServiceUtil.GenericService<PreviewEDocumentTemplateRequest, PreviewEDocumentTemplateResourceContainerResponse, PreviewTemplateHandler>(request);
        }
        public GetZipCodesResponse GetZipCodes(GetZipCodesRequest request)
        {
            return ServiceUtil.GenericService<GetZipCodesRequest, GetZipCodesResponse, GetZipCodesHandler>(request);
        }

        public GetSubmitUserDataResponse GetSubmitUserData(GetSubmitUserDataRequest request)
        {
            return ServiceUtil.GenericService<GetSubmitUserDataRequest, GetSubmitUserDataResponse, GetSubmitUserDataHandler>(request);
        }

        public GetSubscriptionContextResponse GetSubscriptionContext(GetSubscriptionContextRequest request)
        {
            return ServiceUtil.GenericService<GetSubscriptionContextRequest, GetSubscriptionContextResponse, GetSubscriptionContextHandler>(request);
        }

        #endregion
    }
}
