/*
 * ASMX web service through which the designer client authenticates, previews and publishes, and
 * lists templates, viewers, categories, widget boxes and customers. Each web method delegates in
 * one line to ServiceUtil.GenericService, typed with the request, the response and the handler
 * class to run. Adding an operation means adding request, response and handler types and one such
 * method. None of the methods turns on ASP.NET session state.
 */
using System.Web;
using System.Web.Services;
using System.ComponentModel;
using eDocument.Api.Common;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Requests.DesignerService;
using eDocument.Server.Model.Responses;
using eDocument.Server.Services;

namespace eDocument.Api.Core.WebServices
{
    /// <summary>
    /// Web service for the designer.
    /// </summary>
    [WebService(Namespace = "http://docservice.example/")]
    public class DesignerService : WebService
    {
        /// <summary>
        /// InitializeComponent is empty, so construction does nothing beyond creating the base
        /// WebService.
        /// </summary>
        public DesignerService()
        {
            InitializeComponent();
        }

        public static IServiceLocator ServiceLocator { get; set; }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Web method for the designer that authenticates a consumer
        /// </summary>
        /// <param name="request">belbeVex.Server.Model.Requests.AuthenticateConsumerRequest</param>
        /// <returns></returns>
        [WebMethod(EnableSession = false)]
        public AuthenticateConsumerResponse AuthenticateConsumer(AuthenticateConsumerRequest request)
        {
            // The third type argument names the handler that serves this call; the other methods
            // differ only in these three types.
            return ServiceUtil.GenericService<AuthenticateConsumerRequest, AuthenticateConsumerResponse, AuthenticateConsumerHandler>(request);
        }

        [WebMethod(EnableSession = false)]
        public PreviewResponse Preview(PreviewRequest request)
        {
            return ServiceUtil.GenericService<PreviewRequest, PreviewResponse, CreatePreviewHandler>(request);
        }

        [WebMethod(EnableSession = false)]
        public PublishVersionResponse PublishVersion(PublishVersionRequest request)
        {
            // Publishing a version and publishing a template are separate operations with their
            // own request, response and handler types.
            return ServiceUtil.GenericService<PublishVersionRequest, PublishVersionResponse, PublishVersionHandler>(request);
        }

        [WebMethod(EnableSession = false)]
        public PublishTemplateResponse PublishTemplate(PublishTemplateRequest request)
        {
            return ServiceUtil.GenericService<PublishTemplateRequest, PublishTemplateResponse, PublishTemplateHandler>(request);
        }

        [WebMethod(EnableSession = false)]
        public GetViewersResponse GetViewers(GetViewersRequest request)
        {
            return ServiceUtil.GenericService<GetViewersRequest, GetViewersResponse, GetViewersHandler>(request);
        }

        [WebMethod(EnableSession = false)]
        public GetTemplatesResponse GetTemplates(GetTemplatesRequest request)
        {
            return ServiceUtil.GenericService<GetTemplatesRequest, GetTemplatesResponse, GetTemplatesHandler>(request);
        }


        [WebMethod(EnableSession = false)]
        public GetCategoriesResponse GetCategories(GetCategoriesRequest request)
        {
            return ServiceUtil.GenericService<GetCategoriesRequest, GetCategoriesResponse, GetCategoriesHandler>(request);
        }
        /// <summary>
        /// Web method for the designer to get all available widget boxes in the application
        /// </summary>
        /// <param name="request">belbeVex.Server.BLL.AbstractionLayer.GetBoxesRequest</param>
        /// <returns></returns>
        [WebMethod(EnableSession = false)]
        public GetBoxesResponse GetBoxes(GetBoxesRequest request)
        {
            return ServiceUtil.GenericService<GetBoxesRequest, GetBoxesResponse, GetBoxesHandler>(request);
        }

        /// <summary>
        /// A plain [WebMethod] leaves EnableSession at its default of false, so this behaves like
        /// the methods above.
        /// </summary>
        [WebMethod]
        public GetCustomersForUserResponse GetCustomersForUser(GetCustomersForUserRequest request)
        {
            return ServiceUtil.GenericService<GetCustomersForUserRequest, GetCustomersForUserResponse, GetCustomersForUserHandler>(request);
        }
        /// <summary>
        /// Also runs without session state, returning whatever response GetServerVersionHandler
        /// produces.
        /// </summary>
        [WebMethod]
        public GetServerVersionResponse GetServerVersion(GetServerVersionRequest request)
        {
            return ServiceUtil.GenericService<GetServerVersionRequest, GetServerVersionResponse, GetServerVersionHandler>(request);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned because InitializeComponent is empty, so in practice
            // this only reaches base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
