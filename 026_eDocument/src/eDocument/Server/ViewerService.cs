/*
 * Exposes a second ASMX SOAP service in which every web method forwards its request to
 * Services.ServiceUtil.GenericService, naming its request, response and handler types and passing
 * false as the second argument. It keeps no per-call state, disables session state on each
 * operation and imposes no call order of its own. Unlike CommandService it declares no WS-I
 * binding. It keeps the designer pattern of a components container that is disposed with the
 * service.
 */
using System.ComponentModel;
using System.Web;
using System.Web.Services;

namespace eDocument.Server
{
    /// <summary>
    /// Shares its XML namespace with CommandService, so both services' types and operations are
    /// qualified the same way in WSDL and SOAP messages.
    /// </summary>
    [WebService(Namespace = "http://docservice.example/")]
    public class ViewerService : System.Web.Services.WebService
    {
        public ViewerService()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Nothing shown assigns components, so it stays null and Dispose passes straight to
        /// base.Dispose. Anything added to it later is disposed only on the disposing path.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
        }
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, meaning an explicit
            // Dispose rather than finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [WebMethod(EnableSession = false)]
        public Model.Responses.SavevlaRenInstanceResponse SaveInstance(Model.Requests.SavevlaRenInstanceRequest request)
        {
            // The request and response types are the SavevlaRen ones while the handler is
            // SaveInstanceHandler. ResumeInstance below follows the same naming.
            return Services.ServiceUtil.GenericService<Model.Requests.SavevlaRenInstanceRequest, Model.Responses.SavevlaRenInstanceResponse, BLL.AbstractionLayer.SaveInstanceHandler>(request, false);
        }

        [WebMethod(EnableSession = false)]
        public Model.Responses.CopyInstanceResponse CopyInstance(Model.Requests.CopyInstanceRequest request)
        {
            return Services.ServiceUtil.GenericService<Model.Requests.CopyInstanceRequest, Model.Responses.CopyInstanceResponse, BLL.AbstractionLayer.CopyInstanceHandler>(request, false);
        }

        [WebMethod(EnableSession = false)]
        public Model.Responses.GetConsumerContextResponse GetConsumerContext(Model.Requests.GetConsumerContextRequest request)
        {
            return Services.ServiceUtil.GenericService<Model.Requests.GetConsumerContextRequest, Model.Responses.GetConsumerContextResponse, BLL.AbstractionLayer.GetConsumerContextHandler>(request, false);
        }

        [WebMethod(EnableSession = false)]
        public Model.Responses.GetEDocumentTemplateResponse GetTemplate(Model.Requests.GetEDocumentTemplateRequest request)
        {
            // The operation is exposed as GetTemplate though its types are the
            // GetEDocumentTemplate ones. The SOAP name follows the method, so renaming the method
            // changes the contract.
            return Services.ServiceUtil.GenericService<Model.Requests.GetEDocumentTemplateRequest, Model.Responses.GetEDocumentTemplateResponse, BLL.AbstractionLayer.GetTemplateHandler>(request, false);
        }

        [WebMethod(EnableSession = false)]
        public Model.Responses.GetPrefillDataResponse GetPrefillData(Model.Requests.GetPrefillDataRequest request)
        {
            return Services.ServiceUtil.GenericService<Model.Requests.GetPrefillDataRequest, Model.Responses.GetPrefillDataResponse, BLL.AbstractionLayer.GetPrefillDataHandler>(request, false);
        }

        [WebMethod(EnableSession = false)]
        public Model.Responses.ResumevlaRenInstanceResponse ResumeInstance(Model.Requests.ResumevlaRenInstanceRequest request)
        {
            return Services.ServiceUtil.GenericService<Model.Requests.ResumevlaRenInstanceRequest, Model.Responses.ResumevlaRenInstanceResponse, BLL.AbstractionLayer.ResumeInstanceHandler>(request, false);
        }

        [WebMethod(EnableSession = false)]
        public Model.Responses.SubmitEDocumentInstanceResponse SubmitInstance(Model.Requests.SubmitEDocumentInstanceRequest request)
        {
            return Services.ServiceUtil.GenericService<Model.Requests.SubmitEDocumentInstanceRequest, Model.Responses.SubmitEDocumentInstanceResponse, BLL.AbstractionLayer.SubmitInstanceHandler>(request, false);
        }

        [WebMethod(EnableSession = false)]
        public Model.Responses.SaveAttachmentResponse SaveAttachment(Model.Requests.SaveAttachmentRequest request)
        {
            return Services.ServiceUtil.GenericService<Model.Requests.SaveAttachmentRequest, Model.Responses.SaveAttachmentResponse, BLL.AbstractionLayer.SaveAttachmentHandler>(request, false);
        }

        [WebMethod(EnableSession = false)]
        public Model.Responses.GetZipCodesResponse GetZipCodes(Model.Requests.GetZipCodesRequest request)
        {
            return Services.ServiceUtil.GenericService<Model.Requests.GetZipCodesRequest, Model.Responses.GetZipCodesResponse, BLL.AbstractionLayer.GetZipCodesHandler>(request, false);
        }

        [WebMethod(EnableSession = false)]
        public Model.Responses.GetSubscriptionContextResponse GetSubscriptionContext(Model.Requests.GetSubscriptionContextRequest request)
        {
            return Services.ServiceUtil.GenericService<Model.Requests.GetSubscriptionContextRequest, Model.Responses.GetSubscriptionContextResponse, BLL.AbstractionLayer.GetSubscriptionContextHandler>(request, false);
        }

        [WebMethod(EnableSession = false)]
        public Model.Responses.PreviewEDocumentTemplateResourceContainerResponse PreviewTemplate(Model.Requests.PreviewEDocumentTemplateRequest request)
        {
            // Returns PreviewEDocumentTemplateResourceContainerResponse, not
            // PreviewEDocumentTemplateResponse, so a client expecting the latter's single
            // eDocumentPreview gets a different shape.
            return Services.ServiceUtil.GenericService<Model.Requests.PreviewEDocumentTemplateRequest, Model.Responses.PreviewEDocumentTemplateResourceContainerResponse, BLL.AbstractionLayer.PreviewTemplateHandler>(request, false);
        }

        [WebMethod(EnableSession = false)]
        public BLL.AbstractionLayer.GetDevicesForTemplateResponse GetDevicesForTemplate(BLL.AbstractionLayer.GetDevicesForTemplateRequest request)
        {
            // Unlike the other operations here, this one takes its request and response types from
            // BLL.AbstractionLayer rather than Model.
            return Services.ServiceUtil.GenericService<BLL.AbstractionLayer.GetDevicesForTemplateRequest, BLL.AbstractionLayer.GetDevicesForTemplateResponse, BLL.AbstractionLayer.GetDevicesForTemplateHandler>(request, false);
        }
    }
}
