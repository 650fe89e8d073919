namespace eDocument.Server.Administrator.eDocument.Server.Services {
    using System.Diagnostics;
    using System;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AdministratorServiceSoap", Namespace="http://belbevex.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MemberInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Attribute))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Request))]
    public partial class AdministratorService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback DryDeletevlaRenTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback RestorevlaRenTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetCurrentTemplateVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTemplateVersionSourceFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEDocumentTemplateVersionXsdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEDocumentTemplateVersionByEDocumentTemplateVersionIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetXslFileAsStringOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResponseItemTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetActionPropertyAttributesOperationCompleted;
        
        private System.Threading.SendOrPostCallback RestartAbortedProcessOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResumeAbortedProcessOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelAbortedProcessAndExecuteOtherOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResendExecutedProcessOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExecuteProcessOnInstanceByInstanceIDAndProcessIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPdfTemplateBinaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeletePdfTemplateBinaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavePdfTemplateBinaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteXslBinaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveXslBinaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback SyncTemplateRepositoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExecuteProcessOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStatInstanceCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStatInstancesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTemplateSourceFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback DuplicateFieldValuesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateIntegrationItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateIntegrationItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateXmlAdapterOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteIntegrationItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteXmlAdapterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetXmlAdaptersBySubscriptionIDAndFieldRelationNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetXslParamsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetXslParamsOperationCompleted;
        
        private System.Threading.SendOrPostCallback PublishVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback PublishTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTemplatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTemplatePdfOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public AdministratorService() {
            this.Url = global::eDocument.Server.Administrator.Properties.Settings.Default.eDocument_Server_Administrator_eDocument_Server_Services_AdministratorService;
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
        public event DryDeletevlaRenTemplateCompletedEventHandler DryDeletevlaRenTemplateCompleted;
        
        /// <remarks/>
        public event RestorevlaRenTemplateCompletedEventHandler RestorevlaRenTemplateCompleted;
        
        /// <remarks/>
        public event SetCurrentTemplateVersionCompletedEventHandler SetCurrentTemplateVersionCompleted;
        
        /// <remarks/>
        public event GetTemplateVersionSourceFileCompletedEventHandler GetTemplateVersionSourceFileCompleted;
        
        /// <remarks/>
        public event GetEDocumentTemplateVersionXsdCompletedEventHandler GetEDocumentTemplateVersionXsdCompleted;
        
        /// <remarks/>
        public event GetEDocumentTemplateVersionByEDocumentTemplateVersionIDCompletedEventHandler GetEDocumentTemplateVersionByEDocumentTemplateVersionIDCompleted;
        
        /// <remarks/>
        public event GetXslFileAsStringCompletedEventHandler GetXslFileAsStringCompleted;
        
        /// <remarks/>
        public event GetResponseItemTypesCompletedEventHandler GetResponseItemTypesCompleted;
        
        /// <remarks/>
        public event GetActionPropertyAttributesCompletedEventHandler GetActionPropertyAttributesCompleted;
        
        /// <remarks/>
        public event RestartAbortedProcessCompletedEventHandler RestartAbortedProcessCompleted;
        
        /// <remarks/>
        public event ResumeAbortedProcessCompletedEventHandler ResumeAbortedProcessCompleted;
        
        /// <remarks/>
        public event CancelAbortedProcessAndExecuteOtherCompletedEventHandler CancelAbortedProcessAndExecuteOtherCompleted;
        
        /// <remarks/>
        public event ResendExecutedProcessCompletedEventHandler ResendExecutedProcessCompleted;
        
        /// <remarks/>
        public event ExecuteProcessOnInstanceByInstanceIDAndProcessIDCompletedEventHandler ExecuteProcessOnInstanceByInstanceIDAndProcessIDCompleted;
        
        /// <remarks/>
        public event GetPdfTemplateBinaryCompletedEventHandler GetPdfTemplateBinaryCompleted;
        
        /// <remarks/>
        public event DeletePdfTemplateBinaryCompletedEventHandler DeletePdfTemplateBinaryCompleted;
        
        /// <remarks/>
        public event SavePdfTemplateBinaryCompletedEventHandler SavePdfTemplateBinaryCompleted;
        
        /// <remarks/>
        public event DeleteXslBinaryCompletedEventHandler DeleteXslBinaryCompleted;
        
        /// <remarks/>
        public event SaveXslBinaryCompletedEventHandler SaveXslBinaryCompleted;
        
        /// <remarks/>
        public event SyncTemplateRepositoryCompletedEventHandler SyncTemplateRepositoryCompleted;
        
        /// <remarks/>
        public event ExecuteProcessCompletedEventHandler ExecuteProcessCompleted;
        
        /// <remarks/>
        public event GetStatInstanceCountCompletedEventHandler GetStatInstanceCountCompleted;
        
        /// <remarks/>
        public event GetStatInstancesCompletedEventHandler GetStatInstancesCompleted;
        
        /// <remarks/>
        public event GetTemplateSourceFileCompletedEventHandler GetTemplateSourceFileCompleted;
        
        /// <remarks/>
        public event DuplicateFieldValuesCompletedEventHandler DuplicateFieldValuesCompleted;
        
        /// <remarks/>
        public event CreateIntegrationItemCompletedEventHandler CreateIntegrationItemCompleted;
        
        /// <remarks/>
        public event UpdateIntegrationItemCompletedEventHandler UpdateIntegrationItemCompleted;
        
        /// <remarks/>
        public event UpdateXmlAdapterCompletedEventHandler UpdateXmlAdapterCompleted;
        
        /// <remarks/>
        public event DeleteIntegrationItemCompletedEventHandler DeleteIntegrationItemCompleted;
        
        /// <remarks/>
        public event DeleteXmlAdapterCompletedEventHandler DeleteXmlAdapterCompleted;
        
        /// <remarks/>
        public event GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueIDCompletedEventHandler GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueIDCompleted;
        
        /// <remarks/>
        public event GetXmlAdaptersBySubscriptionIDAndFieldRelationNameCompletedEventHandler GetXmlAdaptersBySubscriptionIDAndFieldRelationNameCompleted;
        
        /// <remarks/>
        public event GetXslParamsCompletedEventHandler GetXslParamsCompleted;
        
        /// <remarks/>
        public event SetXslParamsCompletedEventHandler SetXslParamsCompleted;
        
        /// <remarks/>
        public event PublishVersionCompletedEventHandler PublishVersionCompleted;
        
        /// <remarks/>
        public event PublishTemplateCompletedEventHandler PublishTemplateCompleted;
        
        /// <remarks/>
        public event GetTemplatesCompletedEventHandler GetTemplatesCompleted;
        
        /// <remarks/>
        public event GetTemplatePdfCompletedEventHandler GetTemplatePdfCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/DryDeletevlaRenTemplate", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DryDeletevlaRenTemplate(System.Guid eDocumentTemplateID) {
            this.Invoke("DryDeletevlaRenTemplate", new object[] {
                        eDocumentTemplateID});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDryDeletevlaRenTemplate(System.Guid eDocumentTemplateID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DryDeletevlaRenTemplate", new object[] {
                        eDocumentTemplateID}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndDryDeletevlaRenTemplate(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void DryDeletevlaRenTemplateAsync(System.Guid eDocumentTemplateID) {
            this.DryDeletevlaRenTemplateAsync(eDocumentTemplateID, null);
        }
        
        /// <remarks/>
        public void DryDeletevlaRenTemplateAsync(System.Guid eDocumentTemplateID, object userState) {
            if ((this.DryDeletevlaRenTemplateOperationCompleted == null)) {
                this.DryDeletevlaRenTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDryDeletevlaRenTemplateOperationCompleted);
            }
            this.InvokeAsync("DryDeletevlaRenTemplate", new object[] {
                        eDocumentTemplateID}, this.DryDeletevlaRenTemplateOperationCompleted, userState);
        }
        
        private void OnDryDeletevlaRenTemplateOperationCompleted(object arg) {
            if ((this.DryDeletevlaRenTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DryDeletevlaRenTemplateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/RestorevlaRenTemplate", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RestorevlaRenTemplate(System.Guid eDocumentTemplateID) {
            this.Invoke("RestorevlaRenTemplate", new object[] {
                        eDocumentTemplateID});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRestorevlaRenTemplate(System.Guid eDocumentTemplateID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RestorevlaRenTemplate", new object[] {
                        eDocumentTemplateID}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndRestorevlaRenTemplate(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void RestorevlaRenTemplateAsync(System.Guid eDocumentTemplateID) {
            this.RestorevlaRenTemplateAsync(eDocumentTemplateID, null);
        }
        
        /// <remarks/>
        public void RestorevlaRenTemplateAsync(System.Guid eDocumentTemplateID, object userState) {
            if ((this.RestorevlaRenTemplateOperationCompleted == null)) {
                this.RestorevlaRenTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRestorevlaRenTemplateOperationCompleted);
            }
            this.InvokeAsync("RestorevlaRenTemplate", new object[] {
                        eDocumentTemplateID}, this.RestorevlaRenTemplateOperationCompleted, userState);
        }
        
        private void OnRestorevlaRenTemplateOperationCompleted(object arg) {
            if ((this.RestorevlaRenTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RestorevlaRenTemplateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/SetCurrentTemplateVersion", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SetCurrentTemplateVersion(SetCurrentTemplateVersionRequest request) {
            object[] results = this.Invoke("SetCurrentTemplateVersion", new object[] {
                        request});
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetCurrentTemplateVersion(SetCurrentTemplateVersionRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetCurrentTemplateVersion", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public Response EndSetCurrentTemplateVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public void SetCurrentTemplateVersionAsync(SetCurrentTemplateVersionRequest request) {
            this.SetCurrentTemplateVersionAsync(request, null);
        }
        
        /// <remarks/>
        public void SetCurrentTemplateVersionAsync(SetCurrentTemplateVersionRequest request, object userState) {
            if ((this.SetCurrentTemplateVersionOperationCompleted == null)) {
                this.SetCurrentTemplateVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetCurrentTemplateVersionOperationCompleted);
            }
            this.InvokeAsync("SetCurrentTemplateVersion", new object[] {
                        request}, this.SetCurrentTemplateVersionOperationCompleted, userState);
        }
        
        private void OnSetCurrentTemplateVersionOperationCompleted(object arg) {
            if ((this.SetCurrentTemplateVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetCurrentTemplateVersionCompleted(this, new SetCurrentTemplateVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetTemplateVersionSourceFile", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetTemplateVersionSourceFileResponse GetTemplateVersionSourceFile(System.Guid versionId) {
            object[] results = this.Invoke("GetTemplateVersionSourceFile", new object[] {
                        versionId});
            return ((GetTemplateVersionSourceFileResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTemplateVersionSourceFile(System.Guid versionId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTemplateVersionSourceFile", new object[] {
                        versionId}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetTemplateVersionSourceFileResponse EndGetTemplateVersionSourceFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetTemplateVersionSourceFileResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetTemplateVersionSourceFileAsync(System.Guid versionId) {
            this.GetTemplateVersionSourceFileAsync(versionId, null);
        }
        
        /// <remarks/>
        public void GetTemplateVersionSourceFileAsync(System.Guid versionId, object userState) {
            if ((this.GetTemplateVersionSourceFileOperationCompleted == null)) {
                this.GetTemplateVersionSourceFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTemplateVersionSourceFileOperationCompleted);
            }
            this.InvokeAsync("GetTemplateVersionSourceFile", new object[] {
                        versionId}, this.GetTemplateVersionSourceFileOperationCompleted, userState);
        }
        
        private void OnGetTemplateVersionSourceFileOperationCompleted(object arg) {
            if ((this.GetTemplateVersionSourceFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTemplateVersionSourceFileCompleted(this, new GetTemplateVersionSourceFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetEDocumentTemplateVersionXsd", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetEDocumentTemplateVersionXsd(System.Guid eDocumentTemplateVersionID) {
            object[] results = this.Invoke("GetEDocumentTemplateVersionXsd", new object[] {
                        eDocumentTemplateVersionID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEDocumentTemplateVersionXsd(System.Guid eDocumentTemplateVersionID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEDocumentTemplateVersionXsd", new object[] {
                        eDocumentTemplateVersionID}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetEDocumentTemplateVersionXsd(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetEDocumentTemplateVersionXsdAsync(System.Guid eDocumentTemplateVersionID) {
            this.GetEDocumentTemplateVersionXsdAsync(eDocumentTemplateVersionID, null);
        }
        
        /// <remarks/>
        public void GetEDocumentTemplateVersionXsdAsync(System.Guid eDocumentTemplateVersionID, object userState) {
            if ((this.GetEDocumentTemplateVersionXsdOperationCompleted == null)) {
                this.GetEDocumentTemplateVersionXsdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEDocumentTemplateVersionXsdOperationCompleted);
            }
            this.InvokeAsync("GetEDocumentTemplateVersionXsd", new object[] {
                        eDocumentTemplateVersionID}, this.GetEDocumentTemplateVersionXsdOperationCompleted, userState);
        }
        
        private void OnGetEDocumentTemplateVersionXsdOperationCompleted(object arg) {
            if ((this.GetEDocumentTemplateVersionXsdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEDocumentTemplateVersionXsdCompleted(this, new GetEDocumentTemplateVersionXsdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetEDocumentTemplateVersionByEDocumentTemplateVersionID", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TemplateVersion GetEDocumentTemplateVersionByEDocumentTemplateVersionID(System.Guid eDocumentTemplateVersionID) {
            object[] results = this.Invoke("GetEDocumentTemplateVersionByEDocumentTemplateVersionID", new object[] {
                        eDocumentTemplateVersionID});
            return ((TemplateVersion)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEDocumentTemplateVersionByEDocumentTemplateVersionID(System.Guid eDocumentTemplateVersionID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEDocumentTemplateVersionByEDocumentTemplateVersionID", new object[] {
                        eDocumentTemplateVersionID}, callback, asyncState);
        }
        
        /// <remarks/>
        public TemplateVersion EndGetEDocumentTemplateVersionByEDocumentTemplateVersionID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TemplateVersion)(results[0]));
        }
        
        /// <remarks/>
        public void GetEDocumentTemplateVersionByEDocumentTemplateVersionIDAsync(System.Guid eDocumentTemplateVersionID) {
            this.GetEDocumentTemplateVersionByEDocumentTemplateVersionIDAsync(eDocumentTemplateVersionID, null);
        }
        
        /// <remarks/>
        public void GetEDocumentTemplateVersionByEDocumentTemplateVersionIDAsync(System.Guid eDocumentTemplateVersionID, object userState) {
            if ((this.GetEDocumentTemplateVersionByEDocumentTemplateVersionIDOperationCompleted == null)) {
                this.GetEDocumentTemplateVersionByEDocumentTemplateVersionIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEDocumentTemplateVersionByEDocumentTemplateVersionIDOperationCompleted);
            }
            this.InvokeAsync("GetEDocumentTemplateVersionByEDocumentTemplateVersionID", new object[] {
                        eDocumentTemplateVersionID}, this.GetEDocumentTemplateVersionByEDocumentTemplateVersionIDOperationCompleted, userState);
        }
        
        private void OnGetEDocumentTemplateVersionByEDocumentTemplateVersionIDOperationCompleted(object arg) {
            if ((this.GetEDocumentTemplateVersionByEDocumentTemplateVersionIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEDocumentTemplateVersionByEDocumentTemplateVersionIDCompleted(this, new GetEDocumentTemplateVersionByEDocumentTemplateVersionIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetXslFileAsString", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetXslFileAsString(System.Guid xslID) {
            object[] results = this.Invoke("GetXslFileAsString", new object[] {
                        xslID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetXslFileAsString(System.Guid xslID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetXslFileAsString", new object[] {
                        xslID}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetXslFileAsString(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetXslFileAsStringAsync(System.Guid xslID) {
            this.GetXslFileAsStringAsync(xslID, null);
        }
        
        /// <remarks/>
        public void GetXslFileAsStringAsync(System.Guid xslID, object userState) {
            if ((this.GetXslFileAsStringOperationCompleted == null)) {
                this.GetXslFileAsStringOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetXslFileAsStringOperationCompleted);
            }
            this.InvokeAsync("GetXslFileAsString", new object[] {
                        xslID}, this.GetXslFileAsStringOperationCompleted, userState);
        }
        
        private void OnGetXslFileAsStringOperationCompleted(object arg) {
            if ((this.GetXslFileAsStringCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetXslFileAsStringCompleted(this, new GetXslFileAsStringCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetResponseItemTypes", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseItemType[] GetResponseItemTypes(System.Guid actionTypeID) {
            object[] results = this.Invoke("GetResponseItemTypes", new object[] {
                        actionTypeID});
            return ((ResponseItemType[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetResponseItemTypes(System.Guid actionTypeID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetResponseItemTypes", new object[] {
                        actionTypeID}, callback, asyncState);
        }
        
        /// <remarks/>
        public ResponseItemType[] EndGetResponseItemTypes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ResponseItemType[])(results[0]));
        }
        
        /// <remarks/>
        public void GetResponseItemTypesAsync(System.Guid actionTypeID) {
            this.GetResponseItemTypesAsync(actionTypeID, null);
        }
        
        /// <remarks/>
        public void GetResponseItemTypesAsync(System.Guid actionTypeID, object userState) {
            if ((this.GetResponseItemTypesOperationCompleted == null)) {
                this.GetResponseItemTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResponseItemTypesOperationCompleted);
            }
            this.InvokeAsync("GetResponseItemTypes", new object[] {
                        actionTypeID}, this.GetResponseItemTypesOperationCompleted, userState);
        }
        
        private void OnGetResponseItemTypesOperationCompleted(object arg) {
            if ((this.GetResponseItemTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResponseItemTypesCompleted(this, new GetResponseItemTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetActionPropertyAttributes", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActionPropertyWithItems[] GetActionPropertyAttributes(System.Guid actionTypeID, System.Guid consumerId, System.Guid actionId) {
            object[] results = this.Invoke("GetActionPropertyAttributes", new object[] {
                        actionTypeID,
                        consumerId,
                        actionId});
            return ((ActionPropertyWithItems[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetActionPropertyAttributes(System.Guid actionTypeID, System.Guid consumerId, System.Guid actionId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetActionPropertyAttributes", new object[] {
                        actionTypeID,
                        consumerId,
                        actionId}, callback, asyncState);
        }
        
        /// <remarks/>
        public ActionPropertyWithItems[] EndGetActionPropertyAttributes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ActionPropertyWithItems[])(results[0]));
        }
        
        /// <remarks/>
        public void GetActionPropertyAttributesAsync(System.Guid actionTypeID, System.Guid consumerId, System.Guid actionId) {
            this.GetActionPropertyAttributesAsync(actionTypeID, consumerId, actionId, null);
        }
        
        /// <remarks/>
        public void GetActionPropertyAttributesAsync(System.Guid actionTypeID, System.Guid consumerId, System.Guid actionId, object userState) {
            if ((this.GetActionPropertyAttributesOperationCompleted == null)) {
                this.GetActionPropertyAttributesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetActionPropertyAttributesOperationCompleted);
            }
            this.InvokeAsync("GetActionPropertyAttributes", new object[] {
                        actionTypeID,
                        consumerId,
                        actionId}, this.GetActionPropertyAttributesOperationCompleted, userState);
        }
        
        private void OnGetActionPropertyAttributesOperationCompleted(object arg) {
            if ((this.GetActionPropertyAttributesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetActionPropertyAttributesCompleted(this, new GetActionPropertyAttributesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/RestartAbortedProcess", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RestartAbortedProcess(System.Guid abortedProcessID) {
            this.Invoke("RestartAbortedProcess", new object[] {
                        abortedProcessID});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRestartAbortedProcess(System.Guid abortedProcessID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RestartAbortedProcess", new object[] {
                        abortedProcessID}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndRestartAbortedProcess(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void RestartAbortedProcessAsync(System.Guid abortedProcessID) {
            this.RestartAbortedProcessAsync(abortedProcessID, null);
        }
        
        /// <remarks/>
        public void RestartAbortedProcessAsync(System.Guid abortedProcessID, object userState) {
            if ((this.RestartAbortedProcessOperationCompleted == null)) {
                this.RestartAbortedProcessOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRestartAbortedProcessOperationCompleted);
            }
            this.InvokeAsync("RestartAbortedProcess", new object[] {
                        abortedProcessID}, this.RestartAbortedProcessOperationCompleted, userState);
        }
        
        private void OnRestartAbortedProcessOperationCompleted(object arg) {
            if ((this.RestartAbortedProcessCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RestartAbortedProcessCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/ResumeAbortedProcess", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ResumeAbortedProcess(System.Guid abortedProcessID) {
            this.Invoke("ResumeAbortedProcess", new object[] {
                        abortedProcessID});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginResumeAbortedProcess(System.Guid abortedProcessID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResumeAbortedProcess", new object[] {
                        abortedProcessID}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndResumeAbortedProcess(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void ResumeAbortedProcessAsync(System.Guid abortedProcessID) {
            this.ResumeAbortedProcessAsync(abortedProcessID, null);
        }
        
        /// <remarks/>
        public void ResumeAbortedProcessAsync(System.Guid abortedProcessID, object userState) {
            if ((this.ResumeAbortedProcessOperationCompleted == null)) {
                this.ResumeAbortedProcessOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResumeAbortedProcessOperationCompleted);
            }
            this.InvokeAsync("ResumeAbortedProcess", new object[] {
                        abortedProcessID}, this.ResumeAbortedProcessOperationCompleted, userState);
        }
        
        private void OnResumeAbortedProcessOperationCompleted(object arg) {
            if ((this.ResumeAbortedProcessCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ResumeAbortedProcessCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/CancelAbortedProcessAndExecuteOther", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Task CancelAbortedProcessAndExecuteOther(System.Guid[] abortedProcessID, System.Guid newProcessID) {
            object[] results = this.Invoke("CancelAbortedProcessAndExecuteOther", new object[] {
                        abortedProcessID,
                        newProcessID});
            return ((Task)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCancelAbortedProcessAndExecuteOther(System.Guid[] abortedProcessID, System.Guid newProcessID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CancelAbortedProcessAndExecuteOther", new object[] {
                        abortedProcessID,
                        newProcessID}, callback, asyncState);
        }
        
        /// <remarks/>
        public Task EndCancelAbortedProcessAndExecuteOther(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Task)(results[0]));
        }
        
        /// <remarks/>
        public void CancelAbortedProcessAndExecuteOtherAsync(System.Guid[] abortedProcessID, System.Guid newProcessID) {
            this.CancelAbortedProcessAndExecuteOtherAsync(abortedProcessID, newProcessID, null);
        }
        
        /// <remarks/>
        public void CancelAbortedProcessAndExecuteOtherAsync(System.Guid[] abortedProcessID, System.Guid newProcessID, object userState) {
            if ((this.CancelAbortedProcessAndExecuteOtherOperationCompleted == null)) {
                this.CancelAbortedProcessAndExecuteOtherOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelAbortedProcessAndExecuteOtherOperationCompleted);
            }
            this.InvokeAsync("CancelAbortedProcessAndExecuteOther", new object[] {
                        abortedProcessID,
                        newProcessID}, this.CancelAbortedProcessAndExecuteOtherOperationCompleted, userState);
        }
        
        private void OnCancelAbortedProcessAndExecuteOtherOperationCompleted(object arg) {
            if ((this.CancelAbortedProcessAndExecuteOtherCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelAbortedProcessAndExecuteOtherCompleted(this, new CancelAbortedProcessAndExecuteOtherCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/ResendExecutedProcess", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ResendExecutedProcess(System.Guid executedProcessID) {
            this.Invoke("ResendExecutedProcess", new object[] {
                        executedProcessID});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginResendExecutedProcess(System.Guid executedProcessID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResendExecutedProcess", new object[] {
                        executedProcessID}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndResendExecutedProcess(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void ResendExecutedProcessAsync(System.Guid executedProcessID) {
            this.ResendExecutedProcessAsync(executedProcessID, null);
        }
        
        /// <remarks/>
        public void ResendExecutedProcessAsync(System.Guid executedProcessID, object userState) {
            if ((this.ResendExecutedProcessOperationCompleted == null)) {
                this.ResendExecutedProcessOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResendExecutedProcessOperationCompleted);
            }
            this.InvokeAsync("ResendExecutedProcess", new object[] {
                        executedProcessID}, this.ResendExecutedProcessOperationCompleted, userState);
        }
        
        private void OnResendExecutedProcessOperationCompleted(object arg) {
            if ((this.ResendExecutedProcessCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ResendExecutedProcessCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/ExecuteProcessOnInstanceByInstanceIDAndProcessID", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Task ExecuteProcessOnInstanceByInstanceIDAndProcessID(System.Guid eDocumentInstanceID, System.Guid processID) {
            object[] results = this.Invoke("ExecuteProcessOnInstanceByInstanceIDAndProcessID", new object[] {
                        eDocumentInstanceID,
                        processID});
            return ((Task)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginExecuteProcessOnInstanceByInstanceIDAndProcessID(System.Guid eDocumentInstanceID, System.Guid processID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExecuteProcessOnInstanceByInstanceIDAndProcessID", new object[] {
                        eDocumentInstanceID,
                        processID}, callback, asyncState);
        }
        
        /// <remarks/>
        public Task EndExecuteProcessOnInstanceByInstanceIDAndProcessID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Task)(results[0]));
        }
        
        /// <remarks/>
        public void ExecuteProcessOnInstanceByInstanceIDAndProcessIDAsync(System.Guid eDocumentInstanceID, System.Guid processID) {
            this.ExecuteProcessOnInstanceByInstanceIDAndProcessIDAsync(eDocumentInstanceID, processID, null);
        }
        
        /// <remarks/>
        public void ExecuteProcessOnInstanceByInstanceIDAndProcessIDAsync(System.Guid eDocumentInstanceID, System.Guid processID, object userState) {
            if ((this.ExecuteProcessOnInstanceByInstanceIDAndProcessIDOperationCompleted == null)) {
                this.ExecuteProcessOnInstanceByInstanceIDAndProcessIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExecuteProcessOnInstanceByInstanceIDAndProcessIDOperationCompleted);
            }
            this.InvokeAsync("ExecuteProcessOnInstanceByInstanceIDAndProcessID", new object[] {
                        eDocumentInstanceID,
                        processID}, this.ExecuteProcessOnInstanceByInstanceIDAndProcessIDOperationCompleted, userState);
        }
        
        private void OnExecuteProcessOnInstanceByInstanceIDAndProcessIDOperationCompleted(object arg) {
            if ((this.ExecuteProcessOnInstanceByInstanceIDAndProcessIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExecuteProcessOnInstanceByInstanceIDAndProcessIDCompleted(this, new ExecuteProcessOnInstanceByInstanceIDAndProcessIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetPdfTemplateBinary", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetPdfTemplateBinary(System.Guid pdfTemplateId) {
            object[] results = this.Invoke("GetPdfTemplateBinary", new object[] {
                        pdfTemplateId});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetPdfTemplateBinary(System.Guid pdfTemplateId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPdfTemplateBinary", new object[] {
                        pdfTemplateId}, callback, asyncState);
        }
        
        /// <remarks/>
        public byte[] EndGetPdfTemplateBinary(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void GetPdfTemplateBinaryAsync(System.Guid pdfTemplateId) {
            this.GetPdfTemplateBinaryAsync(pdfTemplateId, null);
        }
        
        /// <remarks/>
        public void GetPdfTemplateBinaryAsync(System.Guid pdfTemplateId, object userState) {
            if ((this.GetPdfTemplateBinaryOperationCompleted == null)) {
                this.GetPdfTemplateBinaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPdfTemplateBinaryOperationCompleted);
            }
            this.InvokeAsync("GetPdfTemplateBinary", new object[] {
                        pdfTemplateId}, this.GetPdfTemplateBinaryOperationCompleted, userState);
        }
        
        private void OnGetPdfTemplateBinaryOperationCompleted(object arg) {
            if ((this.GetPdfTemplateBinaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPdfTemplateBinaryCompleted(this, new GetPdfTemplateBinaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/DeletePdfTemplateBinary", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeletePdfTemplateBinary(System.Guid pdfTemplateId) {
            this.Invoke("DeletePdfTemplateBinary", new object[] {
                        pdfTemplateId});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeletePdfTemplateBinary(System.Guid pdfTemplateId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeletePdfTemplateBinary", new object[] {
                        pdfTemplateId}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndDeletePdfTemplateBinary(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void DeletePdfTemplateBinaryAsync(System.Guid pdfTemplateId) {
            this.DeletePdfTemplateBinaryAsync(pdfTemplateId, null);
        }
        
        /// <remarks/>
        public void DeletePdfTemplateBinaryAsync(System.Guid pdfTemplateId, object userState) {
            if ((this.DeletePdfTemplateBinaryOperationCompleted == null)) {
                this.DeletePdfTemplateBinaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePdfTemplateBinaryOperationCompleted);
            }
            this.InvokeAsync("DeletePdfTemplateBinary", new object[] {
                        pdfTemplateId}, this.DeletePdfTemplateBinaryOperationCompleted, userState);
        }
        
        private void OnDeletePdfTemplateBinaryOperationCompleted(object arg) {
            if ((this.DeletePdfTemplateBinaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeletePdfTemplateBinaryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/SavePdfTemplateBinary", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SavePdfTemplateBinary(System.Guid pdfTemplateId, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] binary) {
            this.Invoke("SavePdfTemplateBinary", new object[] {
                        pdfTemplateId,
                        binary});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSavePdfTemplateBinary(System.Guid pdfTemplateId, byte[] binary, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SavePdfTemplateBinary", new object[] {
                        pdfTemplateId,
                        binary}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSavePdfTemplateBinary(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SavePdfTemplateBinaryAsync(System.Guid pdfTemplateId, byte[] binary) {
            this.SavePdfTemplateBinaryAsync(pdfTemplateId, binary, null);
        }
        
        /// <remarks/>
        public void SavePdfTemplateBinaryAsync(System.Guid pdfTemplateId, byte[] binary, object userState) {
            if ((this.SavePdfTemplateBinaryOperationCompleted == null)) {
                this.SavePdfTemplateBinaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavePdfTemplateBinaryOperationCompleted);
            }
            this.InvokeAsync("SavePdfTemplateBinary", new object[] {
                        pdfTemplateId,
                        binary}, this.SavePdfTemplateBinaryOperationCompleted, userState);
        }
        
        private void OnSavePdfTemplateBinaryOperationCompleted(object arg) {
            if ((this.SavePdfTemplateBinaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavePdfTemplateBinaryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/DeleteXslBinary", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteXslBinary(System.Guid xslId) {
            this.Invoke("DeleteXslBinary", new object[] {
                        xslId});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteXslBinary(System.Guid xslId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteXslBinary", new object[] {
                        xslId}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndDeleteXslBinary(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void DeleteXslBinaryAsync(System.Guid xslId) {
            this.DeleteXslBinaryAsync(xslId, null);
        }
        
        /// <remarks/>
        public void DeleteXslBinaryAsync(System.Guid xslId, object userState) {
            if ((this.DeleteXslBinaryOperationCompleted == null)) {
                this.DeleteXslBinaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteXslBinaryOperationCompleted);
            }
            this.InvokeAsync("DeleteXslBinary", new object[] {
                        xslId}, this.DeleteXslBinaryOperationCompleted, userState);
        }
        
        private void OnDeleteXslBinaryOperationCompleted(object arg) {
            if ((this.DeleteXslBinaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteXslBinaryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/SaveXslBinary", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveXslBinary(System.Guid xslId, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] binary) {
            object[] results = this.Invoke("SaveXslBinary", new object[] {
                        xslId,
                        binary});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSaveXslBinary(System.Guid xslId, byte[] binary, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveXslBinary", new object[] {
                        xslId,
                        binary}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndSaveXslBinary(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SaveXslBinaryAsync(System.Guid xslId, byte[] binary) {
            this.SaveXslBinaryAsync(xslId, binary, null);
        }
        
        /// <remarks/>
        public void SaveXslBinaryAsync(System.Guid xslId, byte[] binary, object userState) {
            if ((this.SaveXslBinaryOperationCompleted == null)) {
                this.SaveXslBinaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveXslBinaryOperationCompleted);
            }
            this.InvokeAsync("SaveXslBinary", new object[] {
                        xslId,
                        binary}, this.SaveXslBinaryOperationCompleted, userState);
        }
        
        private void OnSaveXslBinaryOperationCompleted(object arg) {
            if ((this.SaveXslBinaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveXslBinaryCompleted(this, new SaveXslBinaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/SyncTemplateRepository", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SyncTemplateRepository(System.Guid consumerID) {
            this.Invoke("SyncTemplateRepository", new object[] {
                        consumerID});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSyncTemplateRepository(System.Guid consumerID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SyncTemplateRepository", new object[] {
                        consumerID}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSyncTemplateRepository(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SyncTemplateRepositoryAsync(System.Guid consumerID) {
            this.SyncTemplateRepositoryAsync(consumerID, null);
        }
        
        /// <remarks/>
        public void SyncTemplateRepositoryAsync(System.Guid consumerID, object userState) {
            if ((this.SyncTemplateRepositoryOperationCompleted == null)) {
                this.SyncTemplateRepositoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSyncTemplateRepositoryOperationCompleted);
            }
            this.InvokeAsync("SyncTemplateRepository", new object[] {
                        consumerID}, this.SyncTemplateRepositoryOperationCompleted, userState);
        }
        
        private void OnSyncTemplateRepositoryOperationCompleted(object arg) {
            if ((this.SyncTemplateRepositoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SyncTemplateRepositoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/ExecuteProcess", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExecuteProcessResponse ExecuteProcess(ExecuteProcessRequest request) {
            object[] results = this.Invoke("ExecuteProcess", new object[] {
                        request});
            return ((ExecuteProcessResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginExecuteProcess(ExecuteProcessRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExecuteProcess", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public ExecuteProcessResponse EndExecuteProcess(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ExecuteProcessResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ExecuteProcessAsync(ExecuteProcessRequest request) {
            this.ExecuteProcessAsync(request, null);
        }
        
        /// <remarks/>
        public void ExecuteProcessAsync(ExecuteProcessRequest request, object userState) {
            if ((this.ExecuteProcessOperationCompleted == null)) {
                this.ExecuteProcessOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExecuteProcessOperationCompleted);
            }
            this.InvokeAsync("ExecuteProcess", new object[] {
                        request}, this.ExecuteProcessOperationCompleted, userState);
        }
        
        private void OnExecuteProcessOperationCompleted(object arg) {
            if ((this.ExecuteProcessCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExecuteProcessCompleted(this, new ExecuteProcessCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetStatInstanceCount", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetStatInstanceCountResponse GetStatInstanceCount(GetStatInstanceCountRequest request) {
            object[] results = this.Invoke("GetStatInstanceCount", new object[] {
                        request});
            return ((GetStatInstanceCountResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetStatInstanceCount(GetStatInstanceCountRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStatInstanceCount", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetStatInstanceCountResponse EndGetStatInstanceCount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetStatInstanceCountResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetStatInstanceCountAsync(GetStatInstanceCountRequest request) {
            this.GetStatInstanceCountAsync(request, null);
        }
        
        /// <remarks/>
        public void GetStatInstanceCountAsync(GetStatInstanceCountRequest request, object userState) {
            if ((this.GetStatInstanceCountOperationCompleted == null)) {
                this.GetStatInstanceCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatInstanceCountOperationCompleted);
            }
            this.InvokeAsync("GetStatInstanceCount", new object[] {
                        request}, this.GetStatInstanceCountOperationCompleted, userState);
        }
        
        private void OnGetStatInstanceCountOperationCompleted(object arg) {
            if ((this.GetStatInstanceCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStatInstanceCountCompleted(this, new GetStatInstanceCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetStatInstances", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetStatInstancesResponse GetStatInstances(GetStatInstancesRequest request) {
            object[] results = this.Invoke("GetStatInstances", new object[] {
                        request});
            return ((GetStatInstancesResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetStatInstances(GetStatInstancesRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStatInstances", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetStatInstancesResponse EndGetStatInstances(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetStatInstancesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetStatInstancesAsync(GetStatInstancesRequest request) {
            this.GetStatInstancesAsync(request, null);
        }
        
        /// <remarks/>
        public void GetStatInstancesAsync(GetStatInstancesRequest request, object userState) {
            if ((this.GetStatInstancesOperationCompleted == null)) {
                this.GetStatInstancesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatInstancesOperationCompleted);
            }
            this.InvokeAsync("GetStatInstances", new object[] {
                        request}, this.GetStatInstancesOperationCompleted, userState);
        }
        
        private void OnGetStatInstancesOperationCompleted(object arg) {
            if ((this.GetStatInstancesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStatInstancesCompleted(this, new GetStatInstancesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetTemplateSourceFile", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetTemplateVersionSourceFileResponse GetTemplateSourceFile(System.Guid templateId) {
            object[] results = this.Invoke("GetTemplateSourceFile", new object[] {
                        templateId});
            return ((GetTemplateVersionSourceFileResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTemplateSourceFile(System.Guid templateId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTemplateSourceFile", new object[] {
                        templateId}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetTemplateVersionSourceFileResponse EndGetTemplateSourceFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetTemplateVersionSourceFileResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetTemplateSourceFileAsync(System.Guid templateId) {
            this.GetTemplateSourceFileAsync(templateId, null);
        }
        
        /// <remarks/>
        public void GetTemplateSourceFileAsync(System.Guid templateId, object userState) {
            if ((this.GetTemplateSourceFileOperationCompleted == null)) {
                this.GetTemplateSourceFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTemplateSourceFileOperationCompleted);
            }
            this.InvokeAsync("GetTemplateSourceFile", new object[] {
                        templateId}, this.GetTemplateSourceFileOperationCompleted, userState);
        }
        
        private void OnGetTemplateSourceFileOperationCompleted(object arg) {
            if ((this.GetTemplateSourceFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTemplateSourceFileCompleted(this, new GetTemplateSourceFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/DuplicateFieldValues", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DuplicateFieldValues(DuplicateFieldValuesRequest request) {
            this.Invoke("DuplicateFieldValues", new object[] {
                        request});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDuplicateFieldValues(DuplicateFieldValuesRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DuplicateFieldValues", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndDuplicateFieldValues(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void DuplicateFieldValuesAsync(DuplicateFieldValuesRequest request) {
            this.DuplicateFieldValuesAsync(request, null);
        }
        
        /// <remarks/>
        public void DuplicateFieldValuesAsync(DuplicateFieldValuesRequest request, object userState) {
            if ((this.DuplicateFieldValuesOperationCompleted == null)) {
                this.DuplicateFieldValuesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDuplicateFieldValuesOperationCompleted);
            }
            this.InvokeAsync("DuplicateFieldValues", new object[] {
                        request}, this.DuplicateFieldValuesOperationCompleted, userState);
        }
        
        private void OnDuplicateFieldValuesOperationCompleted(object arg) {
            if ((this.DuplicateFieldValuesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DuplicateFieldValuesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/CreateIntegrationItem", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreateIntegrationItem(CreateIntegrationItemRequest request) {
            this.Invoke("CreateIntegrationItem", new object[] {
                        request});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateIntegrationItem(CreateIntegrationItemRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateIntegrationItem", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndCreateIntegrationItem(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void CreateIntegrationItemAsync(CreateIntegrationItemRequest request) {
            this.CreateIntegrationItemAsync(request, null);
        }
        
        /// <remarks/>
        public void CreateIntegrationItemAsync(CreateIntegrationItemRequest request, object userState) {
            if ((this.CreateIntegrationItemOperationCompleted == null)) {
                this.CreateIntegrationItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateIntegrationItemOperationCompleted);
            }
            this.InvokeAsync("CreateIntegrationItem", new object[] {
                        request}, this.CreateIntegrationItemOperationCompleted, userState);
        }
        
        private void OnCreateIntegrationItemOperationCompleted(object arg) {
            if ((this.CreateIntegrationItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateIntegrationItemCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/UpdateIntegrationItem", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateIntegrationItem(UpdateIntegrationItemRequest request) {
            this.Invoke("UpdateIntegrationItem", new object[] {
                        request});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateIntegrationItem(UpdateIntegrationItemRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateIntegrationItem", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndUpdateIntegrationItem(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void UpdateIntegrationItemAsync(UpdateIntegrationItemRequest request) {
            this.UpdateIntegrationItemAsync(request, null);
        }
        
        /// <remarks/>
        public void UpdateIntegrationItemAsync(UpdateIntegrationItemRequest request, object userState) {
            if ((this.UpdateIntegrationItemOperationCompleted == null)) {
                this.UpdateIntegrationItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateIntegrationItemOperationCompleted);
            }
            this.InvokeAsync("UpdateIntegrationItem", new object[] {
                        request}, this.UpdateIntegrationItemOperationCompleted, userState);
        }
        
        private void OnUpdateIntegrationItemOperationCompleted(object arg) {
            if ((this.UpdateIntegrationItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateIntegrationItemCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/UpdateXmlAdapter", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateXmlAdapter(UpdateXmlAdapterRequest request) {
            this.Invoke("UpdateXmlAdapter", new object[] {
                        request});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateXmlAdapter(UpdateXmlAdapterRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateXmlAdapter", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndUpdateXmlAdapter(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void UpdateXmlAdapterAsync(UpdateXmlAdapterRequest request) {
            this.UpdateXmlAdapterAsync(request, null);
        }
        
        /// <remarks/>
        public void UpdateXmlAdapterAsync(UpdateXmlAdapterRequest request, object userState) {
            if ((this.UpdateXmlAdapterOperationCompleted == null)) {
                this.UpdateXmlAdapterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateXmlAdapterOperationCompleted);
            }
            this.InvokeAsync("UpdateXmlAdapter", new object[] {
                        request}, this.UpdateXmlAdapterOperationCompleted, userState);
        }
        
        private void OnUpdateXmlAdapterOperationCompleted(object arg) {
            if ((this.UpdateXmlAdapterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateXmlAdapterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/DeleteIntegrationItem", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteIntegrationItem(DeleteIntegrationItemRequest request) {
            this.Invoke("DeleteIntegrationItem", new object[] {
                        request});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteIntegrationItem(DeleteIntegrationItemRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteIntegrationItem", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndDeleteIntegrationItem(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void DeleteIntegrationItemAsync(DeleteIntegrationItemRequest request) {
            this.DeleteIntegrationItemAsync(request, null);
        }
        
        /// <remarks/>
        public void DeleteIntegrationItemAsync(DeleteIntegrationItemRequest request, object userState) {
            if ((this.DeleteIntegrationItemOperationCompleted == null)) {
                this.DeleteIntegrationItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteIntegrationItemOperationCompleted);
            }
            this.InvokeAsync("DeleteIntegrationItem", new object[] {
                        request}, this.DeleteIntegrationItemOperationCompleted, userState);
        }
        
        private void OnDeleteIntegrationItemOperationCompleted(object arg) {
            if ((this.DeleteIntegrationItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteIntegrationItemCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/DeleteXmlAdapter", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteXmlAdapter(DeleteXmlAdapterRequest request) {
            this.Invoke("DeleteXmlAdapter", new object[] {
                        request});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteXmlAdapter(DeleteXmlAdapterRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteXmlAdapter", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndDeleteXmlAdapter(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void DeleteXmlAdapterAsync(DeleteXmlAdapterRequest request) {
            this.DeleteXmlAdapterAsync(request, null);
        }
        
        /// <remarks/>
        public void DeleteXmlAdapterAsync(DeleteXmlAdapterRequest request, object userState) {
            if ((this.DeleteXmlAdapterOperationCompleted == null)) {
                this.DeleteXmlAdapterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteXmlAdapterOperationCompleted);
            }
            this.InvokeAsync("DeleteXmlAdapter", new object[] {
                        request}, this.DeleteXmlAdapterOperationCompleted, userState);
        }
        
        private void OnDeleteXmlAdapterOperationCompleted(object arg) {
            if ((this.DeleteXmlAdapterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteXmlAdapterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndP" +
            "arentKeyValueID", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public IntegrationItem[] GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueID(System.Guid subscriptionID, string fieldRelationName, System.Guid parentKeyValueID) {
            object[] results = this.Invoke("GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueID" +
                    "", new object[] {
                        subscriptionID,
                        fieldRelationName,
                        parentKeyValueID});
            return ((IntegrationItem[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueID(System.Guid subscriptionID, string fieldRelationName, System.Guid parentKeyValueID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueID" +
                    "", new object[] {
                        subscriptionID,
                        fieldRelationName,
                        parentKeyValueID}, callback, asyncState);
        }
        
        /// <remarks/>
        public IntegrationItem[] EndGetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((IntegrationItem[])(results[0]));
        }
        
        /// <remarks/>
        public void GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueIDAsync(System.Guid subscriptionID, string fieldRelationName, System.Guid parentKeyValueID) {
            this.GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueIDAsync(subscriptionID, fieldRelationName, parentKeyValueID, null);
        }
        
        /// <remarks/>
        public void GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueIDAsync(System.Guid subscriptionID, string fieldRelationName, System.Guid parentKeyValueID, object userState) {
            if ((this.GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueIDOperationCompleted == null)) {
                this.GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueIDOperationCompleted);
            }
            this.InvokeAsync("GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueID", new object[] {
                        subscriptionID,
                        fieldRelationName,
                        parentKeyValueID}, this.GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueIDOperationCompleted, userState);
        }
        
        private void OnGetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueIDOperationCompleted(object arg) {
            if ((this.GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueIDCompleted(this, new GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetXmlAdaptersBySubscriptionIDAndFieldRelationName", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public XmlAdapter[] GetXmlAdaptersBySubscriptionIDAndFieldRelationName(System.Guid subscriptionID, string fieldRelationName) {
            object[] results = this.Invoke("GetXmlAdaptersBySubscriptionIDAndFieldRelationName", new object[] {
                        subscriptionID,
                        fieldRelationName});
            return ((XmlAdapter[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetXmlAdaptersBySubscriptionIDAndFieldRelationName(System.Guid subscriptionID, string fieldRelationName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetXmlAdaptersBySubscriptionIDAndFieldRelationName", new object[] {
                        subscriptionID,
                        fieldRelationName}, callback, asyncState);
        }
        
        /// <remarks/>
        public XmlAdapter[] EndGetXmlAdaptersBySubscriptionIDAndFieldRelationName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((XmlAdapter[])(results[0]));
        }
        
        /// <remarks/>
        public void GetXmlAdaptersBySubscriptionIDAndFieldRelationNameAsync(System.Guid subscriptionID, string fieldRelationName) {
            this.GetXmlAdaptersBySubscriptionIDAndFieldRelationNameAsync(subscriptionID, fieldRelationName, null);
        }
        
        /// <remarks/>
        public void GetXmlAdaptersBySubscriptionIDAndFieldRelationNameAsync(System.Guid subscriptionID, string fieldRelationName, object userState) {
            if ((this.GetXmlAdaptersBySubscriptionIDAndFieldRelationNameOperationCompleted == null)) {
                this.GetXmlAdaptersBySubscriptionIDAndFieldRelationNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetXmlAdaptersBySubscriptionIDAndFieldRelationNameOperationCompleted);
            }
            this.InvokeAsync("GetXmlAdaptersBySubscriptionIDAndFieldRelationName", new object[] {
                        subscriptionID,
                        fieldRelationName}, this.GetXmlAdaptersBySubscriptionIDAndFieldRelationNameOperationCompleted, userState);
        }
        
        private void OnGetXmlAdaptersBySubscriptionIDAndFieldRelationNameOperationCompleted(object arg) {
            if ((this.GetXmlAdaptersBySubscriptionIDAndFieldRelationNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetXmlAdaptersBySubscriptionIDAndFieldRelationNameCompleted(this, new GetXmlAdaptersBySubscriptionIDAndFieldRelationNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetXslParams", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/SetXslParams", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/PublishVersion", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/PublishTemplate", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetTemplates", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://belbevex.example/GetTemplatePdf", RequestNamespace="http://belbevex.example/", ResponseNamespace="http://belbevex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
