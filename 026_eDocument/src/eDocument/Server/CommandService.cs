/*
 * Exposes an ASMX SOAP web service in which each operation hands its request straight to
 * Services.ServiceUtil.GenericService. Each call names the request, response and handler types as
 * generic arguments and passes false as the second argument. No method does work of its own, keeps
 * state or depends on another, so calls can arrive in any order. What an operation does is fixed
 * entirely by the handler type it names. Request and response types come partly from Model and
 * partly from BLL.AbstractionLayer.
 */
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.ComponentModel;
using System.Data.SqlClient;

namespace eDocument.Server
{
    /// <summary>
    /// The namespace qualifies the XML element names in the generated WSDL and SOAP messages, so
    /// changing it breaks clients built against the current contract. The binding declares WS-I
    /// Basic Profile 1.1 conformance, and ToolboxItem(false) keeps the class off the designer
    /// toolbox.
    /// </summary>
    [WebService(Namespace = "http://docservice.example/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class CommandService : WebService
    {
        /// <summary>
        /// EnableSession = false on this and every other operation means no ASP.NET session state
        /// is available to the call, so anything a handler needs must travel in the request.
        /// </summary>
        [WebMethod(EnableSession = false)]
        public Model.Responses.GetTemplatesResponse GetTemplates(Model.Requests.GetTemplatesRequest request)
        {
            // The three type arguments are request, response and handler, in that order. Adding an
            // operation means repeating this pattern with a new handler type and the same false
            // flag.
            return Services.ServiceUtil.GenericService<Model.Requests.GetTemplatesRequest, Model.Responses.GetTemplatesResponse, BLL.AbstractionLayer.GetTemplatesHandler>(request, false);
        }

        [WebMethod(EnableSession = false)]
        public BLL.AbstractionLayer.GetVersionsResponse GetVersions(BLL.AbstractionLayer.GetVersionsRequest request)
        {
            return Services.ServiceUtil.GenericService<BLL.AbstractionLayer.GetVersionsRequest, BLL.AbstractionLayer.GetVersionsResponse, BLL.AbstractionLayer.GetVersionsHandler>(request, false);
        }

        [WebMethod(EnableSession = false)]
        public BLL.AbstractionLayer.GetProcessesResponse GetProcesses(BLL.AbstractionLayer.GetProcessesRequest request)
        {
            return Services.ServiceUtil.GenericService<BLL.AbstractionLayer.GetProcessesRequest, BLL.AbstractionLayer.GetProcessesResponse, BLL.AbstractionLayer.GetProcessesHandler>(request, false);
        }

        [WebMethod(EnableSession = false)]
        public BLL.AbstractionLayer.GetExecutedResponse GetExecuted(BLL.AbstractionLayer.GetExecutedRequest request)
        {
            return Services.ServiceUtil.GenericService<BLL.AbstractionLayer.GetExecutedRequest, BLL.AbstractionLayer.GetExecutedResponse, BLL.AbstractionLayer.GetExecutedHandler>(request, false);
        }

        /// <summary>
        /// The SOAP operation is named after the method, EnsureForm, while the request, response
        /// and handler are the EnsureTemplate types. Renaming the method changes the client
        /// contract, and swapping the types changes the behaviour, each independently of the other.
        /// </summary>
        [WebMethod(EnableSession = false)]
        public BLL.AbstractionLayer.EnsureTemplateResponse EnsureForm(BLL.AbstractionLayer.EnsureTemplateRequest request)
        {
            return Services.ServiceUtil.GenericService<BLL.AbstractionLayer.EnsureTemplateRequest, BLL.AbstractionLayer.EnsureTemplateResponse, BLL.AbstractionLayer.EnsureTemplateHandler>(request, false);
        }

        [WebMethod(EnableSession = false)]
        public BLL.AbstractionLayer.GetConsumersResponse GetConsumers(BLL.AbstractionLayer.GetConsumersRequest request)
        {
            return Services.ServiceUtil.GenericService<BLL.AbstractionLayer.GetConsumersRequest, BLL.AbstractionLayer.GetConsumersResponse, BLL.AbstractionLayer.GetConsumersHandler>(request, false);
        }

        [WebMethod(EnableSession = false)]
        public BLL.AbstractionLayer.AddConsumerResponse AddConsumer(BLL.AbstractionLayer.AddConsumerRequest request)
        {
            return Services.ServiceUtil.GenericService<BLL.AbstractionLayer.AddConsumerRequest, BLL.AbstractionLayer.AddConsumerResponse, BLL.AbstractionLayer.AddConsumerHandler>(request, false);
        }

        [WebMethod(EnableSession = false)]
        public BLL.AbstractionLayer.RemoveConsumerResponse RemoveConsumer(BLL.AbstractionLayer.RemoveConsumerRequest request)
        {
            return Services.ServiceUtil.GenericService<BLL.AbstractionLayer.RemoveConsumerRequest, BLL.AbstractionLayer.RemoveConsumerResponse, BLL.AbstractionLayer.RemoveConsumerHandler>(request, false);
        }

        [WebMethod(EnableSession = false)]
        public BLL.AbstractionLayer.AddSubscriptionResponse AddSubscription(BLL.AbstractionLayer.AddSubscriptionRequest request)
        {
            return Services.ServiceUtil.GenericService<BLL.AbstractionLayer.AddSubscriptionRequest, BLL.AbstractionLayer.AddSubscriptionResponse, BLL.AbstractionLayer.AddSubscriptionHandler>(request, false);
        }

        [WebMethod(EnableSession = false)]
        public BLL.AbstractionLayer.RemoveSubscriptionResponse RemoveSubscription(BLL.AbstractionLayer.RemoveSubscriptionRequest request)
        {
            return Services.ServiceUtil.GenericService<BLL.AbstractionLayer.RemoveSubscriptionRequest, BLL.AbstractionLayer.RemoveSubscriptionResponse, BLL.AbstractionLayer.RemoveSubscriptionHandler>(request, false);
        }

        [WebMethod(EnableSession = false)]
        public BLL.AbstractionLayer.GetSubscriptionResponse GetSubscription(BLL.AbstractionLayer.GetSubscriptionRequest request)
        {
            return Services.ServiceUtil.GenericService<BLL.AbstractionLayer.GetSubscriptionRequest, BLL.AbstractionLayer.GetSubscriptionResponse, BLL.AbstractionLayer.GetSubscriptionHandler>(request, false);
        }

        [WebMethod(EnableSession = false)]
        public Model.Responses.PreviewResponse Preview(Model.Requests.DesignerService.PreviewRequest request)
        {
            // Preview takes its request from the Model.Requests.DesignerService namespace and is
            // served by CreatePreviewHandler rather than a handler named after the method.
            return Services.ServiceUtil.GenericService<Model.Requests.DesignerService.PreviewRequest, Model.Responses.PreviewResponse, BLL.AbstractionLayer.CreatePreviewHandler>(request, false);
        }
    }
}
