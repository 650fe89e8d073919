#pragma warning disable 1591

namespace eDocument.Viewer.Services {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ViewerServiceSoap", Namespace="http://docservice.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Request))]
    public class ViewerService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback SaveInstanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback CopyInstanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConsumerContextOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPrefillDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResumeInstanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback SubmitInstanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveAttachmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipCodesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSubscriptionContextOperationCompleted;
        
        private System.Threading.SendOrPostCallback PreviewTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDevicesForTemplateOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public ViewerService() {
            this.Url = "http://127.0.0.1/belbeVex.Server/Services/ViewerService.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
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
        public event SaveInstanceCompletedEventHandler SaveInstanceCompleted;
        
        /// <remarks/>
        public event CopyInstanceCompletedEventHandler CopyInstanceCompleted;
        
        /// <remarks/>
        public event GetConsumerContextCompletedEventHandler GetConsumerContextCompleted;
        
        /// <remarks/>
        public event GetTemplateCompletedEventHandler GetTemplateCompleted;
        
        /// <remarks/>
        public event GetPrefillDataCompletedEventHandler GetPrefillDataCompleted;
        
        /// <remarks/>
        public event ResumeInstanceCompletedEventHandler ResumeInstanceCompleted;
        
        /// <remarks/>
        public event SubmitInstanceCompletedEventHandler SubmitInstanceCompleted;
        
        /// <remarks/>
        public event SaveAttachmentCompletedEventHandler SaveAttachmentCompleted;
        
        /// <remarks/>
        public event GetZipCodesCompletedEventHandler GetZipCodesCompleted;
        
        /// <remarks/>
        public event GetSubscriptionContextCompletedEventHandler GetSubscriptionContextCompleted;
        
        /// <remarks/>
        public event PreviewTemplateCompletedEventHandler PreviewTemplateCompleted;
        
        /// <remarks/>
        public event GetDevicesForTemplateCompletedEventHandler GetDevicesForTemplateCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/SaveInstance", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SavevlaRenInstanceResponse SaveInstance(SavevlaRenInstanceRequest request) {
            object[] results = this.Invoke("SaveInstance", new object[] {
                        request});
            return ((SavevlaRenInstanceResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSaveInstance(SavevlaRenInstanceRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveInstance", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public SavevlaRenInstanceResponse EndSaveInstance(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SavevlaRenInstanceResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SaveInstanceAsync(SavevlaRenInstanceRequest request) {
            this.SaveInstanceAsync(request, null);
        }
        
        /// <remarks/>
        public void SaveInstanceAsync(SavevlaRenInstanceRequest request, object userState) {
            if ((this.SaveInstanceOperationCompleted == null)) {
                this.SaveInstanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveInstanceOperationCompleted);
            }
            this.InvokeAsync("SaveInstance", new object[] {
                        request}, this.SaveInstanceOperationCompleted, userState);
        }
        
        private void OnSaveInstanceOperationCompleted(object arg) {
            if ((this.SaveInstanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveInstanceCompleted(this, new SaveInstanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/CopyInstance", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CopyInstanceResponse CopyInstance(CopyInstanceRequest request) {
            object[] results = this.Invoke("CopyInstance", new object[] {
                        request});
            return ((CopyInstanceResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCopyInstance(CopyInstanceRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CopyInstance", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public CopyInstanceResponse EndCopyInstance(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CopyInstanceResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CopyInstanceAsync(CopyInstanceRequest request) {
            this.CopyInstanceAsync(request, null);
        }
        
        /// <remarks/>
        public void CopyInstanceAsync(CopyInstanceRequest request, object userState) {
            if ((this.CopyInstanceOperationCompleted == null)) {
                this.CopyInstanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCopyInstanceOperationCompleted);
            }
            this.InvokeAsync("CopyInstance", new object[] {
                        request}, this.CopyInstanceOperationCompleted, userState);
        }
        
        private void OnCopyInstanceOperationCompleted(object arg) {
            if ((this.CopyInstanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CopyInstanceCompleted(this, new CopyInstanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetTemplate", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetEDocumentTemplateResponse GetTemplate(GetEDocumentTemplateRequest request) {
            object[] results = this.Invoke("GetTemplate", new object[] {
                        request});
            return ((GetEDocumentTemplateResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTemplate(GetEDocumentTemplateRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTemplate", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetEDocumentTemplateResponse EndGetTemplate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetEDocumentTemplateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetTemplateAsync(GetEDocumentTemplateRequest request) {
            this.GetTemplateAsync(request, null);
        }
        
        /// <remarks/>
        public void GetTemplateAsync(GetEDocumentTemplateRequest request, object userState) {
            if ((this.GetTemplateOperationCompleted == null)) {
                this.GetTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTemplateOperationCompleted);
            }
            this.InvokeAsync("GetTemplate", new object[] {
                        request}, this.GetTemplateOperationCompleted, userState);
        }
        
        private void OnGetTemplateOperationCompleted(object arg) {
            if ((this.GetTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTemplateCompleted(this, new GetTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/GetPrefillData", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetPrefillDataResponse GetPrefillData(GetPrefillDataRequest request) {
            object[] results = this.Invoke("GetPrefillData", new object[] {
                        request});
            return ((GetPrefillDataResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetPrefillData(GetPrefillDataRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPrefillData", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetPrefillDataResponse EndGetPrefillData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetPrefillDataResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetPrefillDataAsync(GetPrefillDataRequest request) {
            this.GetPrefillDataAsync(request, null);
        }
        
        /// <remarks/>
        public void GetPrefillDataAsync(GetPrefillDataRequest request, object userState) {
            if ((this.GetPrefillDataOperationCompleted == null)) {
                this.GetPrefillDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPrefillDataOperationCompleted);
            }
            this.InvokeAsync("GetPrefillData", new object[] {
                        request}, this.GetPrefillDataOperationCompleted, userState);
        }
        
        private void OnGetPrefillDataOperationCompleted(object arg) {
            if ((this.GetPrefillDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPrefillDataCompleted(this, new GetPrefillDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/ResumeInstance", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResumevlaRenInstanceResponse ResumeInstance(ResumevlaRenInstanceRequest request) {
            object[] results = this.Invoke("ResumeInstance", new object[] {
                        request});
            return ((ResumevlaRenInstanceResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginResumeInstance(ResumevlaRenInstanceRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResumeInstance", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public ResumevlaRenInstanceResponse EndResumeInstance(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ResumevlaRenInstanceResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ResumeInstanceAsync(ResumevlaRenInstanceRequest request) {
            this.ResumeInstanceAsync(request, null);
        }
        
        /// <remarks/>
        public void ResumeInstanceAsync(ResumevlaRenInstanceRequest request, object userState) {
            if ((this.ResumeInstanceOperationCompleted == null)) {
                this.ResumeInstanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResumeInstanceOperationCompleted);
            }
            this.InvokeAsync("ResumeInstance", new object[] {
                        request}, this.ResumeInstanceOperationCompleted, userState);
        }
        
        private void OnResumeInstanceOperationCompleted(object arg) {
            if ((this.ResumeInstanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ResumeInstanceCompleted(this, new ResumeInstanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/SubmitInstance", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SubmitEDocumentInstanceResponse SubmitInstance(SubmitEDocumentInstanceRequest request) {
            object[] results = this.Invoke("SubmitInstance", new object[] {
                        request});
            return ((SubmitEDocumentInstanceResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSubmitInstance(SubmitEDocumentInstanceRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SubmitInstance", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public SubmitEDocumentInstanceResponse EndSubmitInstance(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SubmitEDocumentInstanceResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SubmitInstanceAsync(SubmitEDocumentInstanceRequest request) {
            this.SubmitInstanceAsync(request, null);
        }
        
        /// <remarks/>
        public void SubmitInstanceAsync(SubmitEDocumentInstanceRequest request, object userState) {
            if ((this.SubmitInstanceOperationCompleted == null)) {
                this.SubmitInstanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitInstanceOperationCompleted);
            }
            this.InvokeAsync("SubmitInstance", new object[] {
                        request}, this.SubmitInstanceOperationCompleted, userState);
        }
        
        private void OnSubmitInstanceOperationCompleted(object arg) {
            if ((this.SubmitInstanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitInstanceCompleted(this, new SubmitInstanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/SaveAttachment", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SaveAttachmentResponse SaveAttachment(SaveAttachmentRequest request) {
            object[] results = this.Invoke("SaveAttachment", new object[] {
                        request});
            return ((SaveAttachmentResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSaveAttachment(SaveAttachmentRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveAttachment", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public SaveAttachmentResponse EndSaveAttachment(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SaveAttachmentResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SaveAttachmentAsync(SaveAttachmentRequest request) {
            this.SaveAttachmentAsync(request, null);
        }
        
        /// <remarks/>
        public void SaveAttachmentAsync(SaveAttachmentRequest request, object userState) {
            if ((this.SaveAttachmentOperationCompleted == null)) {
                this.SaveAttachmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveAttachmentOperationCompleted);
            }
            this.InvokeAsync("SaveAttachment", new object[] {
                        request}, this.SaveAttachmentOperationCompleted, userState);
        }
        
        private void OnSaveAttachmentOperationCompleted(object arg) {
            if ((this.SaveAttachmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveAttachmentCompleted(this, new SaveAttachmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://docservice.example/PreviewTemplate", RequestNamespace="http://docservice.example/", ResponseNamespace="http://docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PreviewEDocumentTemplateResponse PreviewTemplate(PreviewEDocumentTemplateRequest request) {
            object[] results = this.Invoke("PreviewTemplate", new object[] {
                        request});
            return ((PreviewEDocumentTemplateResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPreviewTemplate(PreviewEDocumentTemplateRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PreviewTemplate", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public PreviewEDocumentTemplateResponse EndPreviewTemplate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PreviewEDocumentTemplateResponse)(results[0]));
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class SavevlaRenInstanceRequest : PersistEDocumentInstanceRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubmitEDocumentInstanceRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SavevlaRenInstanceRequest))]
    public abstract class PersistEDocumentInstanceRequest : ViewerRequest {

        private string metaField;

        private bool ignoreSubmitUserField;

        private string queryStringField;

        private System.Guid subscriberConsumerIDField;

        private System.Guid eDocumentTemplateVersionIDField;

        private string formIdField;

        private int pathIndexField;

        private int sectionIndexField;

        private string referenceNumberField;

        private System.DateTime createdOnField;

        private SubmitUser submitUserField;

        private System.Guid eDocumentInstanceIDField;

        private string modelXmlField;

        private ConsumerShareMode consumerShareModeField;

        private string externalReferenceIdField;


        public string Meta {
            get {
                return this.metaField;
            }
            set {
                this.metaField = value;
            }
        }

        public bool IgnoreSubmitUser {
            get {
                return this.ignoreSubmitUserField;
            }
            set {
                this.ignoreSubmitUserField = value;
            }
        }

        public string QueryString {
            get {
                return this.queryStringField;
            }
            set {
                this.queryStringField = value;
            }
        }

        public System.Guid SubscriberConsumerID {
            get {
                return this.subscriberConsumerIDField;
            }
            set {
                this.subscriberConsumerIDField = value;
            }
        }

        public System.Guid eDocumentTemplateVersionID {
            get {
                return this.eDocumentTemplateVersionIDField;
            }
            set {
                this.eDocumentTemplateVersionIDField = value;
            }
        }

        public string FormId {
            get {
                return this.formIdField;
            }
            set {
                this.formIdField = value;
            }
        }

        public int PathIndex {
            get {
                return this.pathIndexField;
            }
            set {
                this.pathIndexField = value;
            }
        }

        public int SectionIndex {
            get {
                return this.sectionIndexField;
            }
            set {
                this.sectionIndexField = value;
            }
        }

        public string ReferenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                this.referenceNumberField = value;
            }
        }

        public System.DateTime CreatedOn {
            get {
                return this.createdOnField;
            }
            set {
                this.createdOnField = value;
            }
        }

        public SubmitUser SubmitUser {
            get {
                return this.submitUserField;
            }
            set {
                this.submitUserField = value;
            }
        }

        public System.Guid eDocumentInstanceID {
            get {
                return this.eDocumentInstanceIDField;
            }
            set {
                this.eDocumentInstanceIDField = value;
            }
        }

        public string ModelXml {
            get {
                return this.modelXmlField;
            }
            set {
                this.modelXmlField = value;
            }
        }

        public ConsumerShareMode ConsumerShareMode {
            get {
                return this.consumerShareModeField;
            }
            set {
                this.consumerShareModeField = value;
            }
        }

        public string ExternalReferenceId {
            get {
                return this.externalReferenceIdField;
            }
            set {
                this.externalReferenceIdField = value;
            }
        }
    }
}

#pragma warning restore 1591
