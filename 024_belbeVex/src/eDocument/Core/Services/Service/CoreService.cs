namespace eDocument.Core.Services.Service {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CoreServiceSoap", Namespace="http://docservice.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Request))]
    public class CoreService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetInstancePdfOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInstanceFriendlyPdfOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTemplatePdfOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInstanceHtmlOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInstanceSignObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInstanceAttachmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTemplatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEDocumentTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCategoriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInstancesOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteInstanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConsumerContextOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteSubmitUserDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback AuthenticateConsumerOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetPrefillDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInstanceXmlOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangeInstanceOwnerOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetExternalReferenceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInstanceMetaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInstanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback PreviewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetXslParamsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetXslParamsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFlowRulesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFlowEndpointOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFlowRuleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetActiveDirectoryUserPropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFlowEndpointsByFlowProcessOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnsureFormOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchInstanceContentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServerVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRequiredSecurityLevelOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDevicesForTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllDevicesOperationCompleted;
        
        private System.Threading.SendOrPostCallback PublishVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback PublishTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTemplatesWithDeviceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetKommuneByZipCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetKommuneByKommuneNrOperationCompleted;
        
        private System.Threading.SendOrPostCallback PreviewTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipCodesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSubmitUserDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSubscriptionContextOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public CoreService() {
            this.Url = "http://127.0.0.1/api/Services/CoreService.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetInstancePdfCompletedEventHandler GetInstancePdfCompleted;
        
        /// <remarks/>
        public event GetInstanceFriendlyPdfCompletedEventHandler GetInstanceFriendlyPdfCompleted;
        
        /// <remarks/>
        public event GetTemplatePdfCompletedEventHandler GetTemplatePdfCompleted;
        
        /// <remarks/>
        public event GetInstanceHtmlCompletedEventHandler GetInstanceHtmlCompleted;
        
        /// <remarks/>
        public event GetInstanceSignObjectsCompletedEventHandler GetInstanceSignObjectsCompleted;
        
        /// <remarks/>
        public event GetInstanceAttachmentCompletedEventHandler GetInstanceAttachmentCompleted;
        
        /// <remarks/>
        public event GetTemplatesCompletedEventHandler GetTemplatesCompleted;
        
        /// <remarks/>
        public event GetEDocumentTemplateCompletedEventHandler GetEDocumentTemplateCompleted;
        
        /// <remarks/>
        public event GetCategoriesCompletedEventHandler GetCategoriesCompleted;
        
        /// <remarks/>
        public event GetInstancesCompletedEventHandler GetInstancesCompleted;
        
        /// <remarks/>
        public event DeleteInstanceCompletedEventHandler DeleteInstanceCompleted;
        
        /// <remarks/>
        public event GetConsumerContextCompletedEventHandler GetConsumerContextCompleted;
        
        /// <remarks/>
        public event DeleteSubmitUserDataCompletedEventHandler DeleteSubmitUserDataCompleted;
        
        /// <remarks/>
        public event AuthenticateConsumerCompletedEventHandler AuthenticateConsumerCompleted;
        
        /// <remarks/>
        public event SetPrefillDataCompletedEventHandler SetPrefillDataCompleted;
        
        /// <remarks/>
        public event GetInstanceXmlCompletedEventHandler GetInstanceXmlCompleted;
        
        /// <remarks/>
        public event ChangeInstanceOwnerCompletedEventHandler ChangeInstanceOwnerCompleted;
        
        /// <remarks/>
        public event SetExternalReferenceCompletedEventHandler SetExternalReferenceCompleted;
        
        /// <remarks/>
        public event GetInstanceMetaCompletedEventHandler GetInstanceMetaCompleted;
        
        /// <remarks/>
        public event GetInstanceCompletedEventHandler GetInstanceCompleted;
        
        /// <remarks/>
        public event PreviewCompletedEventHandler PreviewCompleted;
        
        /// <remarks/>
        public event GetXslParamsCompletedEventHandler GetXslParamsCompleted;
        
        /// <remarks/>
        public event SetXslParamsCompletedEventHandler SetXslParamsCompleted;
        
        /// <remarks/>
        public event GetFlowRulesCompletedEventHandler GetFlowRulesCompleted;
        
        /// <remarks/>
        public event GetFlowEndpointCompletedEventHandler GetFlowEndpointCompleted;
        
        /// <remarks/>
        public event GetFlowRuleCompletedEventHandler GetFlowRuleCompleted;
        
        /// <remarks/>
        public event GetActiveDirectoryUserPropertiesCompletedEventHandler GetActiveDirectoryUserPropertiesCompleted;
        
        /// <remarks/>
        public event GetFlowEndpointsByFlowProcessCompletedEventHandler GetFlowEndpointsByFlowProcessCompleted;
        
        /// <remarks/>
        public event EnsureFormCompletedEventHandler EnsureFormCompleted;
        
        /// <remarks/>
        public event SearchInstanceContentCompletedEventHandler SearchInstanceContentCompleted;
        
        /// <remarks/>
        public event GetServerVersionCompletedEventHandler GetServerVersionCompleted;
        
        /// <remarks/>
        public event GetRequiredSecurityLevelCompletedEventHandler GetRequiredSecurityLevelCompleted;
        
        /// <remarks/>
        public event GetDevicesForTemplateCompletedEventHandler GetDevicesForTemplateCompleted;
        
        /// <remarks/>
        public event GetAllDevicesCompletedEventHandler GetAllDevicesCompleted;
        
        /// <remarks/>
        public event PublishVersionCompletedEventHandler PublishVersionCompleted;
        
        /// <remarks/>
        public event PublishTemplateCompletedEventHandler PublishTemplateCompleted;
        
        /// <remarks/>
        public event GetTemplatesWithDeviceCompletedEventHandler GetTemplatesWithDeviceCompleted;
        
        /// <remarks/>
        public event GetKommuneByZipCodeCompletedEventHandler GetKommuneByZipCodeCompleted;
        
        /// <remarks/>
        public event GetKommuneByKommuneNrCompletedEventHandler GetKommuneByKommuneNrCompleted;
        
        /// <remarks/>
        public event PreviewTemplateCompletedEventHandler PreviewTemplateCompleted;
        
        /// <remarks/>
        public event GetZipCodesCompletedEventHandler GetZipCodesCompleted;
        
        /// <remarks/>
        public event GetSubmitUserDataCompletedEventHandler GetSubmitUserDataCompleted;
        
        /// <remarks/>
        public event GetSubscriptionContextCompletedEventHandler GetSubscriptionContextCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetInstancePdf", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetInstancePdfResponse GetInstancePdf(GetInstancePdfRequest request) {
            object[] results = this.Invoke("GetInstancePdf", new object[] {
                        request});
            return ((GetInstancePdfResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetInstancePdf(GetInstancePdfRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetInstancePdf", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetInstancePdfResponse EndGetInstancePdf(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetInstancePdfResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetInstancePdfAsync(GetInstancePdfRequest request) {
            this.GetInstancePdfAsync(request, null);
        }
        
        /// <remarks/>
        public void GetInstancePdfAsync(GetInstancePdfRequest request, object userState) {
            if ((this.GetInstancePdfOperationCompleted == null)) {
                this.GetInstancePdfOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInstancePdfOperationCompleted);
            }
            this.InvokeAsync("GetInstancePdf", new object[] {
                        request}, this.GetInstancePdfOperationCompleted, userState);
        }
        
        private void OnGetInstancePdfOperationCompleted(object arg) {
            if ((this.GetInstancePdfCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInstancePdfCompleted(this, new GetInstancePdfCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetInstanceFriendlyPdf", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetInstanceFriendlyPdfResponse GetInstanceFriendlyPdf(GetInstanceFriendlyPdfRequest request) {
            object[] results = this.Invoke("GetInstanceFriendlyPdf", new object[] {
                        request});
            return ((GetInstanceFriendlyPdfResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetInstanceFriendlyPdf(GetInstanceFriendlyPdfRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetInstanceFriendlyPdf", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetInstanceFriendlyPdfResponse EndGetInstanceFriendlyPdf(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetInstanceFriendlyPdfResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetInstanceFriendlyPdfAsync(GetInstanceFriendlyPdfRequest request) {
            this.GetInstanceFriendlyPdfAsync(request, null);
        }
        
        /// <remarks/>
        public void GetInstanceFriendlyPdfAsync(GetInstanceFriendlyPdfRequest request, object userState) {
            if ((this.GetInstanceFriendlyPdfOperationCompleted == null)) {
                this.GetInstanceFriendlyPdfOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInstanceFriendlyPdfOperationCompleted);
            }
            this.InvokeAsync("GetInstanceFriendlyPdf", new object[] {
                        request}, this.GetInstanceFriendlyPdfOperationCompleted, userState);
        }
        
        private void OnGetInstanceFriendlyPdfOperationCompleted(object arg) {
            if ((this.GetInstanceFriendlyPdfCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInstanceFriendlyPdfCompleted(this, new GetInstanceFriendlyPdfCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetTemplatePdf", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetTemplatePdfResponse GetTemplatePdf(GetTemplatePdfRequest request) {
            object[] results = this.Invoke("GetTemplatePdf", new object[] {
                        request});
            return ((GetTemplatePdfResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTemplatePdf(GetTemplatePdfRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTemplatePdf", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetTemplatePdfResponse EndGetTemplatePdf(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetTemplatePdfResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetTemplatePdfAsync(GetTemplatePdfRequest request) {
            this.GetTemplatePdfAsync(request, null);
        }
        
        /// <remarks/>
        public void GetTemplatePdfAsync(GetTemplatePdfRequest request, object userState) {
            if ((this.GetTemplatePdfOperationCompleted == null)) {
                this.GetTemplatePdfOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTemplatePdfOperationCompleted);
            }
            this.InvokeAsync("GetTemplatePdf", new object[] {
                        request}, this.GetTemplatePdfOperationCompleted, userState);
        }
        
        private void OnGetTemplatePdfOperationCompleted(object arg) {
            if ((this.GetTemplatePdfCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTemplatePdfCompleted(this, new GetTemplatePdfCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetInstanceHtml", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetInstanceHtmlResponse GetInstanceHtml(GetInstanceHtmlRequest request) {
            object[] results = this.Invoke("GetInstanceHtml", new object[] {
                        request});
            return ((GetInstanceHtmlResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetInstanceHtml(GetInstanceHtmlRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetInstanceHtml", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetInstanceHtmlResponse EndGetInstanceHtml(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetInstanceHtmlResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetInstanceHtmlAsync(GetInstanceHtmlRequest request) {
            this.GetInstanceHtmlAsync(request, null);
        }
        
        /// <remarks/>
        public void GetInstanceHtmlAsync(GetInstanceHtmlRequest request, object userState) {
            if ((this.GetInstanceHtmlOperationCompleted == null)) {
                this.GetInstanceHtmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInstanceHtmlOperationCompleted);
            }
            this.InvokeAsync("GetInstanceHtml", new object[] {
                        request}, this.GetInstanceHtmlOperationCompleted, userState);
        }
        
        private void OnGetInstanceHtmlOperationCompleted(object arg) {
            if ((this.GetInstanceHtmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInstanceHtmlCompleted(this, new GetInstanceHtmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetInstanceSignObjects", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetInstanceSignObjectsResponse GetInstanceSignObjects(GetInstanceSignObjectsRequest request) {
            object[] results = this.Invoke("GetInstanceSignObjects", new object[] {
                        request});
            return ((GetInstanceSignObjectsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetInstanceSignObjects(GetInstanceSignObjectsRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetInstanceSignObjects", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetInstanceSignObjectsResponse EndGetInstanceSignObjects(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetInstanceSignObjectsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetInstanceSignObjectsAsync(GetInstanceSignObjectsRequest request) {
            this.GetInstanceSignObjectsAsync(request, null);
        }
        
        /// <remarks/>
        public void GetInstanceSignObjectsAsync(GetInstanceSignObjectsRequest request, object userState) {
            if ((this.GetInstanceSignObjectsOperationCompleted == null)) {
                this.GetInstanceSignObjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInstanceSignObjectsOperationCompleted);
            }
            this.InvokeAsync("GetInstanceSignObjects", new object[] {
                        request}, this.GetInstanceSignObjectsOperationCompleted, userState);
        }
        
        private void OnGetInstanceSignObjectsOperationCompleted(object arg) {
            if ((this.GetInstanceSignObjectsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInstanceSignObjectsCompleted(this, new GetInstanceSignObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetInstanceAttachment", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetInstanceAttachmentResponse GetInstanceAttachment(GetInstanceAttachmentRequest request) {
            object[] results = this.Invoke("GetInstanceAttachment", new object[] {
                        request});
            return ((GetInstanceAttachmentResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetInstanceAttachment(GetInstanceAttachmentRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetInstanceAttachment", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetInstanceAttachmentResponse EndGetInstanceAttachment(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetInstanceAttachmentResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetInstanceAttachmentAsync(GetInstanceAttachmentRequest request) {
            this.GetInstanceAttachmentAsync(request, null);
        }
        
        /// <remarks/>
        public void GetInstanceAttachmentAsync(GetInstanceAttachmentRequest request, object userState) {
            if ((this.GetInstanceAttachmentOperationCompleted == null)) {
                this.GetInstanceAttachmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInstanceAttachmentOperationCompleted);
            }
            this.InvokeAsync("GetInstanceAttachment", new object[] {
                        request}, this.GetInstanceAttachmentOperationCompleted, userState);
        }
        
        private void OnGetInstanceAttachmentOperationCompleted(object arg) {
            if ((this.GetInstanceAttachmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInstanceAttachmentCompleted(this, new GetInstanceAttachmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetTemplates", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetTemplatesResponse GetTemplates(GetTemplatesRequest request) {
            object[] results = this.Invoke("GetTemplates", new object[] {
                        request});
            return ((GetTemplatesResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTemplates(GetTemplatesRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTemplates", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetTemplatesResponse EndGetTemplates(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetTemplatesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetTemplatesAsync(GetTemplatesRequest request) {
            this.GetTemplatesAsync(request, null);
        }
        
        /// <remarks/>
        public void GetTemplatesAsync(GetTemplatesRequest request, object userState) {
            if ((this.GetTemplatesOperationCompleted == null)) {
                this.GetTemplatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTemplatesOperationCompleted);
            }
            this.InvokeAsync("GetTemplates", new object[] {
                        request}, this.GetTemplatesOperationCompleted, userState);
        }
        
        private void OnGetTemplatesOperationCompleted(object arg) {
            if ((this.GetTemplatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTemplatesCompleted(this, new GetTemplatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetEDocumentTemplate", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetEDocumentTemplateResponse GetEDocumentTemplate(GetEDocumentTemplateRequest request) {
            object[] results = this.Invoke("GetEDocumentTemplate", new object[] {
                        request});
            return ((GetEDocumentTemplateResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEDocumentTemplate(GetEDocumentTemplateRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEDocumentTemplate", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetEDocumentTemplateResponse EndGetEDocumentTemplate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetEDocumentTemplateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetEDocumentTemplateAsync(GetEDocumentTemplateRequest request) {
            this.GetEDocumentTemplateAsync(request, null);
        }
        
        /// <remarks/>
        public void GetEDocumentTemplateAsync(GetEDocumentTemplateRequest request, object userState) {
            if ((this.GetEDocumentTemplateOperationCompleted == null)) {
                this.GetEDocumentTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEDocumentTemplateOperationCompleted);
            }
            this.InvokeAsync("GetEDocumentTemplate", new object[] {
                        request}, this.GetEDocumentTemplateOperationCompleted, userState);
        }
        
        private void OnGetEDocumentTemplateOperationCompleted(object arg) {
            if ((this.GetEDocumentTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEDocumentTemplateCompleted(this, new GetEDocumentTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetCategories", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetCategoriesResponse GetCategories(GetCategoriesRequest request) {
            object[] results = this.Invoke("GetCategories", new object[] {
                        request});
            return ((GetCategoriesResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetCategories(GetCategoriesRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCategories", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetCategoriesResponse EndGetCategories(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetCategoriesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetCategoriesAsync(GetCategoriesRequest request) {
            this.GetCategoriesAsync(request, null);
        }
        
        /// <remarks/>
        public void GetCategoriesAsync(GetCategoriesRequest request, object userState) {
            if ((this.GetCategoriesOperationCompleted == null)) {
                this.GetCategoriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCategoriesOperationCompleted);
            }
            this.InvokeAsync("GetCategories", new object[] {
                        request}, this.GetCategoriesOperationCompleted, userState);
        }
        
        private void OnGetCategoriesOperationCompleted(object arg) {
            if ((this.GetCategoriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCategoriesCompleted(this, new GetCategoriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetInstances", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetInstancesResponse GetInstances(GetInstancesRequest request) {
            object[] results = this.Invoke("GetInstances", new object[] {
                        request});
            return ((GetInstancesResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetInstances(GetInstancesRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetInstances", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetInstancesResponse EndGetInstances(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetInstancesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetInstancesAsync(GetInstancesRequest request) {
            this.GetInstancesAsync(request, null);
        }
        
        /// <remarks/>
        public void GetInstancesAsync(GetInstancesRequest request, object userState) {
            if ((this.GetInstancesOperationCompleted == null)) {
                this.GetInstancesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInstancesOperationCompleted);
            }
            this.InvokeAsync("GetInstances", new object[] {
                        request}, this.GetInstancesOperationCompleted, userState);
        }
        
        private void OnGetInstancesOperationCompleted(object arg) {
            if ((this.GetInstancesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInstancesCompleted(this, new GetInstancesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/DeleteInstance", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DeleteInstanceResponse DeleteInstance(DeleteInstanceRequest request) {
            object[] results = this.Invoke("DeleteInstance", new object[] {
                        request});
            return ((DeleteInstanceResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteInstance(DeleteInstanceRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteInstance", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public DeleteInstanceResponse EndDeleteInstance(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DeleteInstanceResponse)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteInstanceAsync(DeleteInstanceRequest request) {
            this.DeleteInstanceAsync(request, null);
        }
        
        /// <remarks/>
        public void DeleteInstanceAsync(DeleteInstanceRequest request, object userState) {
            if ((this.DeleteInstanceOperationCompleted == null)) {
                this.DeleteInstanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteInstanceOperationCompleted);
            }
            this.InvokeAsync("DeleteInstance", new object[] {
                        request}, this.DeleteInstanceOperationCompleted, userState);
        }
        
        private void OnDeleteInstanceOperationCompleted(object arg) {
            if ((this.DeleteInstanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteInstanceCompleted(this, new DeleteInstanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetConsumerContext", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetConsumerContextResponse GetConsumerContext(GetConsumerContextRequest request) {
            object[] results = this.Invoke("GetConsumerContext", new object[] {
                        request});
            return ((GetConsumerContextResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetConsumerContext(GetConsumerContextRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetConsumerContext", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetConsumerContextResponse EndGetConsumerContext(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetConsumerContextResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetConsumerContextAsync(GetConsumerContextRequest request) {
            this.GetConsumerContextAsync(request, null);
        }
        
        /// <remarks/>
        public void GetConsumerContextAsync(GetConsumerContextRequest request, object userState) {
            if ((this.GetConsumerContextOperationCompleted == null)) {
                this.GetConsumerContextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConsumerContextOperationCompleted);
            }
            this.InvokeAsync("GetConsumerContext", new object[] {
                        request}, this.GetConsumerContextOperationCompleted, userState);
        }
        
        private void OnGetConsumerContextOperationCompleted(object arg) {
            if ((this.GetConsumerContextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetConsumerContextCompleted(this, new GetConsumerContextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/DeleteSubmitUserData", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DeleteSubmitUserDataResponse DeleteSubmitUserData(DeleteSubmitUserDataRequest request) {
            object[] results = this.Invoke("DeleteSubmitUserData", new object[] {
                        request});
            return ((DeleteSubmitUserDataResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteSubmitUserData(DeleteSubmitUserDataRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteSubmitUserData", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public DeleteSubmitUserDataResponse EndDeleteSubmitUserData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DeleteSubmitUserDataResponse)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteSubmitUserDataAsync(DeleteSubmitUserDataRequest request) {
            this.DeleteSubmitUserDataAsync(request, null);
        }
        
        /// <remarks/>
        public void DeleteSubmitUserDataAsync(DeleteSubmitUserDataRequest request, object userState) {
            if ((this.DeleteSubmitUserDataOperationCompleted == null)) {
                this.DeleteSubmitUserDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteSubmitUserDataOperationCompleted);
            }
            this.InvokeAsync("DeleteSubmitUserData", new object[] {
                        request}, this.DeleteSubmitUserDataOperationCompleted, userState);
        }
        
        private void OnDeleteSubmitUserDataOperationCompleted(object arg) {
            if ((this.DeleteSubmitUserDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteSubmitUserDataCompleted(this, new DeleteSubmitUserDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/AuthenticateConsumer", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AuthenticateConsumerResponse AuthenticateConsumer(AuthenticateConsumerRequest request) {
            object[] results = this.Invoke("AuthenticateConsumer", new object[] {
                        request});
            return ((AuthenticateConsumerResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAuthenticateConsumer(AuthenticateConsumerRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AuthenticateConsumer", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public AuthenticateConsumerResponse EndAuthenticateConsumer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AuthenticateConsumerResponse)(results[0]));
        }
        
        /// <remarks/>
        public void AuthenticateConsumerAsync(AuthenticateConsumerRequest request) {
            this.AuthenticateConsumerAsync(request, null);
        }
        
        /// <remarks/>
        public void AuthenticateConsumerAsync(AuthenticateConsumerRequest request, object userState) {
            if ((this.AuthenticateConsumerOperationCompleted == null)) {
                this.AuthenticateConsumerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAuthenticateConsumerOperationCompleted);
            }
            this.InvokeAsync("AuthenticateConsumer", new object[] {
                        request}, this.AuthenticateConsumerOperationCompleted, userState);
        }
        
        private void OnAuthenticateConsumerOperationCompleted(object arg) {
            if ((this.AuthenticateConsumerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AuthenticateConsumerCompleted(this, new AuthenticateConsumerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/SetPrefillData", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SetPrefillDataResponse SetPrefillData(SetPrefillDataRequest request) {
            object[] results = this.Invoke("SetPrefillData", new object[] {
                        request});
            return ((SetPrefillDataResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetPrefillData(SetPrefillDataRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetPrefillData", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public SetPrefillDataResponse EndSetPrefillData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SetPrefillDataResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SetPrefillDataAsync(SetPrefillDataRequest request) {
            this.SetPrefillDataAsync(request, null);
        }
        
        /// <remarks/>
        public void SetPrefillDataAsync(SetPrefillDataRequest request, object userState) {
            if ((this.SetPrefillDataOperationCompleted == null)) {
                this.SetPrefillDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetPrefillDataOperationCompleted);
            }
            this.InvokeAsync("SetPrefillData", new object[] {
                        request}, this.SetPrefillDataOperationCompleted, userState);
        }
        
        private void OnSetPrefillDataOperationCompleted(object arg) {
            if ((this.SetPrefillDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetPrefillDataCompleted(this, new SetPrefillDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetInstanceXml", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetInstanceXmlResponse GetInstanceXml(GetInstanceXmlRequest request) {
            object[] results = this.Invoke("GetInstanceXml", new object[] {
                        request});
            return ((GetInstanceXmlResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetInstanceXml(GetInstanceXmlRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetInstanceXml", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetInstanceXmlResponse EndGetInstanceXml(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetInstanceXmlResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetInstanceXmlAsync(GetInstanceXmlRequest request) {
            this.GetInstanceXmlAsync(request, null);
        }
        
        /// <remarks/>
        public void GetInstanceXmlAsync(GetInstanceXmlRequest request, object userState) {
            if ((this.GetInstanceXmlOperationCompleted == null)) {
                this.GetInstanceXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInstanceXmlOperationCompleted);
            }
            this.InvokeAsync("GetInstanceXml", new object[] {
                        request}, this.GetInstanceXmlOperationCompleted, userState);
        }
        
        private void OnGetInstanceXmlOperationCompleted(object arg) {
            if ((this.GetInstanceXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInstanceXmlCompleted(this, new GetInstanceXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/ChangeInstanceOwner", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ChangeInstanceOwnerResponse ChangeInstanceOwner(ChangeInstanceOwnerRequest request) {
            object[] results = this.Invoke("ChangeInstanceOwner", new object[] {
                        request});
            return ((ChangeInstanceOwnerResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginChangeInstanceOwner(ChangeInstanceOwnerRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ChangeInstanceOwner", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public ChangeInstanceOwnerResponse EndChangeInstanceOwner(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ChangeInstanceOwnerResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ChangeInstanceOwnerAsync(ChangeInstanceOwnerRequest request) {
            this.ChangeInstanceOwnerAsync(request, null);
        }
        
        /// <remarks/>
        public void ChangeInstanceOwnerAsync(ChangeInstanceOwnerRequest request, object userState) {
            if ((this.ChangeInstanceOwnerOperationCompleted == null)) {
                this.ChangeInstanceOwnerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangeInstanceOwnerOperationCompleted);
            }
            this.InvokeAsync("ChangeInstanceOwner", new object[] {
                        request}, this.ChangeInstanceOwnerOperationCompleted, userState);
        }
        
        private void OnChangeInstanceOwnerOperationCompleted(object arg) {
            if ((this.ChangeInstanceOwnerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangeInstanceOwnerCompleted(this, new ChangeInstanceOwnerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/SetExternalReference", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SetExternalReferenceResponse SetExternalReference(SetExternalReferenceRequest request) {
            object[] results = this.Invoke("SetExternalReference", new object[] {
                        request});
            return ((SetExternalReferenceResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetExternalReference(SetExternalReferenceRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetExternalReference", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public SetExternalReferenceResponse EndSetExternalReference(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SetExternalReferenceResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SetExternalReferenceAsync(SetExternalReferenceRequest request) {
            this.SetExternalReferenceAsync(request, null);
        }
        
        /// <remarks/>
        public void SetExternalReferenceAsync(SetExternalReferenceRequest request, object userState) {
            if ((this.SetExternalReferenceOperationCompleted == null)) {
                this.SetExternalReferenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetExternalReferenceOperationCompleted);
            }
            this.InvokeAsync("SetExternalReference", new object[] {
                        request}, this.SetExternalReferenceOperationCompleted, userState);
        }
        
        private void OnSetExternalReferenceOperationCompleted(object arg) {
            if ((this.SetExternalReferenceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetExternalReferenceCompleted(this, new SetExternalReferenceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetInstanceMeta", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetInstanceMetaResponse GetInstanceMeta(GetInstanceMetaRequest request) {
            object[] results = this.Invoke("GetInstanceMeta", new object[] {
                        request});
            return ((GetInstanceMetaResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetInstanceMeta(GetInstanceMetaRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetInstanceMeta", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetInstanceMetaResponse EndGetInstanceMeta(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetInstanceMetaResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetInstanceMetaAsync(GetInstanceMetaRequest request) {
            this.GetInstanceMetaAsync(request, null);
        }
        
        /// <remarks/>
        public void GetInstanceMetaAsync(GetInstanceMetaRequest request, object userState) {
            if ((this.GetInstanceMetaOperationCompleted == null)) {
                this.GetInstanceMetaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInstanceMetaOperationCompleted);
            }
            this.InvokeAsync("GetInstanceMeta", new object[] {
                        request}, this.GetInstanceMetaOperationCompleted, userState);
        }
        
        private void OnGetInstanceMetaOperationCompleted(object arg) {
            if ((this.GetInstanceMetaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInstanceMetaCompleted(this, new GetInstanceMetaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetInstance", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetInstanceResponse GetInstance(GetInstanceRequest request) {
            object[] results = this.Invoke("GetInstance", new object[] {
                        request});
            return ((GetInstanceResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetInstance(GetInstanceRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetInstance", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetInstanceResponse EndGetInstance(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetInstanceResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetInstanceAsync(GetInstanceRequest request) {
            this.GetInstanceAsync(request, null);
        }
        
        /// <remarks/>
        public void GetInstanceAsync(GetInstanceRequest request, object userState) {
            if ((this.GetInstanceOperationCompleted == null)) {
                this.GetInstanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInstanceOperationCompleted);
            }
            this.InvokeAsync("GetInstance", new object[] {
                        request}, this.GetInstanceOperationCompleted, userState);
        }
        
        private void OnGetInstanceOperationCompleted(object arg) {
            if ((this.GetInstanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInstanceCompleted(this, new GetInstanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/Preview", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PreviewResponse Preview(PreviewRequest request) {
            object[] results = this.Invoke("Preview", new object[] {
                        request});
            return ((PreviewResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPreview(PreviewRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Preview", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public PreviewResponse EndPreview(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PreviewResponse)(results[0]));
        }
        
        /// <remarks/>
        public void PreviewAsync(PreviewRequest request) {
            this.PreviewAsync(request, null);
        }
        
        /// <remarks/>
        public void PreviewAsync(PreviewRequest request, object userState) {
            if ((this.PreviewOperationCompleted == null)) {
                this.PreviewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPreviewOperationCompleted);
            }
            this.InvokeAsync("Preview", new object[] {
                        request}, this.PreviewOperationCompleted, userState);
        }
        
        private void OnPreviewOperationCompleted(object arg) {
            if ((this.PreviewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PreviewCompleted(this, new PreviewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetXslParams", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetXslParamsResponse GetXslParams(GetXslParamsRequest request) {
            object[] results = this.Invoke("GetXslParams", new object[] {
                        request});
            return ((GetXslParamsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetXslParams(GetXslParamsRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetXslParams", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetXslParamsResponse EndGetXslParams(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetXslParamsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetXslParamsAsync(GetXslParamsRequest request) {
            this.GetXslParamsAsync(request, null);
        }
        
        /// <remarks/>
        public void GetXslParamsAsync(GetXslParamsRequest request, object userState) {
            if ((this.GetXslParamsOperationCompleted == null)) {
                this.GetXslParamsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetXslParamsOperationCompleted);
            }
            this.InvokeAsync("GetXslParams", new object[] {
                        request}, this.GetXslParamsOperationCompleted, userState);
        }
        
        private void OnGetXslParamsOperationCompleted(object arg) {
            if ((this.GetXslParamsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetXslParamsCompleted(this, new GetXslParamsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/SetXslParams", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SetXslParams(SetXslParamsRequest request) {
            object[] results = this.Invoke("SetXslParams", new object[] {
                        request});
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetXslParams(SetXslParamsRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetXslParams", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public Response EndSetXslParams(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public void SetXslParamsAsync(SetXslParamsRequest request) {
            this.SetXslParamsAsync(request, null);
        }
        
        /// <remarks/>
        public void SetXslParamsAsync(SetXslParamsRequest request, object userState) {
            if ((this.SetXslParamsOperationCompleted == null)) {
                this.SetXslParamsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetXslParamsOperationCompleted);
            }
            this.InvokeAsync("SetXslParams", new object[] {
                        request}, this.SetXslParamsOperationCompleted, userState);
        }
        
        private void OnSetXslParamsOperationCompleted(object arg) {
            if ((this.SetXslParamsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetXslParamsCompleted(this, new SetXslParamsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetFlowRules", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetFlowRulesResponse GetFlowRules(GetFlowRulesRequest request) {
            object[] results = this.Invoke("GetFlowRules", new object[] {
                        request});
            return ((GetFlowRulesResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFlowRules(GetFlowRulesRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFlowRules", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetFlowRulesResponse EndGetFlowRules(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetFlowRulesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetFlowRulesAsync(GetFlowRulesRequest request) {
            this.GetFlowRulesAsync(request, null);
        }
        
        /// <remarks/>
        public void GetFlowRulesAsync(GetFlowRulesRequest request, object userState) {
            if ((this.GetFlowRulesOperationCompleted == null)) {
                this.GetFlowRulesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFlowRulesOperationCompleted);
            }
            this.InvokeAsync("GetFlowRules", new object[] {
                        request}, this.GetFlowRulesOperationCompleted, userState);
        }
        
        private void OnGetFlowRulesOperationCompleted(object arg) {
            if ((this.GetFlowRulesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFlowRulesCompleted(this, new GetFlowRulesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetFlowEndpoint", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetFlowEndpointResponse GetFlowEndpoint(GetFlowEndpointRequest request) {
            object[] results = this.Invoke("GetFlowEndpoint", new object[] {
                        request});
            return ((GetFlowEndpointResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFlowEndpoint(GetFlowEndpointRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFlowEndpoint", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetFlowEndpointResponse EndGetFlowEndpoint(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetFlowEndpointResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetFlowEndpointAsync(GetFlowEndpointRequest request) {
            this.GetFlowEndpointAsync(request, null);
        }
        
        /// <remarks/>
        public void GetFlowEndpointAsync(GetFlowEndpointRequest request, object userState) {
            if ((this.GetFlowEndpointOperationCompleted == null)) {
                this.GetFlowEndpointOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFlowEndpointOperationCompleted);
            }
            this.InvokeAsync("GetFlowEndpoint", new object[] {
                        request}, this.GetFlowEndpointOperationCompleted, userState);
        }
        
        private void OnGetFlowEndpointOperationCompleted(object arg) {
            if ((this.GetFlowEndpointCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFlowEndpointCompleted(this, new GetFlowEndpointCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetFlowRule", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetFlowRuleResponse GetFlowRule(GetFlowRuleRequest request) {
            object[] results = this.Invoke("GetFlowRule", new object[] {
                        request});
            return ((GetFlowRuleResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFlowRule(GetFlowRuleRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFlowRule", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetFlowRuleResponse EndGetFlowRule(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetFlowRuleResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetFlowRuleAsync(GetFlowRuleRequest request) {
            this.GetFlowRuleAsync(request, null);
        }
        
        /// <remarks/>
        public void GetFlowRuleAsync(GetFlowRuleRequest request, object userState) {
            if ((this.GetFlowRuleOperationCompleted == null)) {
                this.GetFlowRuleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFlowRuleOperationCompleted);
            }
            this.InvokeAsync("GetFlowRule", new object[] {
                        request}, this.GetFlowRuleOperationCompleted, userState);
        }
        
        private void OnGetFlowRuleOperationCompleted(object arg) {
            if ((this.GetFlowRuleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFlowRuleCompleted(this, new GetFlowRuleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetActiveDirectoryUserProperties", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetActiveDirectoryUserPropertiesResponse GetActiveDirectoryUserProperties(GetActiveDirectoryUserPropertiesRequest request) {
            object[] results = this.Invoke("GetActiveDirectoryUserProperties", new object[] {
                        request});
            return ((GetActiveDirectoryUserPropertiesResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetActiveDirectoryUserProperties(GetActiveDirectoryUserPropertiesRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetActiveDirectoryUserProperties", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetActiveDirectoryUserPropertiesResponse EndGetActiveDirectoryUserProperties(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetActiveDirectoryUserPropertiesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetActiveDirectoryUserPropertiesAsync(GetActiveDirectoryUserPropertiesRequest request) {
            this.GetActiveDirectoryUserPropertiesAsync(request, null);
        }
        
        /// <remarks/>
        public void GetActiveDirectoryUserPropertiesAsync(GetActiveDirectoryUserPropertiesRequest request, object userState) {
            if ((this.GetActiveDirectoryUserPropertiesOperationCompleted == null)) {
                this.GetActiveDirectoryUserPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetActiveDirectoryUserPropertiesOperationCompleted);
            }
            this.InvokeAsync("GetActiveDirectoryUserProperties", new object[] {
                        request}, this.GetActiveDirectoryUserPropertiesOperationCompleted, userState);
        }
        
        private void OnGetActiveDirectoryUserPropertiesOperationCompleted(object arg) {
            if ((this.GetActiveDirectoryUserPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetActiveDirectoryUserPropertiesCompleted(this, new GetActiveDirectoryUserPropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetFlowEndpointsByFlowProcess", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetFlowEndpointsByFlowProcessResponse GetFlowEndpointsByFlowProcess(GetFlowEndpointsByFlowProcessRequest request) {
            object[] results = this.Invoke("GetFlowEndpointsByFlowProcess", new object[] {
                        request});
            return ((GetFlowEndpointsByFlowProcessResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFlowEndpointsByFlowProcess(GetFlowEndpointsByFlowProcessRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFlowEndpointsByFlowProcess", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetFlowEndpointsByFlowProcessResponse EndGetFlowEndpointsByFlowProcess(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetFlowEndpointsByFlowProcessResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetFlowEndpointsByFlowProcessAsync(GetFlowEndpointsByFlowProcessRequest request) {
            this.GetFlowEndpointsByFlowProcessAsync(request, null);
        }
        
        /// <remarks/>
        public void GetFlowEndpointsByFlowProcessAsync(GetFlowEndpointsByFlowProcessRequest request, object userState) {
            if ((this.GetFlowEndpointsByFlowProcessOperationCompleted == null)) {
                this.GetFlowEndpointsByFlowProcessOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFlowEndpointsByFlowProcessOperationCompleted);
            }
            this.InvokeAsync("GetFlowEndpointsByFlowProcess", new object[] {
                        request}, this.GetFlowEndpointsByFlowProcessOperationCompleted, userState);
        }
        
        private void OnGetFlowEndpointsByFlowProcessOperationCompleted(object arg) {
            if ((this.GetFlowEndpointsByFlowProcessCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFlowEndpointsByFlowProcessCompleted(this, new GetFlowEndpointsByFlowProcessCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/EnsureForm", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnsureTemplateResponse EnsureForm(EnsureTemplateRequest request) {
            object[] results = this.Invoke("EnsureForm", new object[] {
                        request});
            return ((EnsureTemplateResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEnsureForm(EnsureTemplateRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EnsureForm", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public EnsureTemplateResponse EndEnsureForm(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EnsureTemplateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void EnsureFormAsync(EnsureTemplateRequest request) {
            this.EnsureFormAsync(request, null);
        }
        
        /// <remarks/>
        public void EnsureFormAsync(EnsureTemplateRequest request, object userState) {
            if ((this.EnsureFormOperationCompleted == null)) {
                this.EnsureFormOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnsureFormOperationCompleted);
            }
            this.InvokeAsync("EnsureForm", new object[] {
                        request}, this.EnsureFormOperationCompleted, userState);
        }
        
        private void OnEnsureFormOperationCompleted(object arg) {
            if ((this.EnsureFormCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnsureFormCompleted(this, new EnsureFormCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/SearchInstanceContent", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SearchInstanceContentResponse SearchInstanceContent(SearchInstanceContentRequest request) {
            object[] results = this.Invoke("SearchInstanceContent", new object[] {
                        request});
            return ((SearchInstanceContentResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSearchInstanceContent(SearchInstanceContentRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SearchInstanceContent", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public SearchInstanceContentResponse EndSearchInstanceContent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SearchInstanceContentResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SearchInstanceContentAsync(SearchInstanceContentRequest request) {
            this.SearchInstanceContentAsync(request, null);
        }
        
        /// <remarks/>
        public void SearchInstanceContentAsync(SearchInstanceContentRequest request, object userState) {
            if ((this.SearchInstanceContentOperationCompleted == null)) {
                this.SearchInstanceContentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchInstanceContentOperationCompleted);
            }
            this.InvokeAsync("SearchInstanceContent", new object[] {
                        request}, this.SearchInstanceContentOperationCompleted, userState);
        }
        
        private void OnSearchInstanceContentOperationCompleted(object arg) {
            if ((this.SearchInstanceContentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchInstanceContentCompleted(this, new SearchInstanceContentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetServerVersion", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetServerVersionResponse GetServerVersion(GetServerVersionRequest request) {
            object[] results = this.Invoke("GetServerVersion", new object[] {
                        request});
            return ((GetServerVersionResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetServerVersion(GetServerVersionRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetServerVersion", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetServerVersionResponse EndGetServerVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetServerVersionResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetServerVersionAsync(GetServerVersionRequest request) {
            this.GetServerVersionAsync(request, null);
        }
        
        /// <remarks/>
        public void GetServerVersionAsync(GetServerVersionRequest request, object userState) {
            if ((this.GetServerVersionOperationCompleted == null)) {
                this.GetServerVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServerVersionOperationCompleted);
            }
            this.InvokeAsync("GetServerVersion", new object[] {
                        request}, this.GetServerVersionOperationCompleted, userState);
        }
        
        private void OnGetServerVersionOperationCompleted(object arg) {
            if ((this.GetServerVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServerVersionCompleted(this, new GetServerVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetRequiredSecurityLevel", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetRequiredSecurityLevelResponse GetRequiredSecurityLevel(GetRequiredSecurityLevelRequest request) {
            object[] results = this.Invoke("GetRequiredSecurityLevel", new object[] {
                        request});
            return ((GetRequiredSecurityLevelResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetRequiredSecurityLevel(GetRequiredSecurityLevelRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRequiredSecurityLevel", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetRequiredSecurityLevelResponse EndGetRequiredSecurityLevel(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetRequiredSecurityLevelResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetRequiredSecurityLevelAsync(GetRequiredSecurityLevelRequest request) {
            this.GetRequiredSecurityLevelAsync(request, null);
        }
        
        /// <remarks/>
        public void GetRequiredSecurityLevelAsync(GetRequiredSecurityLevelRequest request, object userState) {
            if ((this.GetRequiredSecurityLevelOperationCompleted == null)) {
                this.GetRequiredSecurityLevelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRequiredSecurityLevelOperationCompleted);
            }
            this.InvokeAsync("GetRequiredSecurityLevel", new object[] {
                        request}, this.GetRequiredSecurityLevelOperationCompleted, userState);
        }
        
        private void OnGetRequiredSecurityLevelOperationCompleted(object arg) {
            if ((this.GetRequiredSecurityLevelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRequiredSecurityLevelCompleted(this, new GetRequiredSecurityLevelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetDevicesForTemplate", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetDevicesForTemplateResponse GetDevicesForTemplate(GetDevicesForTemplateRequest request) {
            object[] results = this.Invoke("GetDevicesForTemplate", new object[] {
                        request});
            return ((GetDevicesForTemplateResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDevicesForTemplate(GetDevicesForTemplateRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDevicesForTemplate", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetDevicesForTemplateResponse EndGetDevicesForTemplate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetDevicesForTemplateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetDevicesForTemplateAsync(GetDevicesForTemplateRequest request) {
            this.GetDevicesForTemplateAsync(request, null);
        }
        
        /// <remarks/>
        public void GetDevicesForTemplateAsync(GetDevicesForTemplateRequest request, object userState) {
            if ((this.GetDevicesForTemplateOperationCompleted == null)) {
                this.GetDevicesForTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDevicesForTemplateOperationCompleted);
            }
            this.InvokeAsync("GetDevicesForTemplate", new object[] {
                        request}, this.GetDevicesForTemplateOperationCompleted, userState);
        }
        
        private void OnGetDevicesForTemplateOperationCompleted(object arg) {
            if ((this.GetDevicesForTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDevicesForTemplateCompleted(this, new GetDevicesForTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetAllDevices", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetAllDevicesResponse GetAllDevices(GetAllDevicesRequest request) {
            object[] results = this.Invoke("GetAllDevices", new object[] {
                        request});
            return ((GetAllDevicesResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllDevices(GetAllDevicesRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllDevices", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetAllDevicesResponse EndGetAllDevices(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetAllDevicesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetAllDevicesAsync(GetAllDevicesRequest request) {
            this.GetAllDevicesAsync(request, null);
        }
        
        /// <remarks/>
        public void GetAllDevicesAsync(GetAllDevicesRequest request, object userState) {
            if ((this.GetAllDevicesOperationCompleted == null)) {
                this.GetAllDevicesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllDevicesOperationCompleted);
            }
            this.InvokeAsync("GetAllDevices", new object[] {
                        request}, this.GetAllDevicesOperationCompleted, userState);
        }
        
        private void OnGetAllDevicesOperationCompleted(object arg) {
            if ((this.GetAllDevicesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllDevicesCompleted(this, new GetAllDevicesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/PublishVersion", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PublishVersionResponse PublishVersion(PublishVersionRequest request) {
            object[] results = this.Invoke("PublishVersion", new object[] {
                        request});
            return ((PublishVersionResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPublishVersion(PublishVersionRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PublishVersion", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public PublishVersionResponse EndPublishVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PublishVersionResponse)(results[0]));
        }
        
        /// <remarks/>
        public void PublishVersionAsync(PublishVersionRequest request) {
            this.PublishVersionAsync(request, null);
        }
        
        /// <remarks/>
        public void PublishVersionAsync(PublishVersionRequest request, object userState) {
            if ((this.PublishVersionOperationCompleted == null)) {
                this.PublishVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPublishVersionOperationCompleted);
            }
            this.InvokeAsync("PublishVersion", new object[] {
                        request}, this.PublishVersionOperationCompleted, userState);
        }
        
        private void OnPublishVersionOperationCompleted(object arg) {
            if ((this.PublishVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PublishVersionCompleted(this, new PublishVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/PublishTemplate", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PublishTemplateResponse PublishTemplate(PublishTemplateRequest request) {
            object[] results = this.Invoke("PublishTemplate", new object[] {
                        request});
            return ((PublishTemplateResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPublishTemplate(PublishTemplateRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PublishTemplate", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public PublishTemplateResponse EndPublishTemplate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PublishTemplateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void PublishTemplateAsync(PublishTemplateRequest request) {
            this.PublishTemplateAsync(request, null);
        }
        
        /// <remarks/>
        public void PublishTemplateAsync(PublishTemplateRequest request, object userState) {
            if ((this.PublishTemplateOperationCompleted == null)) {
                this.PublishTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPublishTemplateOperationCompleted);
            }
            this.InvokeAsync("PublishTemplate", new object[] {
                        request}, this.PublishTemplateOperationCompleted, userState);
        }
        
        private void OnPublishTemplateOperationCompleted(object arg) {
            if ((this.PublishTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PublishTemplateCompleted(this, new PublishTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetTemplatesWithDevice", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetTemplatesWithDeviceResponse GetTemplatesWithDevice(GetTemplatesWithDeviceRequest request) {
            object[] results = this.Invoke("GetTemplatesWithDevice", new object[] {
                        request});
            return ((GetTemplatesWithDeviceResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTemplatesWithDevice(GetTemplatesWithDeviceRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTemplatesWithDevice", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetTemplatesWithDeviceResponse EndGetTemplatesWithDevice(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetTemplatesWithDeviceResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetTemplatesWithDeviceAsync(GetTemplatesWithDeviceRequest request) {
            this.GetTemplatesWithDeviceAsync(request, null);
        }
        
        /// <remarks/>
        public void GetTemplatesWithDeviceAsync(GetTemplatesWithDeviceRequest request, object userState) {
            if ((this.GetTemplatesWithDeviceOperationCompleted == null)) {
                this.GetTemplatesWithDeviceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTemplatesWithDeviceOperationCompleted);
            }
            this.InvokeAsync("GetTemplatesWithDevice", new object[] {
                        request}, this.GetTemplatesWithDeviceOperationCompleted, userState);
        }
        
        private void OnGetTemplatesWithDeviceOperationCompleted(object arg) {
            if ((this.GetTemplatesWithDeviceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTemplatesWithDeviceCompleted(this, new GetTemplatesWithDeviceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetKommuneByZipCode", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetZipCodesResponse GetKommuneByZipCode(GetZipCodesRequest request) {
            object[] results = this.Invoke("GetKommuneByZipCode", new object[] {
                        request});
            return ((GetZipCodesResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetKommuneByZipCode(GetZipCodesRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetKommuneByZipCode", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetZipCodesResponse EndGetKommuneByZipCode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetZipCodesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetKommuneByZipCodeAsync(GetZipCodesRequest request) {
            this.GetKommuneByZipCodeAsync(request, null);
        }
        
        /// <remarks/>
        public void GetKommuneByZipCodeAsync(GetZipCodesRequest request, object userState) {
            if ((this.GetKommuneByZipCodeOperationCompleted == null)) {
                this.GetKommuneByZipCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetKommuneByZipCodeOperationCompleted);
            }
            this.InvokeAsync("GetKommuneByZipCode", new object[] {
                        request}, this.GetKommuneByZipCodeOperationCompleted, userState);
        }
        
        private void OnGetKommuneByZipCodeOperationCompleted(object arg) {
            if ((this.GetKommuneByZipCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetKommuneByZipCodeCompleted(this, new GetKommuneByZipCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetKommuneByKommuneNr", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetZipCodesResponse GetKommuneByKommuneNr(GetZipCodesRequest request) {
            object[] results = this.Invoke("GetKommuneByKommuneNr", new object[] {
                        request});
            return ((GetZipCodesResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetKommuneByKommuneNr(GetZipCodesRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetKommuneByKommuneNr", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetZipCodesResponse EndGetKommuneByKommuneNr(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetZipCodesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetKommuneByKommuneNrAsync(GetZipCodesRequest request) {
            this.GetKommuneByKommuneNrAsync(request, null);
        }
        
        /// <remarks/>
        public void GetKommuneByKommuneNrAsync(GetZipCodesRequest request, object userState) {
            if ((this.GetKommuneByKommuneNrOperationCompleted == null)) {
                this.GetKommuneByKommuneNrOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetKommuneByKommuneNrOperationCompleted);
            }
            this.InvokeAsync("GetKommuneByKommuneNr", new object[] {
                        request}, this.GetKommuneByKommuneNrOperationCompleted, userState);
        }
        
        private void OnGetKommuneByKommuneNrOperationCompleted(object arg) {
            if ((this.GetKommuneByKommuneNrCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetKommuneByKommuneNrCompleted(this, new GetKommuneByKommuneNrCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/PreviewTemplate", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PreviewEDocumentTemplateResourceContainerResponse PreviewTemplate(PreviewEDocumentTemplateRequest request) {
            object[] results = this.Invoke("PreviewTemplate", new object[] {
                        request});
            return ((PreviewEDocumentTemplateResourceContainerResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPreviewTemplate(PreviewEDocumentTemplateRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PreviewTemplate", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public PreviewEDocumentTemplateResourceContainerResponse EndPreviewTemplate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PreviewEDocumentTemplateResourceContainerResponse)(results[0]));
        }
        
        /// <remarks/>
        public void PreviewTemplateAsync(PreviewEDocumentTemplateRequest request) {
            this.PreviewTemplateAsync(request, null);
        }
        
        /// <remarks/>
        public void PreviewTemplateAsync(PreviewEDocumentTemplateRequest request, object userState) {
            if ((this.PreviewTemplateOperationCompleted == null)) {
                this.PreviewTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPreviewTemplateOperationCompleted);
            }
            this.InvokeAsync("PreviewTemplate", new object[] {
                        request}, this.PreviewTemplateOperationCompleted, userState);
        }
        
        private void OnPreviewTemplateOperationCompleted(object arg) {
            if ((this.PreviewTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PreviewTemplateCompleted(this, new PreviewTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetZipCodes", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetZipCodesResponse GetZipCodes(GetZipCodesRequest request) {
            object[] results = this.Invoke("GetZipCodes", new object[] {
                        request});
            return ((GetZipCodesResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetZipCodes(GetZipCodesRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetZipCodes", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetZipCodesResponse EndGetZipCodes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetZipCodesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetZipCodesAsync(GetZipCodesRequest request) {
            this.GetZipCodesAsync(request, null);
        }
        
        /// <remarks/>
        public void GetZipCodesAsync(GetZipCodesRequest request, object userState) {
            if ((this.GetZipCodesOperationCompleted == null)) {
                this.GetZipCodesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipCodesOperationCompleted);
            }
            this.InvokeAsync("GetZipCodes", new object[] {
                        request}, this.GetZipCodesOperationCompleted, userState);
        }
        
        private void OnGetZipCodesOperationCompleted(object arg) {
            if ((this.GetZipCodesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipCodesCompleted(this, new GetZipCodesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetSubmitUserData", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetSubmitUserDataResponse GetSubmitUserData(GetSubmitUserDataRequest request) {
            object[] results = this.Invoke("GetSubmitUserData", new object[] {
                        request});
            return ((GetSubmitUserDataResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSubmitUserData(GetSubmitUserDataRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSubmitUserData", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetSubmitUserDataResponse EndGetSubmitUserData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetSubmitUserDataResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetSubmitUserDataAsync(GetSubmitUserDataRequest request) {
            this.GetSubmitUserDataAsync(request, null);
        }
        
        /// <remarks/>
        public void GetSubmitUserDataAsync(GetSubmitUserDataRequest request, object userState) {
            if ((this.GetSubmitUserDataOperationCompleted == null)) {
                this.GetSubmitUserDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSubmitUserDataOperationCompleted);
            }
            this.InvokeAsync("GetSubmitUserData", new object[] {
                        request}, this.GetSubmitUserDataOperationCompleted, userState);
        }
        
        private void OnGetSubmitUserDataOperationCompleted(object arg) {
            if ((this.GetSubmitUserDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSubmitUserDataCompleted(this, new GetSubmitUserDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetSubscriptionContext", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetSubscriptionContextResponse GetSubscriptionContext(GetSubscriptionContextRequest request) {
            object[] results = this.Invoke("GetSubscriptionContext", new object[] {
                        request});
            return ((GetSubscriptionContextResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSubscriptionContext(GetSubscriptionContextRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSubscriptionContext", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetSubscriptionContextResponse EndGetSubscriptionContext(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetSubscriptionContextResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetSubscriptionContextAsync(GetSubscriptionContextRequest request) {
            this.GetSubscriptionContextAsync(request, null);
        }
        
        /// <remarks/>
        public void GetSubscriptionContextAsync(GetSubscriptionContextRequest request, object userState) {
            if ((this.GetSubscriptionContextOperationCompleted == null)) {
                this.GetSubscriptionContextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSubscriptionContextOperationCompleted);
            }
            this.InvokeAsync("GetSubscriptionContext", new object[] {
                        request}, this.GetSubscriptionContextOperationCompleted, userState);
        }
        
        private void OnGetSubscriptionContextOperationCompleted(object arg) {
            if ((this.GetSubscriptionContextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSubscriptionContextCompleted(this, new GetSubscriptionContextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
