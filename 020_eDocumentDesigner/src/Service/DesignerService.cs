/*
 * Typed SOAP client built on SoapHttpClientProtocol. Each synchronous method passes its single
 * request object to Invoke under the operation name from its SoapDocumentMethod attribute and
 * casts the first returned value to the response type. Each Async method passes the same name to
 * InvokeAsync with a callback cached in a field. That callback turns the InvokeCompletedEventArgs
 * into typed args for the matching Completed event. Six operations have an asynchronous form;
 * PublishTemplate, PublishVersion, Preview and GetViewers are synchronous only and block the
 * calling thread.
 */
using System.ComponentModel;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace eDocument.Designer.Service
{
    /// <summary>
    /// SOAP client of the server's DesignerService.asmx: signs in, lists the customer's categories,
    /// boxes and templates, and publishes templates and versions. Url is the address of the service.
    /// The list calls also run in the background, reporting through their Completed events.
    /// </summary>
    [WebServiceBinding(Name = "DesignerServiceSoap", Namespace = ServiceNamespace)]
    [DesignerCategory("code")]
    public class DesignerService : SoapHttpClientProtocol
    {
        /// <summary>
        /// This namespace is the binding namespace and the request and response namespace, and with
        /// the operation name appended it forms each operation's SOAPAction, so changing it affects
        /// every call.
        /// </summary>
        public const string ServiceNamespace = "http://docservice.example/";

        /// <summary>
        /// Created on the first AuthenticateConsumerAsync call and reused for later calls; each
        /// operation below has such a field.
        /// </summary>
        private SendOrPostCallback AuthenticateConsumerOperationCompleted;

        /// <summary>
        /// Raised when an asynchronous AuthenticateConsumer ends, whether with a result, an error
        /// or a cancel; it is not raised when no handler is attached.
        /// </summary>
        public event AuthenticateConsumerCompletedEventHandler AuthenticateConsumerCompleted;

        private SendOrPostCallback GetCustomersForUserOperationCompleted;

        public event GetCustomersForUserCompletedEventHandler GetCustomersForUserCompleted;

        private SendOrPostCallback GetCategoriesOperationCompleted;

        public event GetCategoriesCompletedEventHandler GetCategoriesCompleted;

        private SendOrPostCallback GetTemplatesOperationCompleted;

        /// <summary>
        /// PublishVersionDialog subscribes to this event before calling GetTemplatesAsync, so the
        /// event cannot fire before its handler is in place.
        /// </summary>
        public event GetTemplatesCompletedEventHandler GetTemplatesCompleted;

        private SendOrPostCallback GetBoxesOperationCompleted;

        public event GetBoxesCompletedEventHandler GetBoxesCompleted;

        private SendOrPostCallback GetServerVersionOperationCompleted;

        public event GetServerVersionCompletedEventHandler GetServerVersionCompleted;

        /// <summary>
        /// Wrapped document/literal: the request is written inside an element named after the
        /// operation, and the one value returned is element 0 of Invoke's result array.
        /// </summary>
        [SoapDocumentMethod(ServiceNamespace + "AuthenticateConsumer", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public AuthenticateConsumerResponse AuthenticateConsumer(AuthenticateConsumerRequest request)
        {
            // A SOAP fault from the server makes Invoke throw SoapException here instead of
            // returning a response.
            return (AuthenticateConsumerResponse)Invoke("AuthenticateConsumer", new object[] { request })[0];
        }

        [SoapDocumentMethod(ServiceNamespace + "GetCustomersForUser", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public GetCustomersForUserResponse GetCustomersForUser(GetCustomersForUserRequest request)
        {
            return (GetCustomersForUserResponse)Invoke("GetCustomersForUser", new object[] { request })[0];
        }

        [SoapDocumentMethod(ServiceNamespace + "GetCategories", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public GetCategoriesResponse GetCategories(GetCategoriesRequest request)
        {
            return (GetCategoriesResponse)Invoke("GetCategories", new object[] { request })[0];
        }

        [SoapDocumentMethod(ServiceNamespace + "GetTemplates", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public GetTemplatesResponse GetTemplates(GetTemplatesRequest request)
        {
            return (GetTemplatesResponse)Invoke("GetTemplates", new object[] { request })[0];
        }

        [SoapDocumentMethod(ServiceNamespace + "GetBoxes", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public GetBoxesResponse GetBoxes(GetBoxesRequest request)
        {
            return (GetBoxesResponse)Invoke("GetBoxes", new object[] { request })[0];
        }

        [SoapDocumentMethod(ServiceNamespace + "GetServerVersion", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public GetServerVersionResponse GetServerVersion(GetServerVersionRequest request)
        {
            return (GetServerVersionResponse)Invoke("GetServerVersion", new object[] { request })[0];
        }

        /// <summary>
        /// Synchronous only, so the caller waits until the template is stored on the server.
        /// </summary>
        [SoapDocumentMethod(ServiceNamespace + "PublishTemplate", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public PublishTemplateResponse PublishTemplate(PublishTemplateRequest request)
        {
            return (PublishTemplateResponse)Invoke("PublishTemplate", new object[] { request })[0];
        }

        /// <summary>
        /// PublishVersionDialog.Publish makes this call from its button's click handler, so the
        /// window waits for the server's answer.
        /// </summary>
        [SoapDocumentMethod(ServiceNamespace + "PublishVersion", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public PublishVersionResponse PublishVersion(PublishVersionRequest request)
        {
            return (PublishVersionResponse)Invoke("PublishVersion", new object[] { request })[0];
        }

        /// <summary>
        /// Like PublishTemplate and PublishVersion, this operation has no asynchronous form or
        /// Completed event.
        /// </summary>
        [SoapDocumentMethod(ServiceNamespace + "Preview", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public PreviewResponse Preview(PreviewRequest request)
        {
            return (PreviewResponse)Invoke("Preview", new object[] { request })[0];
        }

        [SoapDocumentMethod(ServiceNamespace + "GetViewers", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public GetViewersResponse GetViewers(GetViewersRequest request)
        {
            return (GetViewersResponse)Invoke("GetViewers", new object[] { request })[0];
        }

        /// <summary>
        /// The callback field is filled only on first use. InvokeAsync runs the call in the
        /// background and posts the callback through the caller's synchronization context, so when
        /// started on a UI thread the event is raised on that thread.
        /// </summary>
        public void AuthenticateConsumerAsync(AuthenticateConsumerRequest request)
        {
            if (AuthenticateConsumerOperationCompleted == null)
                AuthenticateConsumerOperationCompleted = OnAuthenticateConsumerOperationCompleted;
            // The user state is always null, so the Completed args carry null as UserState.
            InvokeAsync("AuthenticateConsumer", new object[] { request }, AuthenticateConsumerOperationCompleted, null);
        }

        private void OnAuthenticateConsumerOperationCompleted(object arg)
        {
            // The handler is copied to a local so an unsubscribe between the null check and the
            // call cannot make it null.
            var handler = AuthenticateConsumerCompleted;
            if (handler == null)
                return;
            // This is the argument InvokeAsync hands its callback; its Results, Error and
            // Cancelled values pass unchanged into the typed args.
            var invokeArgs = (InvokeCompletedEventArgs)arg;
            handler(this, new AuthenticateConsumerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }

        public void GetCustomersForUserAsync(GetCustomersForUserRequest request)
        {
            if (GetCustomersForUserOperationCompleted == null)
                GetCustomersForUserOperationCompleted = OnGetCustomersForUserOperationCompleted;
            InvokeAsync("GetCustomersForUser", new object[] { request }, GetCustomersForUserOperationCompleted, null);
        }

        private void OnGetCustomersForUserOperationCompleted(object arg)
        {
            var handler = GetCustomersForUserCompleted;
            if (handler == null)
                return;
            var invokeArgs = (InvokeCompletedEventArgs)arg;
            handler(this, new GetCustomersForUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }

        public void GetCategoriesAsync(GetCategoriesRequest request)
        {
            if (GetCategoriesOperationCompleted == null)
                GetCategoriesOperationCompleted = OnGetCategoriesOperationCompleted;
            InvokeAsync("GetCategories", new object[] { request }, GetCategoriesOperationCompleted, null);
        }

        private void OnGetCategoriesOperationCompleted(object arg)
        {
            var handler = GetCategoriesCompleted;
            if (handler == null)
                return;
            var invokeArgs = (InvokeCompletedEventArgs)arg;
            handler(this, new GetCategoriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }

        /// <summary>
        /// PublishVersionDialog's constructor starts this call, and its handler fills the template
        /// list when the answer arrives.
        /// </summary>
        public void GetTemplatesAsync(GetTemplatesRequest request)
        {
            if (GetTemplatesOperationCompleted == null)
                GetTemplatesOperationCompleted = OnGetTemplatesOperationCompleted;
            InvokeAsync("GetTemplates", new object[] { request }, GetTemplatesOperationCompleted, null);
        }

        /// <summary>
        /// Same pattern as the AuthenticateConsumer callback: return when no handler is attached,
        /// otherwise pass the results on as typed args.
        /// </summary>
        private void OnGetTemplatesOperationCompleted(object arg)
        {
            var handler = GetTemplatesCompleted;
            if (handler == null)
                return;
            var invokeArgs = (InvokeCompletedEventArgs)arg;
            handler(this, new GetTemplatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }

        /// <summary>
        /// Starts GetBoxes in the background; without a handler on GetBoxesCompleted the result is
        /// dropped.
        /// </summary>
        public void GetBoxesAsync(GetBoxesRequest request)
        {
            if (GetBoxesOperationCompleted == null)
                GetBoxesOperationCompleted = OnGetBoxesOperationCompleted;
            InvokeAsync("GetBoxes", new object[] { request }, GetBoxesOperationCompleted, null);
        }

        private void OnGetBoxesOperationCompleted(object arg)
        {
            var handler = GetBoxesCompleted;
            if (handler == null)
                return;
            var invokeArgs = (InvokeCompletedEventArgs)arg;
            handler(this, new GetBoxesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }

        public void GetServerVersionAsync(GetServerVersionRequest request)
        {
            if (GetServerVersionOperationCompleted == null)
                GetServerVersionOperationCompleted = OnGetServerVersionOperationCompleted;
            InvokeAsync("GetServerVersion", new object[] { request }, GetServerVersionOperationCompleted, null);
        }

        /// <summary>
        /// The last callback follows the same steps, with GetServerVersionCompletedEventArgs
        /// wrapping the results.
        /// </summary>
        private void OnGetServerVersionOperationCompleted(object arg)
        {
            var handler = GetServerVersionCompleted;
            if (handler == null)
                return;
            var invokeArgs = (InvokeCompletedEventArgs)arg;
            handler(this, new GetServerVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
}
