namespace eDocument.Consumer.Service {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ConsumerServiceSoap", Namespace="http://forms.example/")]
    public class ConsumerService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback UpdatevlaRenInstanceStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSavedEDocumentInstancesByUsernameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSavedEDocumentInstancesByNamespaceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSavedEDocumentInstancesByUsernameAndNamespaceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSavedEDocumentInstancesByUsernameOrNamespaceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteSavedEDocumentInstanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSubmittedEDocumentInstancesByUsernameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSubmittedEDocumentInstancesByNamespaceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSubmittedEDocumentInstancesByUsernameAndNamespaceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSubmittedEDocumentInstancesByUsernameOrNamespaceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteSubmittedEDocumentInstanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEdocumentInstanceByReferenceNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEdocumentTemplateNameByEdocumentInstanceIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEdocumentTemplateIDByEdocumentInstanceIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReferenceNumberByEdocumentInstanceIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPublishedEDocumentTemplatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSubscriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSubscriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSubscribedEDocumentTemplatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSubscribedEDocumentTemplatesByConsumerIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEDocumentTemplateCategoryByEDocumentTemplateCategoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEDocumentTemplateCategoriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEDocumentTemplateCategoriesAndTemplatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEDocumentTemplateCategoriesByConsumerIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEDocumentTemplateListItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateKommuneSkjemaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetKommuneSkjemaByConsumerIDAndCategoryIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteKommuneSkjemaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEDocumentByEDocumentTemplateIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProcessByConsumerIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateConsumerOnEDocumentTemplateCategoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteConsumerOnEDocumentTemplateCategoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReadMoreOnSubscriptionListItemBySubscriptionIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddReadMoreLinkBySubscriptionIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateReadMoreLinkByReadMoreIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteReadMoreLinkByReadMoreIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReturnUrlOnSubscriptionBySubscriptionIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateReturnUrlOnSubscriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReturnUrlOnConsumerByConsumerIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateReturnUrlOnConsumerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFieldRelationsByEDocumentTemplateIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback DuplicateFieldValuesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateIntegrationItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateIntegrationItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateXmlAdapterOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteIntegrationItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteXmlAdapterOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateXmlIntegrationAdapterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIntegrationItemsBySubscriptionIDAndFieldRelationNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetXmlAdaptersBySubscriptionIDAndFieldRelationNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSubmitUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateSubmitUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteSubmituserOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public ConsumerService() {
            this.Url = "http://127.0.0.1/api/Services/ConsumerService.asmx";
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
        
        public event UpdatevlaRenInstanceStatusCompletedEventHandler UpdatevlaRenInstanceStatusCompleted;
        
        public event GetSavedEDocumentInstancesByUsernameCompletedEventHandler GetSavedEDocumentInstancesByUsernameCompleted;
        
        public event GetSavedEDocumentInstancesByNamespaceCompletedEventHandler GetSavedEDocumentInstancesByNamespaceCompleted;
        
        public event GetSavedEDocumentInstancesByUsernameAndNamespaceCompletedEventHandler GetSavedEDocumentInstancesByUsernameAndNamespaceCompleted;
        
        public event GetSavedEDocumentInstancesByUsernameOrNamespaceCompletedEventHandler GetSavedEDocumentInstancesByUsernameOrNamespaceCompleted;
        
        public event GetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDCompletedEventHandler GetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDCompleted;
        
        public event DeleteSavedEDocumentInstanceCompletedEventHandler DeleteSavedEDocumentInstanceCompleted;
        
        public event GetSubmittedEDocumentInstancesByUsernameCompletedEventHandler GetSubmittedEDocumentInstancesByUsernameCompleted;
        
        public event GetSubmittedEDocumentInstancesByNamespaceCompletedEventHandler GetSubmittedEDocumentInstancesByNamespaceCompleted;
        
        public event GetSubmittedEDocumentInstancesByUsernameAndNamespaceCompletedEventHandler GetSubmittedEDocumentInstancesByUsernameAndNamespaceCompleted;
        
        public event GetSubmittedEDocumentInstancesByUsernameOrNamespaceCompletedEventHandler GetSubmittedEDocumentInstancesByUsernameOrNamespaceCompleted;
        
        public event GetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDCompletedEventHandler GetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDCompleted;
        
        public event DeleteSubmittedEDocumentInstanceCompletedEventHandler DeleteSubmittedEDocumentInstanceCompleted;
        
        public event GetEdocumentInstanceByReferenceNumberCompletedEventHandler GetEdocumentInstanceByReferenceNumberCompleted;
        
        public event GetEdocumentTemplateNameByEdocumentInstanceIDCompletedEventHandler GetEdocumentTemplateNameByEdocumentInstanceIDCompleted;
        
        public event GetEdocumentTemplateIDByEdocumentInstanceIDCompletedEventHandler GetEdocumentTemplateIDByEdocumentInstanceIDCompleted;
        
        public event GetReferenceNumberByEdocumentInstanceIDCompletedEventHandler GetReferenceNumberByEdocumentInstanceIDCompleted;
        
        public event GetPublishedEDocumentTemplatesCompletedEventHandler GetPublishedEDocumentTemplatesCompleted;
        
        public event GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryIDCompletedEventHandler GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryIDCompleted;
        
        public event GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCodeCompletedEventHandler GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCodeCompleted;
        
        public event GetSubscriptionCompletedEventHandler GetSubscriptionCompleted;
        
        public event UpdateSubscriptionCompletedEventHandler UpdateSubscriptionCompleted;
        
        public event GetSubscribedEDocumentTemplatesCompletedEventHandler GetSubscribedEDocumentTemplatesCompleted;
        
        public event GetSubscribedEDocumentTemplatesByConsumerIDCompletedEventHandler GetSubscribedEDocumentTemplatesByConsumerIDCompleted;
        
        public event GetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryIDCompletedEventHandler GetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryIDCompleted;
        
        public event GetEDocumentTemplateCategoryByEDocumentTemplateCategoryCompletedEventHandler GetEDocumentTemplateCategoryByEDocumentTemplateCategoryCompleted;
        
        public event GetEDocumentTemplateCategoriesCompletedEventHandler GetEDocumentTemplateCategoriesCompleted;
        
        public event GetEDocumentTemplateCategoriesAndTemplatesCompletedEventHandler GetEDocumentTemplateCategoriesAndTemplatesCompleted;
        
        public event GetEDocumentTemplateCategoriesByConsumerIDCompletedEventHandler GetEDocumentTemplateCategoriesByConsumerIDCompleted;
        
        public event GetEDocumentTemplateListItemsCompletedEventHandler GetEDocumentTemplateListItemsCompleted;
        
        public event UpdateKommuneSkjemaCompletedEventHandler UpdateKommuneSkjemaCompleted;
        
        public event GetKommuneSkjemaByConsumerIDAndCategoryIDCompletedEventHandler GetKommuneSkjemaByConsumerIDAndCategoryIDCompleted;
        
        public event DeleteKommuneSkjemaCompletedEventHandler DeleteKommuneSkjemaCompleted;
        
        public event GetEDocumentByEDocumentTemplateIDCompletedEventHandler GetEDocumentByEDocumentTemplateIDCompleted;
        
        public event GetProcessByConsumerIDCompletedEventHandler GetProcessByConsumerIDCompleted;
        
        public event GetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryIDCompletedEventHandler GetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryIDCompleted;
        
        public event UpdateConsumerOnEDocumentTemplateCategoryCompletedEventHandler UpdateConsumerOnEDocumentTemplateCategoryCompleted;
        
        public event DeleteConsumerOnEDocumentTemplateCategoryCompletedEventHandler DeleteConsumerOnEDocumentTemplateCategoryCompleted;
        
        public event GetReadMoreOnSubscriptionListItemBySubscriptionIDCompletedEventHandler GetReadMoreOnSubscriptionListItemBySubscriptionIDCompleted;
        
        public event AddReadMoreLinkBySubscriptionIDCompletedEventHandler AddReadMoreLinkBySubscriptionIDCompleted;
        
        public event UpdateReadMoreLinkByReadMoreIDCompletedEventHandler UpdateReadMoreLinkByReadMoreIDCompleted;

        public event DeleteReadMoreLinkByReadMoreIDCompletedEventHandler DeleteReadMoreLinkByReadMoreIDCompleted;

        public event GetReturnUrlOnSubscriptionBySubscriptionIDCompletedEventHandler GetReturnUrlOnSubscriptionBySubscriptionIDCompleted;

        public event UpdateReturnUrlOnSubscriptionCompletedEventHandler UpdateReturnUrlOnSubscriptionCompleted;

        public event GetReturnUrlOnConsumerByConsumerIDCompletedEventHandler GetReturnUrlOnConsumerByConsumerIDCompleted;

        public event UpdateReturnUrlOnConsumerCompletedEventHandler UpdateReturnUrlOnConsumerCompleted;

        public event GetFieldRelationsByEDocumentTemplateIDCompletedEventHandler GetFieldRelationsByEDocumentTemplateIDCompleted;
        
        public event DuplicateFieldValuesCompletedEventHandler DuplicateFieldValuesCompleted;
        
        public event CreateIntegrationItemCompletedEventHandler CreateIntegrationItemCompleted;
        
        public event UpdateIntegrationItemCompletedEventHandler UpdateIntegrationItemCompleted;
        
        public event UpdateXmlAdapterCompletedEventHandler UpdateXmlAdapterCompleted;
        
        public event DeleteIntegrationItemCompletedEventHandler DeleteIntegrationItemCompleted;
        
        public event DeleteXmlAdapterCompletedEventHandler DeleteXmlAdapterCompleted;
        
        public event CreateXmlIntegrationAdapterCompletedEventHandler CreateXmlIntegrationAdapterCompleted;
        
        public event GetIntegrationItemsBySubscriptionIDAndFieldRelationNameCompletedEventHandler GetIntegrationItemsBySubscriptionIDAndFieldRelationNameCompleted;
        
        public event GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueIDCompletedEventHandler GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueIDCompleted;
        
        public event GetXmlAdaptersBySubscriptionIDAndFieldRelationNameCompletedEventHandler GetXmlAdaptersBySubscriptionIDAndFieldRelationNameCompleted;
        
        public event GetSubmitUserCompletedEventHandler GetSubmitUserCompleted;
        
        public event CreateSubmitUserCompletedEventHandler CreateSubmitUserCompleted;
        
        public event DeleteSubmituserCompletedEventHandler DeleteSubmituserCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/UpdatevlaRenInstanceStatus", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdatevlaRenInstanceStatus(string consumerUsername, string consumerPassword, System.Guid eDocumentInstanceID, bool isSubmitted, bool isSaved) {
            this.Invoke("UpdatevlaRenInstanceStatus", new object[] {
                        consumerUsername,
                        consumerPassword,
                        eDocumentInstanceID,
                        isSubmitted,
                        isSaved});
        }
        
        public System.IAsyncResult BeginUpdatevlaRenInstanceStatus(string consumerUsername, string consumerPassword, System.Guid eDocumentInstanceID, bool isSubmitted, bool isSaved, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdatevlaRenInstanceStatus", new object[] {
                        consumerUsername,
                        consumerPassword,
                        eDocumentInstanceID,
                        isSubmitted,
                        isSaved}, callback, asyncState);
        }
        
        public void EndUpdatevlaRenInstanceStatus(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void UpdatevlaRenInstanceStatusAsync(string consumerUsername, string consumerPassword, System.Guid eDocumentInstanceID, bool isSubmitted, bool isSaved) {
            this.UpdatevlaRenInstanceStatusAsync(consumerUsername, consumerPassword, eDocumentInstanceID, isSubmitted, isSaved, null);
        }
        
        public void UpdatevlaRenInstanceStatusAsync(string consumerUsername, string consumerPassword, System.Guid eDocumentInstanceID, bool isSubmitted, bool isSaved, object userState) {
            if ((this.UpdatevlaRenInstanceStatusOperationCompleted == null)) {
                this.UpdatevlaRenInstanceStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatevlaRenInstanceStatusOperationCompleted);
            }
            this.InvokeAsync("UpdatevlaRenInstanceStatus", new object[] {
                        consumerUsername,
                        consumerPassword,
                        eDocumentInstanceID,
                        isSubmitted,
                        isSaved}, this.UpdatevlaRenInstanceStatusOperationCompleted, userState);
        }
        
        private void OnUpdatevlaRenInstanceStatusOperationCompleted(object arg) {
            if ((this.UpdatevlaRenInstanceStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdatevlaRenInstanceStatusCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetSavedEDocumentInstancesByUsername", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetSavedEDocumentInstancesByUsername(string consumerUsername, string consumerPassword, string submitUserUsername) {
            object[] results = this.Invoke("GetSavedEDocumentInstancesByUsername", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserUsername});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSavedEDocumentInstancesByUsername(string consumerUsername, string consumerPassword, string submitUserUsername, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSavedEDocumentInstancesByUsername", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserUsername}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetSavedEDocumentInstancesByUsername(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetSavedEDocumentInstancesByUsernameAsync(string consumerUsername, string consumerPassword, string submitUserUsername) {
            this.GetSavedEDocumentInstancesByUsernameAsync(consumerUsername, consumerPassword, submitUserUsername, null);
        }
        
        public void GetSavedEDocumentInstancesByUsernameAsync(string consumerUsername, string consumerPassword, string submitUserUsername, object userState) {
            if ((this.GetSavedEDocumentInstancesByUsernameOperationCompleted == null)) {
                this.GetSavedEDocumentInstancesByUsernameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSavedEDocumentInstancesByUsernameOperationCompleted);
            }
            this.InvokeAsync("GetSavedEDocumentInstancesByUsername", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserUsername}, this.GetSavedEDocumentInstancesByUsernameOperationCompleted, userState);
        }
        
        private void OnGetSavedEDocumentInstancesByUsernameOperationCompleted(object arg) {
            if ((this.GetSavedEDocumentInstancesByUsernameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSavedEDocumentInstancesByUsernameCompleted(this, new GetSavedEDocumentInstancesByUsernameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetSavedEDocumentInstancesByNamespace", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetSavedEDocumentInstancesByNamespace(string consumerUsername, string consumerPassword, string submitUserNamespace) {
            object[] results = this.Invoke("GetSavedEDocumentInstancesByNamespace", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserNamespace});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSavedEDocumentInstancesByNamespace(string consumerUsername, string consumerPassword, string submitUserNamespace, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSavedEDocumentInstancesByNamespace", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserNamespace}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetSavedEDocumentInstancesByNamespace(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetSavedEDocumentInstancesByNamespaceAsync(string consumerUsername, string consumerPassword, string submitUserNamespace) {
            this.GetSavedEDocumentInstancesByNamespaceAsync(consumerUsername, consumerPassword, submitUserNamespace, null);
        }
        
        public void GetSavedEDocumentInstancesByNamespaceAsync(string consumerUsername, string consumerPassword, string submitUserNamespace, object userState) {
            if ((this.GetSavedEDocumentInstancesByNamespaceOperationCompleted == null)) {
                this.GetSavedEDocumentInstancesByNamespaceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSavedEDocumentInstancesByNamespaceOperationCompleted);
            }
            this.InvokeAsync("GetSavedEDocumentInstancesByNamespace", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserNamespace}, this.GetSavedEDocumentInstancesByNamespaceOperationCompleted, userState);
        }
        
        private void OnGetSavedEDocumentInstancesByNamespaceOperationCompleted(object arg) {
            if ((this.GetSavedEDocumentInstancesByNamespaceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSavedEDocumentInstancesByNamespaceCompleted(this, new GetSavedEDocumentInstancesByNamespaceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetSavedEDocumentInstancesByUsernameAndNamespace", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetSavedEDocumentInstancesByUsernameAndNamespace(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace) {
            object[] results = this.Invoke("GetSavedEDocumentInstancesByUsernameAndNamespace", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserUsername,
                        submitUserNamespace});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSavedEDocumentInstancesByUsernameAndNamespace(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSavedEDocumentInstancesByUsernameAndNamespace", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserUsername,
                        submitUserNamespace}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetSavedEDocumentInstancesByUsernameAndNamespace(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetSavedEDocumentInstancesByUsernameAndNamespaceAsync(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace) {
            this.GetSavedEDocumentInstancesByUsernameAndNamespaceAsync(consumerUsername, consumerPassword, submitUserUsername, submitUserNamespace, null);
        }
        
        public void GetSavedEDocumentInstancesByUsernameAndNamespaceAsync(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace, object userState) {
            if ((this.GetSavedEDocumentInstancesByUsernameAndNamespaceOperationCompleted == null)) {
                this.GetSavedEDocumentInstancesByUsernameAndNamespaceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSavedEDocumentInstancesByUsernameAndNamespaceOperationCompleted);
            }
            this.InvokeAsync("GetSavedEDocumentInstancesByUsernameAndNamespace", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserUsername,
                        submitUserNamespace}, this.GetSavedEDocumentInstancesByUsernameAndNamespaceOperationCompleted, userState);
        }
        
        private void OnGetSavedEDocumentInstancesByUsernameAndNamespaceOperationCompleted(object arg) {
            if ((this.GetSavedEDocumentInstancesByUsernameAndNamespaceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSavedEDocumentInstancesByUsernameAndNamespaceCompleted(this, new GetSavedEDocumentInstancesByUsernameAndNamespaceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetSavedEDocumentInstancesByUsernameOrNamespace", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetSavedEDocumentInstancesByUsernameOrNamespace(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace) {
            object[] results = this.Invoke("GetSavedEDocumentInstancesByUsernameOrNamespace", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserUsername,
                        submitUserNamespace});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSavedEDocumentInstancesByUsernameOrNamespace(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSavedEDocumentInstancesByUsernameOrNamespace", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserUsername,
                        submitUserNamespace}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetSavedEDocumentInstancesByUsernameOrNamespace(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetSavedEDocumentInstancesByUsernameOrNamespaceAsync(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace) {
            this.GetSavedEDocumentInstancesByUsernameOrNamespaceAsync(consumerUsername, consumerPassword, submitUserUsername, submitUserNamespace, null);
        }
        
        public void GetSavedEDocumentInstancesByUsernameOrNamespaceAsync(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace, object userState) {
            if ((this.GetSavedEDocumentInstancesByUsernameOrNamespaceOperationCompleted == null)) {
                this.GetSavedEDocumentInstancesByUsernameOrNamespaceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSavedEDocumentInstancesByUsernameOrNamespaceOperationCompleted);
            }
            this.InvokeAsync("GetSavedEDocumentInstancesByUsernameOrNamespace", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserUsername,
                        submitUserNamespace}, this.GetSavedEDocumentInstancesByUsernameOrNamespaceOperationCompleted, userState);
        }
        
        private void OnGetSavedEDocumentInstancesByUsernameOrNamespaceOperationCompleted(object arg) {
            if ((this.GetSavedEDocumentInstancesByUsernameOrNamespaceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSavedEDocumentInstancesByUsernameOrNamespaceCompleted(this, new GetSavedEDocumentInstancesByUsernameOrNamespaceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerID", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerID(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace, System.Guid consumerID) {
            object[] results = this.Invoke("GetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerID", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserUsername,
                        submitUserNamespace,
                        consumerID});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerID(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace, System.Guid consumerID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerID", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserUsername,
                        submitUserNamespace,
                        consumerID}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDAsync(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace, System.Guid consumerID) {
            this.GetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDAsync(consumerUsername, consumerPassword, submitUserUsername, submitUserNamespace, consumerID, null);
        }
        
        public void GetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDAsync(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace, System.Guid consumerID, object userState) {
            if ((this.GetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDOperationCompleted == null)) {
                this.GetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDOperationCompleted);
            }
            this.InvokeAsync("GetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerID", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserUsername,
                        submitUserNamespace,
                        consumerID}, this.GetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDOperationCompleted, userState);
        }
        
        private void OnGetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDOperationCompleted(object arg) {
            if ((this.GetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDCompleted(this, new GetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/DeleteSavedEDocumentInstance", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteSavedEDocumentInstance(string consumerUsername, string consumerPassword, System.Guid eDocumentInstanceID) {
            object[] results = this.Invoke("DeleteSavedEDocumentInstance", new object[] {
                        consumerUsername,
                        consumerPassword,
                        eDocumentInstanceID});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteSavedEDocumentInstance(string consumerUsername, string consumerPassword, System.Guid eDocumentInstanceID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteSavedEDocumentInstance", new object[] {
                        consumerUsername,
                        consumerPassword,
                        eDocumentInstanceID}, callback, asyncState);
        }
        
        public bool EndDeleteSavedEDocumentInstance(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void DeleteSavedEDocumentInstanceAsync(string consumerUsername, string consumerPassword, System.Guid eDocumentInstanceID) {
            this.DeleteSavedEDocumentInstanceAsync(consumerUsername, consumerPassword, eDocumentInstanceID, null);
        }
        
        public void DeleteSavedEDocumentInstanceAsync(string consumerUsername, string consumerPassword, System.Guid eDocumentInstanceID, object userState) {
            if ((this.DeleteSavedEDocumentInstanceOperationCompleted == null)) {
                this.DeleteSavedEDocumentInstanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteSavedEDocumentInstanceOperationCompleted);
            }
            this.InvokeAsync("DeleteSavedEDocumentInstance", new object[] {
                        consumerUsername,
                        consumerPassword,
                        eDocumentInstanceID}, this.DeleteSavedEDocumentInstanceOperationCompleted, userState);
        }
        
        private void OnDeleteSavedEDocumentInstanceOperationCompleted(object arg) {
            if ((this.DeleteSavedEDocumentInstanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteSavedEDocumentInstanceCompleted(this, new DeleteSavedEDocumentInstanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetSubmittedEDocumentInstancesByUsername", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetSubmittedEDocumentInstancesByUsername(string consumerUsername, string consumerPassword, string submitUserUsername) {
            object[] results = this.Invoke("GetSubmittedEDocumentInstancesByUsername", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserUsername});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSubmittedEDocumentInstancesByUsername(string consumerUsername, string consumerPassword, string submitUserUsername, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSubmittedEDocumentInstancesByUsername", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserUsername}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetSubmittedEDocumentInstancesByUsername(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetSubmittedEDocumentInstancesByUsernameAsync(string consumerUsername, string consumerPassword, string submitUserUsername) {
            this.GetSubmittedEDocumentInstancesByUsernameAsync(consumerUsername, consumerPassword, submitUserUsername, null);
        }
        
        public void GetSubmittedEDocumentInstancesByUsernameAsync(string consumerUsername, string consumerPassword, string submitUserUsername, object userState) {
            if ((this.GetSubmittedEDocumentInstancesByUsernameOperationCompleted == null)) {
                this.GetSubmittedEDocumentInstancesByUsernameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSubmittedEDocumentInstancesByUsernameOperationCompleted);
            }
            this.InvokeAsync("GetSubmittedEDocumentInstancesByUsername", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserUsername}, this.GetSubmittedEDocumentInstancesByUsernameOperationCompleted, userState);
        }
        
        private void OnGetSubmittedEDocumentInstancesByUsernameOperationCompleted(object arg) {
            if ((this.GetSubmittedEDocumentInstancesByUsernameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSubmittedEDocumentInstancesByUsernameCompleted(this, new GetSubmittedEDocumentInstancesByUsernameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetSubmittedEDocumentInstancesByNamespace", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetSubmittedEDocumentInstancesByNamespace(string consumerUsername, string consumerPassword, string submitUserNamespace) {
            object[] results = this.Invoke("GetSubmittedEDocumentInstancesByNamespace", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserNamespace});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSubmittedEDocumentInstancesByNamespace(string consumerUsername, string consumerPassword, string submitUserNamespace, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSubmittedEDocumentInstancesByNamespace", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserNamespace}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetSubmittedEDocumentInstancesByNamespace(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetSubmittedEDocumentInstancesByNamespaceAsync(string consumerUsername, string consumerPassword, string submitUserNamespace) {
            this.GetSubmittedEDocumentInstancesByNamespaceAsync(consumerUsername, consumerPassword, submitUserNamespace, null);
        }
        
        public void GetSubmittedEDocumentInstancesByNamespaceAsync(string consumerUsername, string consumerPassword, string submitUserNamespace, object userState) {
            if ((this.GetSubmittedEDocumentInstancesByNamespaceOperationCompleted == null)) {
                this.GetSubmittedEDocumentInstancesByNamespaceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSubmittedEDocumentInstancesByNamespaceOperationCompleted);
            }
            this.InvokeAsync("GetSubmittedEDocumentInstancesByNamespace", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserNamespace}, this.GetSubmittedEDocumentInstancesByNamespaceOperationCompleted, userState);
        }
        
        private void OnGetSubmittedEDocumentInstancesByNamespaceOperationCompleted(object arg) {
            if ((this.GetSubmittedEDocumentInstancesByNamespaceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSubmittedEDocumentInstancesByNamespaceCompleted(this, new GetSubmittedEDocumentInstancesByNamespaceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetSubmittedEDocumentInstancesByUsernameAndNamespace", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetSubmittedEDocumentInstancesByUsernameAndNamespace(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace) {
            object[] results = this.Invoke("GetSubmittedEDocumentInstancesByUsernameAndNamespace", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserUsername,
                        submitUserNamespace});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSubmittedEDocumentInstancesByUsernameAndNamespace(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSubmittedEDocumentInstancesByUsernameAndNamespace", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserUsername,
                        submitUserNamespace}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetSubmittedEDocumentInstancesByUsernameAndNamespace(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetSubmittedEDocumentInstancesByUsernameAndNamespaceAsync(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace) {
            this.GetSubmittedEDocumentInstancesByUsernameAndNamespaceAsync(consumerUsername, consumerPassword, submitUserUsername, submitUserNamespace, null);
        }
        
        public void GetSubmittedEDocumentInstancesByUsernameAndNamespaceAsync(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace, object userState) {
            if ((this.GetSubmittedEDocumentInstancesByUsernameAndNamespaceOperationCompleted == null)) {
                this.GetSubmittedEDocumentInstancesByUsernameAndNamespaceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSubmittedEDocumentInstancesByUsernameAndNamespaceOperationCompleted);
            }
            this.InvokeAsync("GetSubmittedEDocumentInstancesByUsernameAndNamespace", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserUsername,
                        submitUserNamespace}, this.GetSubmittedEDocumentInstancesByUsernameAndNamespaceOperationCompleted, userState);
        }
        
        private void OnGetSubmittedEDocumentInstancesByUsernameAndNamespaceOperationCompleted(object arg) {
            if ((this.GetSubmittedEDocumentInstancesByUsernameAndNamespaceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSubmittedEDocumentInstancesByUsernameAndNamespaceCompleted(this, new GetSubmittedEDocumentInstancesByUsernameAndNamespaceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetSubmittedEDocumentInstancesByUsernameOrNamespace", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetSubmittedEDocumentInstancesByUsernameOrNamespace(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace) {
            object[] results = this.Invoke("GetSubmittedEDocumentInstancesByUsernameOrNamespace", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserUsername,
                        submitUserNamespace});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSubmittedEDocumentInstancesByUsernameOrNamespace(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSubmittedEDocumentInstancesByUsernameOrNamespace", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserUsername,
                        submitUserNamespace}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetSubmittedEDocumentInstancesByUsernameOrNamespace(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetSubmittedEDocumentInstancesByUsernameOrNamespaceAsync(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace) {
            this.GetSubmittedEDocumentInstancesByUsernameOrNamespaceAsync(consumerUsername, consumerPassword, submitUserUsername, submitUserNamespace, null);
        }
        
        public void GetSubmittedEDocumentInstancesByUsernameOrNamespaceAsync(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace, object userState) {
            if ((this.GetSubmittedEDocumentInstancesByUsernameOrNamespaceOperationCompleted == null)) {
                this.GetSubmittedEDocumentInstancesByUsernameOrNamespaceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSubmittedEDocumentInstancesByUsernameOrNamespaceOperationCompleted);
            }
            this.InvokeAsync("GetSubmittedEDocumentInstancesByUsernameOrNamespace", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserUsername,
                        submitUserNamespace}, this.GetSubmittedEDocumentInstancesByUsernameOrNamespaceOperationCompleted, userState);
        }
        
        private void OnGetSubmittedEDocumentInstancesByUsernameOrNamespaceOperationCompleted(object arg) {
            if ((this.GetSubmittedEDocumentInstancesByUsernameOrNamespaceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSubmittedEDocumentInstancesByUsernameOrNamespaceCompleted(this, new GetSubmittedEDocumentInstancesByUsernameOrNamespaceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerID", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerID(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace, System.Guid consumerID) {
            object[] results = this.Invoke("GetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerID", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserUsername,
                        submitUserNamespace,
                        consumerID});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerID(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace, System.Guid consumerID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerID", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserUsername,
                        submitUserNamespace,
                        consumerID}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDAsync(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace, System.Guid consumerID) {
            this.GetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDAsync(consumerUsername, consumerPassword, submitUserUsername, submitUserNamespace, consumerID, null);
        }
        
        public void GetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDAsync(string consumerUsername, string consumerPassword, string submitUserUsername, string submitUserNamespace, System.Guid consumerID, object userState) {
            if ((this.GetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDOperationCompleted == null)) {
                this.GetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDOperationCompleted);
            }
            this.InvokeAsync("GetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerID", new object[] {
                        consumerUsername,
                        consumerPassword,
                        submitUserUsername,
                        submitUserNamespace,
                        consumerID}, this.GetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDOperationCompleted, userState);
        }
        
        private void OnGetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDOperationCompleted(object arg) {
            if ((this.GetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDCompleted(this, new GetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/DeleteSubmittedEDocumentInstance", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteSubmittedEDocumentInstance(string consumerUsername, string consumerPassword, System.Guid eDocumentInstanceID) {
            object[] results = this.Invoke("DeleteSubmittedEDocumentInstance", new object[] {
                        consumerUsername,
                        consumerPassword,
                        eDocumentInstanceID});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteSubmittedEDocumentInstance(string consumerUsername, string consumerPassword, System.Guid eDocumentInstanceID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteSubmittedEDocumentInstance", new object[] {
                        consumerUsername,
                        consumerPassword,
                        eDocumentInstanceID}, callback, asyncState);
        }
        
        public bool EndDeleteSubmittedEDocumentInstance(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void DeleteSubmittedEDocumentInstanceAsync(string consumerUsername, string consumerPassword, System.Guid eDocumentInstanceID) {
            this.DeleteSubmittedEDocumentInstanceAsync(consumerUsername, consumerPassword, eDocumentInstanceID, null);
        }
        
        public void DeleteSubmittedEDocumentInstanceAsync(string consumerUsername, string consumerPassword, System.Guid eDocumentInstanceID, object userState) {
            if ((this.DeleteSubmittedEDocumentInstanceOperationCompleted == null)) {
                this.DeleteSubmittedEDocumentInstanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteSubmittedEDocumentInstanceOperationCompleted);
            }
            this.InvokeAsync("DeleteSubmittedEDocumentInstance", new object[] {
                        consumerUsername,
                        consumerPassword,
                        eDocumentInstanceID}, this.DeleteSubmittedEDocumentInstanceOperationCompleted, userState);
        }
        
        private void OnDeleteSubmittedEDocumentInstanceOperationCompleted(object arg) {
            if ((this.DeleteSubmittedEDocumentInstanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteSubmittedEDocumentInstanceCompleted(this, new DeleteSubmittedEDocumentInstanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetEdocumentInstanceByReferenceNumber", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetEdocumentInstanceByReferenceNumber(string referenceNumber) {
            object[] results = this.Invoke("GetEdocumentInstanceByReferenceNumber", new object[] {
                        referenceNumber});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetEdocumentInstanceByReferenceNumber(string referenceNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEdocumentInstanceByReferenceNumber", new object[] {
                        referenceNumber}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetEdocumentInstanceByReferenceNumber(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetEdocumentInstanceByReferenceNumberAsync(string referenceNumber) {
            this.GetEdocumentInstanceByReferenceNumberAsync(referenceNumber, null);
        }
        
        public void GetEdocumentInstanceByReferenceNumberAsync(string referenceNumber, object userState) {
            if ((this.GetEdocumentInstanceByReferenceNumberOperationCompleted == null)) {
                this.GetEdocumentInstanceByReferenceNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEdocumentInstanceByReferenceNumberOperationCompleted);
            }
            this.InvokeAsync("GetEdocumentInstanceByReferenceNumber", new object[] {
                        referenceNumber}, this.GetEdocumentInstanceByReferenceNumberOperationCompleted, userState);
        }
        
        private void OnGetEdocumentInstanceByReferenceNumberOperationCompleted(object arg) {
            if ((this.GetEdocumentInstanceByReferenceNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEdocumentInstanceByReferenceNumberCompleted(this, new GetEdocumentInstanceByReferenceNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetEdocumentTemplateNameByEdocumentInstanceID", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetEdocumentTemplateNameByEdocumentInstanceID(System.Guid eDocumentInstanceID) {
            object[] results = this.Invoke("GetEdocumentTemplateNameByEdocumentInstanceID", new object[] {
                        eDocumentInstanceID});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetEdocumentTemplateNameByEdocumentInstanceID(System.Guid eDocumentInstanceID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEdocumentTemplateNameByEdocumentInstanceID", new object[] {
                        eDocumentInstanceID}, callback, asyncState);
        }
        
        public string EndGetEdocumentTemplateNameByEdocumentInstanceID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void GetEdocumentTemplateNameByEdocumentInstanceIDAsync(System.Guid eDocumentInstanceID) {
            this.GetEdocumentTemplateNameByEdocumentInstanceIDAsync(eDocumentInstanceID, null);
        }
        
        public void GetEdocumentTemplateNameByEdocumentInstanceIDAsync(System.Guid eDocumentInstanceID, object userState) {
            if ((this.GetEdocumentTemplateNameByEdocumentInstanceIDOperationCompleted == null)) {
                this.GetEdocumentTemplateNameByEdocumentInstanceIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEdocumentTemplateNameByEdocumentInstanceIDOperationCompleted);
            }
            this.InvokeAsync("GetEdocumentTemplateNameByEdocumentInstanceID", new object[] {
                        eDocumentInstanceID}, this.GetEdocumentTemplateNameByEdocumentInstanceIDOperationCompleted, userState);
        }
        
        private void OnGetEdocumentTemplateNameByEdocumentInstanceIDOperationCompleted(object arg) {
            if ((this.GetEdocumentTemplateNameByEdocumentInstanceIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEdocumentTemplateNameByEdocumentInstanceIDCompleted(this, new GetEdocumentTemplateNameByEdocumentInstanceIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetEdocumentTemplateIDByEdocumentInstanceID", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid GetEdocumentTemplateIDByEdocumentInstanceID(System.Guid eDocumentInstanceID) {
            object[] results = this.Invoke("GetEdocumentTemplateIDByEdocumentInstanceID", new object[] {
                        eDocumentInstanceID});
            return ((System.Guid)(results[0]));
        }
        
        public System.IAsyncResult BeginGetEdocumentTemplateIDByEdocumentInstanceID(System.Guid eDocumentInstanceID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEdocumentTemplateIDByEdocumentInstanceID", new object[] {
                        eDocumentInstanceID}, callback, asyncState);
        }
        
        public System.Guid EndGetEdocumentTemplateIDByEdocumentInstanceID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Guid)(results[0]));
        }
        
        public void GetEdocumentTemplateIDByEdocumentInstanceIDAsync(System.Guid eDocumentInstanceID) {
            this.GetEdocumentTemplateIDByEdocumentInstanceIDAsync(eDocumentInstanceID, null);
        }
        
        public void GetEdocumentTemplateIDByEdocumentInstanceIDAsync(System.Guid eDocumentInstanceID, object userState) {
            if ((this.GetEdocumentTemplateIDByEdocumentInstanceIDOperationCompleted == null)) {
                this.GetEdocumentTemplateIDByEdocumentInstanceIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEdocumentTemplateIDByEdocumentInstanceIDOperationCompleted);
            }
            this.InvokeAsync("GetEdocumentTemplateIDByEdocumentInstanceID", new object[] {
                        eDocumentInstanceID}, this.GetEdocumentTemplateIDByEdocumentInstanceIDOperationCompleted, userState);
        }
        
        private void OnGetEdocumentTemplateIDByEdocumentInstanceIDOperationCompleted(object arg) {
            if ((this.GetEdocumentTemplateIDByEdocumentInstanceIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEdocumentTemplateIDByEdocumentInstanceIDCompleted(this, new GetEdocumentTemplateIDByEdocumentInstanceIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetReferenceNumberByEdocumentInstanceID", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetReferenceNumberByEdocumentInstanceID(System.Guid eDocumentInstanceID) {
            object[] results = this.Invoke("GetReferenceNumberByEdocumentInstanceID", new object[] {
                        eDocumentInstanceID});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetReferenceNumberByEdocumentInstanceID(System.Guid eDocumentInstanceID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetReferenceNumberByEdocumentInstanceID", new object[] {
                        eDocumentInstanceID}, callback, asyncState);
        }
        
        public string EndGetReferenceNumberByEdocumentInstanceID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void GetReferenceNumberByEdocumentInstanceIDAsync(System.Guid eDocumentInstanceID) {
            this.GetReferenceNumberByEdocumentInstanceIDAsync(eDocumentInstanceID, null);
        }
        
        public void GetReferenceNumberByEdocumentInstanceIDAsync(System.Guid eDocumentInstanceID, object userState) {
            if ((this.GetReferenceNumberByEdocumentInstanceIDOperationCompleted == null)) {
                this.GetReferenceNumberByEdocumentInstanceIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReferenceNumberByEdocumentInstanceIDOperationCompleted);
            }
            this.InvokeAsync("GetReferenceNumberByEdocumentInstanceID", new object[] {
                        eDocumentInstanceID}, this.GetReferenceNumberByEdocumentInstanceIDOperationCompleted, userState);
        }
        
        private void OnGetReferenceNumberByEdocumentInstanceIDOperationCompleted(object arg) {
            if ((this.GetReferenceNumberByEdocumentInstanceIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReferenceNumberByEdocumentInstanceIDCompleted(this, new GetReferenceNumberByEdocumentInstanceIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetPublishedEDocumentTemplates", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetPublishedEDocumentTemplates(string consumerUsername, string consumerPassword) {
            object[] results = this.Invoke("GetPublishedEDocumentTemplates", new object[] {
                        consumerUsername,
                        consumerPassword});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetPublishedEDocumentTemplates(string consumerUsername, string consumerPassword, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPublishedEDocumentTemplates", new object[] {
                        consumerUsername,
                        consumerPassword}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetPublishedEDocumentTemplates(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetPublishedEDocumentTemplatesAsync(string consumerUsername, string consumerPassword) {
            this.GetPublishedEDocumentTemplatesAsync(consumerUsername, consumerPassword, null);
        }
        
        public void GetPublishedEDocumentTemplatesAsync(string consumerUsername, string consumerPassword, object userState) {
            if ((this.GetPublishedEDocumentTemplatesOperationCompleted == null)) {
                this.GetPublishedEDocumentTemplatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPublishedEDocumentTemplatesOperationCompleted);
            }
            this.InvokeAsync("GetPublishedEDocumentTemplates", new object[] {
                        consumerUsername,
                        consumerPassword}, this.GetPublishedEDocumentTemplatesOperationCompleted, userState);
        }
        
        private void OnGetPublishedEDocumentTemplatesOperationCompleted(object arg) {
            if ((this.GetPublishedEDocumentTemplatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPublishedEDocumentTemplatesCompleted(this, new GetPublishedEDocumentTemplatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryID", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryID(string consumerUsername, string consumerPassword, System.Guid eDocumentTemplateCategoryID) {
            object[] results = this.Invoke("GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryID", new object[] {
                        consumerUsername,
                        consumerPassword,
                        eDocumentTemplateCategoryID});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryID(string consumerUsername, string consumerPassword, System.Guid eDocumentTemplateCategoryID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryID", new object[] {
                        consumerUsername,
                        consumerPassword,
                        eDocumentTemplateCategoryID}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryIDAsync(string consumerUsername, string consumerPassword, System.Guid eDocumentTemplateCategoryID) {
            this.GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryIDAsync(consumerUsername, consumerPassword, eDocumentTemplateCategoryID, null);
        }
        
        public void GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryIDAsync(string consumerUsername, string consumerPassword, System.Guid eDocumentTemplateCategoryID, object userState) {
            if ((this.GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryIDOperationCompleted == null)) {
                this.GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryIDOperationCompleted);
            }
            this.InvokeAsync("GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryID", new object[] {
                        consumerUsername,
                        consumerPassword,
                        eDocumentTemplateCategoryID}, this.GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryIDOperationCompleted, userState);
        }
        
        private void OnGetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryIDOperationCompleted(object arg) {
            if ((this.GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryIDCompleted(this, new GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCode", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCode(string consumerUsername, string consumerPassword, string eDocumentTemplateCategoryCode) {
            object[] results = this.Invoke("GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCode", new object[] {
                        consumerUsername,
                        consumerPassword,
                        eDocumentTemplateCategoryCode});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCode(string consumerUsername, string consumerPassword, string eDocumentTemplateCategoryCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCode", new object[] {
                        consumerUsername,
                        consumerPassword,
                        eDocumentTemplateCategoryCode}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCodeAsync(string consumerUsername, string consumerPassword, string eDocumentTemplateCategoryCode) {
            this.GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCodeAsync(consumerUsername, consumerPassword, eDocumentTemplateCategoryCode, null);
        }
        
        public void GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCodeAsync(string consumerUsername, string consumerPassword, string eDocumentTemplateCategoryCode, object userState) {
            if ((this.GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCodeOperationCompleted == null)) {
                this.GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCodeOperationCompleted);
            }
            this.InvokeAsync("GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCode", new object[] {
                        consumerUsername,
                        consumerPassword,
                        eDocumentTemplateCategoryCode}, this.GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCodeOperationCompleted, userState);
        }
        
        private void OnGetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCodeOperationCompleted(object arg) {
            if ((this.GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCodeCompleted(this, new GetPublishedEDocumentTemplatesInEDocumentTemplateCategoryByEDocumentTemplateCategoryCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetSubscription", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetSubscription(System.Guid subscriptionId) {
            object[] results = this.Invoke("GetSubscription", new object[] {
                        subscriptionId});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSubscription(System.Guid subscriptionId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSubscription", new object[] {
                        subscriptionId}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetSubscription(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetSubscriptionAsync(System.Guid subscriptionId) {
            this.GetSubscriptionAsync(subscriptionId, null);
        }
        
        public void GetSubscriptionAsync(System.Guid subscriptionId, object userState) {
            if ((this.GetSubscriptionOperationCompleted == null)) {
                this.GetSubscriptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSubscriptionOperationCompleted);
            }
            this.InvokeAsync("GetSubscription", new object[] {
                        subscriptionId}, this.GetSubscriptionOperationCompleted, userState);
        }
        
        private void OnGetSubscriptionOperationCompleted(object arg) {
            if ((this.GetSubscriptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSubscriptionCompleted(this, new GetSubscriptionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/UpdateSubscription", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateSubscription(string username, string password, eDocumentDataSet dataset) {
            this.Invoke("UpdateSubscription", new object[] {
                        username,
                        password,
                        dataset});
        }
        
        public System.IAsyncResult BeginUpdateSubscription(string username, string password, eDocumentDataSet dataset, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateSubscription", new object[] {
                        username,
                        password,
                        dataset}, callback, asyncState);
        }
        
        public void EndUpdateSubscription(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void UpdateSubscriptionAsync(string username, string password, eDocumentDataSet dataset) {
            this.UpdateSubscriptionAsync(username, password, dataset, null);
        }
        
        public void UpdateSubscriptionAsync(string username, string password, eDocumentDataSet dataset, object userState) {
            if ((this.UpdateSubscriptionOperationCompleted == null)) {
                this.UpdateSubscriptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateSubscriptionOperationCompleted);
            }
            this.InvokeAsync("UpdateSubscription", new object[] {
                        username,
                        password,
                        dataset}, this.UpdateSubscriptionOperationCompleted, userState);
        }
        
        private void OnUpdateSubscriptionOperationCompleted(object arg) {
            if ((this.UpdateSubscriptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateSubscriptionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetSubscribedEDocumentTemplates", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetSubscribedEDocumentTemplates(string consumerUsername, string consumerPassword, bool includeChildConsumers) {
            object[] results = this.Invoke("GetSubscribedEDocumentTemplates", new object[] {
                        consumerUsername,
                        consumerPassword,
                        includeChildConsumers});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSubscribedEDocumentTemplates(string consumerUsername, string consumerPassword, bool includeChildConsumers, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSubscribedEDocumentTemplates", new object[] {
                        consumerUsername,
                        consumerPassword,
                        includeChildConsumers}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetSubscribedEDocumentTemplates(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetSubscribedEDocumentTemplatesAsync(string consumerUsername, string consumerPassword, bool includeChildConsumers) {
            this.GetSubscribedEDocumentTemplatesAsync(consumerUsername, consumerPassword, includeChildConsumers, null);
        }
        
        public void GetSubscribedEDocumentTemplatesAsync(string consumerUsername, string consumerPassword, bool includeChildConsumers, object userState) {
            if ((this.GetSubscribedEDocumentTemplatesOperationCompleted == null)) {
                this.GetSubscribedEDocumentTemplatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSubscribedEDocumentTemplatesOperationCompleted);
            }
            this.InvokeAsync("GetSubscribedEDocumentTemplates", new object[] {
                        consumerUsername,
                        consumerPassword,
                        includeChildConsumers}, this.GetSubscribedEDocumentTemplatesOperationCompleted, userState);
        }
        
        private void OnGetSubscribedEDocumentTemplatesOperationCompleted(object arg) {
            if ((this.GetSubscribedEDocumentTemplatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSubscribedEDocumentTemplatesCompleted(this, new GetSubscribedEDocumentTemplatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetSubscribedEDocumentTemplatesByConsumerID", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetSubscribedEDocumentTemplatesByConsumerID(System.Guid consumerID, bool includeChildConsumers) {
            object[] results = this.Invoke("GetSubscribedEDocumentTemplatesByConsumerID", new object[] {
                        consumerID,
                        includeChildConsumers});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSubscribedEDocumentTemplatesByConsumerID(System.Guid consumerID, bool includeChildConsumers, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSubscribedEDocumentTemplatesByConsumerID", new object[] {
                        consumerID,
                        includeChildConsumers}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetSubscribedEDocumentTemplatesByConsumerID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetSubscribedEDocumentTemplatesByConsumerIDAsync(System.Guid consumerID, bool includeChildConsumers) {
            this.GetSubscribedEDocumentTemplatesByConsumerIDAsync(consumerID, includeChildConsumers, null);
        }
        
        public void GetSubscribedEDocumentTemplatesByConsumerIDAsync(System.Guid consumerID, bool includeChildConsumers, object userState) {
            if ((this.GetSubscribedEDocumentTemplatesByConsumerIDOperationCompleted == null)) {
                this.GetSubscribedEDocumentTemplatesByConsumerIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSubscribedEDocumentTemplatesByConsumerIDOperationCompleted);
            }
            this.InvokeAsync("GetSubscribedEDocumentTemplatesByConsumerID", new object[] {
                        consumerID,
                        includeChildConsumers}, this.GetSubscribedEDocumentTemplatesByConsumerIDOperationCompleted, userState);
        }
        
        private void OnGetSubscribedEDocumentTemplatesByConsumerIDOperationCompleted(object arg) {
            if ((this.GetSubscribedEDocumentTemplatesByConsumerIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSubscribedEDocumentTemplatesByConsumerIDCompleted(this, new GetSubscribedEDocumentTemplatesByConsumerIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryID", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryID(System.Guid consumerID, System.Guid eDocumentTemplateCategoryID, bool includeChildConsumers) {
            object[] results = this.Invoke("GetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryID", new object[] {
                        consumerID,
                        eDocumentTemplateCategoryID,
                        includeChildConsumers});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryID(System.Guid consumerID, System.Guid eDocumentTemplateCategoryID, bool includeChildConsumers, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryID", new object[] {
                        consumerID,
                        eDocumentTemplateCategoryID,
                        includeChildConsumers}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryIDAsync(System.Guid consumerID, System.Guid eDocumentTemplateCategoryID, bool includeChildConsumers) {
            this.GetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryIDAsync(consumerID, eDocumentTemplateCategoryID, includeChildConsumers, null);
        }
        
        public void GetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryIDAsync(System.Guid consumerID, System.Guid eDocumentTemplateCategoryID, bool includeChildConsumers, object userState) {
            if ((this.GetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryIDOperationCompleted == null)) {
                this.GetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryIDOperationCompleted);
            }
            this.InvokeAsync("GetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryID", new object[] {
                        consumerID,
                        eDocumentTemplateCategoryID,
                        includeChildConsumers}, this.GetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryIDOperationCompleted, userState);
        }
        
        private void OnGetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryIDOperationCompleted(object arg) {
            if ((this.GetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryIDCompleted(this, new GetSubscribedEDocumentTemplatesInEDocumentTemplateCategoryByConsumerIDEDocumentTemplateCategoryIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetEDocumentTemplateCategoryByEDocumentTemplateCategory", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetEDocumentTemplateCategoryByEDocumentTemplateCategory(System.Guid categoryID) {
            object[] results = this.Invoke("GetEDocumentTemplateCategoryByEDocumentTemplateCategory", new object[] {
                        categoryID});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetEDocumentTemplateCategoryByEDocumentTemplateCategory(System.Guid categoryID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEDocumentTemplateCategoryByEDocumentTemplateCategory", new object[] {
                        categoryID}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetEDocumentTemplateCategoryByEDocumentTemplateCategory(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetEDocumentTemplateCategoryByEDocumentTemplateCategoryAsync(System.Guid categoryID) {
            this.GetEDocumentTemplateCategoryByEDocumentTemplateCategoryAsync(categoryID, null);
        }
        
        public void GetEDocumentTemplateCategoryByEDocumentTemplateCategoryAsync(System.Guid categoryID, object userState) {
            if ((this.GetEDocumentTemplateCategoryByEDocumentTemplateCategoryOperationCompleted == null)) {
                this.GetEDocumentTemplateCategoryByEDocumentTemplateCategoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEDocumentTemplateCategoryByEDocumentTemplateCategoryOperationCompleted);
            }
            this.InvokeAsync("GetEDocumentTemplateCategoryByEDocumentTemplateCategory", new object[] {
                        categoryID}, this.GetEDocumentTemplateCategoryByEDocumentTemplateCategoryOperationCompleted, userState);
        }
        
        private void OnGetEDocumentTemplateCategoryByEDocumentTemplateCategoryOperationCompleted(object arg) {
            if ((this.GetEDocumentTemplateCategoryByEDocumentTemplateCategoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEDocumentTemplateCategoryByEDocumentTemplateCategoryCompleted(this, new GetEDocumentTemplateCategoryByEDocumentTemplateCategoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetEDocumentTemplateCategories", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetEDocumentTemplateCategories(string consumerUsername, string consumerPassword, bool excludeEmptyCategories, bool includeChildConsumers) {
            object[] results = this.Invoke("GetEDocumentTemplateCategories", new object[] {
                        consumerUsername,
                        consumerPassword,
                        excludeEmptyCategories,
                        includeChildConsumers});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetEDocumentTemplateCategories(string consumerUsername, string consumerPassword, bool excludeEmptyCategories, bool includeChildConsumers, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEDocumentTemplateCategories", new object[] {
                        consumerUsername,
                        consumerPassword,
                        excludeEmptyCategories,
                        includeChildConsumers}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetEDocumentTemplateCategories(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetEDocumentTemplateCategoriesAsync(string consumerUsername, string consumerPassword, bool excludeEmptyCategories, bool includeChildConsumers) {
            this.GetEDocumentTemplateCategoriesAsync(consumerUsername, consumerPassword, excludeEmptyCategories, includeChildConsumers, null);
        }
        
        public void GetEDocumentTemplateCategoriesAsync(string consumerUsername, string consumerPassword, bool excludeEmptyCategories, bool includeChildConsumers, object userState) {
            if ((this.GetEDocumentTemplateCategoriesOperationCompleted == null)) {
                this.GetEDocumentTemplateCategoriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEDocumentTemplateCategoriesOperationCompleted);
            }
            this.InvokeAsync("GetEDocumentTemplateCategories", new object[] {
                        consumerUsername,
                        consumerPassword,
                        excludeEmptyCategories,
                        includeChildConsumers}, this.GetEDocumentTemplateCategoriesOperationCompleted, userState);
        }
        
        private void OnGetEDocumentTemplateCategoriesOperationCompleted(object arg) {
            if ((this.GetEDocumentTemplateCategoriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEDocumentTemplateCategoriesCompleted(this, new GetEDocumentTemplateCategoriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetEDocumentTemplateCategoriesAndTemplates", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetEDocumentTemplateCategoriesAndTemplates(System.Guid consumerID, bool includeChildConsumers) {
            object[] results = this.Invoke("GetEDocumentTemplateCategoriesAndTemplates", new object[] {
                        consumerID,
                        includeChildConsumers});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetEDocumentTemplateCategoriesAndTemplates(System.Guid consumerID, bool includeChildConsumers, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEDocumentTemplateCategoriesAndTemplates", new object[] {
                        consumerID,
                        includeChildConsumers}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetEDocumentTemplateCategoriesAndTemplates(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetEDocumentTemplateCategoriesAndTemplatesAsync(System.Guid consumerID, bool includeChildConsumers) {
            this.GetEDocumentTemplateCategoriesAndTemplatesAsync(consumerID, includeChildConsumers, null);
        }
        
        public void GetEDocumentTemplateCategoriesAndTemplatesAsync(System.Guid consumerID, bool includeChildConsumers, object userState) {
            if ((this.GetEDocumentTemplateCategoriesAndTemplatesOperationCompleted == null)) {
                this.GetEDocumentTemplateCategoriesAndTemplatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEDocumentTemplateCategoriesAndTemplatesOperationCompleted);
            }
            this.InvokeAsync("GetEDocumentTemplateCategoriesAndTemplates", new object[] {
                        consumerID,
                        includeChildConsumers}, this.GetEDocumentTemplateCategoriesAndTemplatesOperationCompleted, userState);
        }
        
        private void OnGetEDocumentTemplateCategoriesAndTemplatesOperationCompleted(object arg) {
            if ((this.GetEDocumentTemplateCategoriesAndTemplatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEDocumentTemplateCategoriesAndTemplatesCompleted(this, new GetEDocumentTemplateCategoriesAndTemplatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetEDocumentTemplateCategoriesByConsumerID", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetEDocumentTemplateCategoriesByConsumerID(System.Guid consumerID, bool includeChildConsumers) {
            object[] results = this.Invoke("GetEDocumentTemplateCategoriesByConsumerID", new object[] {
                        consumerID,
                        includeChildConsumers});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetEDocumentTemplateCategoriesByConsumerID(System.Guid consumerID, bool includeChildConsumers, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEDocumentTemplateCategoriesByConsumerID", new object[] {
                        consumerID,
                        includeChildConsumers}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetEDocumentTemplateCategoriesByConsumerID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetEDocumentTemplateCategoriesByConsumerIDAsync(System.Guid consumerID, bool includeChildConsumers) {
            this.GetEDocumentTemplateCategoriesByConsumerIDAsync(consumerID, includeChildConsumers, null);
        }
        
        public void GetEDocumentTemplateCategoriesByConsumerIDAsync(System.Guid consumerID, bool includeChildConsumers, object userState) {
            if ((this.GetEDocumentTemplateCategoriesByConsumerIDOperationCompleted == null)) {
                this.GetEDocumentTemplateCategoriesByConsumerIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEDocumentTemplateCategoriesByConsumerIDOperationCompleted);
            }
            this.InvokeAsync("GetEDocumentTemplateCategoriesByConsumerID", new object[] {
                        consumerID,
                        includeChildConsumers}, this.GetEDocumentTemplateCategoriesByConsumerIDOperationCompleted, userState);
        }
        
        private void OnGetEDocumentTemplateCategoriesByConsumerIDOperationCompleted(object arg) {
            if ((this.GetEDocumentTemplateCategoriesByConsumerIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEDocumentTemplateCategoriesByConsumerIDCompleted(this, new GetEDocumentTemplateCategoriesByConsumerIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetEDocumentTemplateListItems", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetEDocumentTemplateListItems(System.Guid consumerID) {
            object[] results = this.Invoke("GetEDocumentTemplateListItems", new object[] {
                        consumerID});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetEDocumentTemplateListItems(System.Guid consumerID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEDocumentTemplateListItems", new object[] {
                        consumerID}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetEDocumentTemplateListItems(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetEDocumentTemplateListItemsAsync(System.Guid consumerID) {
            this.GetEDocumentTemplateListItemsAsync(consumerID, null);
        }
        
        public void GetEDocumentTemplateListItemsAsync(System.Guid consumerID, object userState) {
            if ((this.GetEDocumentTemplateListItemsOperationCompleted == null)) {
                this.GetEDocumentTemplateListItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEDocumentTemplateListItemsOperationCompleted);
            }
            this.InvokeAsync("GetEDocumentTemplateListItems", new object[] {
                        consumerID}, this.GetEDocumentTemplateListItemsOperationCompleted, userState);
        }
        
        private void OnGetEDocumentTemplateListItemsOperationCompleted(object arg) {
            if ((this.GetEDocumentTemplateListItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEDocumentTemplateListItemsCompleted(this, new GetEDocumentTemplateListItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/UpdateKommuneSkjema", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateKommuneSkjema(KommuneSkjema skjema) {
            this.Invoke("UpdateKommuneSkjema", new object[] {
                        skjema});
        }
        
        public System.IAsyncResult BeginUpdateKommuneSkjema(KommuneSkjema skjema, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateKommuneSkjema", new object[] {
                        skjema}, callback, asyncState);
        }
        
        public void EndUpdateKommuneSkjema(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void UpdateKommuneSkjemaAsync(KommuneSkjema skjema) {
            this.UpdateKommuneSkjemaAsync(skjema, null);
        }
        
        public void UpdateKommuneSkjemaAsync(KommuneSkjema skjema, object userState) {
            if ((this.UpdateKommuneSkjemaOperationCompleted == null)) {
                this.UpdateKommuneSkjemaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateKommuneSkjemaOperationCompleted);
            }
            this.InvokeAsync("UpdateKommuneSkjema", new object[] {
                        skjema}, this.UpdateKommuneSkjemaOperationCompleted, userState);
        }
        
        private void OnUpdateKommuneSkjemaOperationCompleted(object arg) {
            if ((this.UpdateKommuneSkjemaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateKommuneSkjemaCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetKommuneSkjemaByConsumerIDAndCategoryID", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetKommuneSkjemaByConsumerIDAndCategoryID(System.Guid consumerID, System.Guid categoryID) {
            object[] results = this.Invoke("GetKommuneSkjemaByConsumerIDAndCategoryID", new object[] {
                        consumerID,
                        categoryID});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetKommuneSkjemaByConsumerIDAndCategoryID(System.Guid consumerID, System.Guid categoryID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetKommuneSkjemaByConsumerIDAndCategoryID", new object[] {
                        consumerID,
                        categoryID}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetKommuneSkjemaByConsumerIDAndCategoryID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetKommuneSkjemaByConsumerIDAndCategoryIDAsync(System.Guid consumerID, System.Guid categoryID) {
            this.GetKommuneSkjemaByConsumerIDAndCategoryIDAsync(consumerID, categoryID, null);
        }
        
        public void GetKommuneSkjemaByConsumerIDAndCategoryIDAsync(System.Guid consumerID, System.Guid categoryID, object userState) {
            if ((this.GetKommuneSkjemaByConsumerIDAndCategoryIDOperationCompleted == null)) {
                this.GetKommuneSkjemaByConsumerIDAndCategoryIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetKommuneSkjemaByConsumerIDAndCategoryIDOperationCompleted);
            }
            this.InvokeAsync("GetKommuneSkjemaByConsumerIDAndCategoryID", new object[] {
                        consumerID,
                        categoryID}, this.GetKommuneSkjemaByConsumerIDAndCategoryIDOperationCompleted, userState);
        }
        
        private void OnGetKommuneSkjemaByConsumerIDAndCategoryIDOperationCompleted(object arg) {
            if ((this.GetKommuneSkjemaByConsumerIDAndCategoryIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetKommuneSkjemaByConsumerIDAndCategoryIDCompleted(this, new GetKommuneSkjemaByConsumerIDAndCategoryIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/DeleteKommuneSkjema", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteKommuneSkjema(System.Guid kommuneSkjemaID) {
            this.Invoke("DeleteKommuneSkjema", new object[] {
                        kommuneSkjemaID});
        }
        
        public System.IAsyncResult BeginDeleteKommuneSkjema(System.Guid kommuneSkjemaID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteKommuneSkjema", new object[] {
                        kommuneSkjemaID}, callback, asyncState);
        }
        
        public void EndDeleteKommuneSkjema(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void DeleteKommuneSkjemaAsync(System.Guid kommuneSkjemaID) {
            this.DeleteKommuneSkjemaAsync(kommuneSkjemaID, null);
        }
        
        public void DeleteKommuneSkjemaAsync(System.Guid kommuneSkjemaID, object userState) {
            if ((this.DeleteKommuneSkjemaOperationCompleted == null)) {
                this.DeleteKommuneSkjemaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteKommuneSkjemaOperationCompleted);
            }
            this.InvokeAsync("DeleteKommuneSkjema", new object[] {
                        kommuneSkjemaID}, this.DeleteKommuneSkjemaOperationCompleted, userState);
        }
        
        private void OnDeleteKommuneSkjemaOperationCompleted(object arg) {
            if ((this.DeleteKommuneSkjemaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteKommuneSkjemaCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetEDocumentByEDocumentTemplateID", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetEDocumentByEDocumentTemplateID(string username, string password, System.Guid eDocumentTemplateID) {
            object[] results = this.Invoke("GetEDocumentByEDocumentTemplateID", new object[] {
                        username,
                        password,
                        eDocumentTemplateID});
            return ((byte[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetEDocumentByEDocumentTemplateID(string username, string password, System.Guid eDocumentTemplateID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEDocumentByEDocumentTemplateID", new object[] {
                        username,
                        password,
                        eDocumentTemplateID}, callback, asyncState);
        }
        
        public byte[] EndGetEDocumentByEDocumentTemplateID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        public void GetEDocumentByEDocumentTemplateIDAsync(string username, string password, System.Guid eDocumentTemplateID) {
            this.GetEDocumentByEDocumentTemplateIDAsync(username, password, eDocumentTemplateID, null);
        }
        
        public void GetEDocumentByEDocumentTemplateIDAsync(string username, string password, System.Guid eDocumentTemplateID, object userState) {
            if ((this.GetEDocumentByEDocumentTemplateIDOperationCompleted == null)) {
                this.GetEDocumentByEDocumentTemplateIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEDocumentByEDocumentTemplateIDOperationCompleted);
            }
            this.InvokeAsync("GetEDocumentByEDocumentTemplateID", new object[] {
                        username,
                        password,
                        eDocumentTemplateID}, this.GetEDocumentByEDocumentTemplateIDOperationCompleted, userState);
        }
        
        private void OnGetEDocumentByEDocumentTemplateIDOperationCompleted(object arg) {
            if ((this.GetEDocumentByEDocumentTemplateIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEDocumentByEDocumentTemplateIDCompleted(this, new GetEDocumentByEDocumentTemplateIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetProcessByConsumerID", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetProcessByConsumerID(System.Guid consumerID) {
            object[] results = this.Invoke("GetProcessByConsumerID", new object[] {
                        consumerID});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetProcessByConsumerID(System.Guid consumerID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProcessByConsumerID", new object[] {
                        consumerID}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetProcessByConsumerID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetProcessByConsumerIDAsync(System.Guid consumerID) {
            this.GetProcessByConsumerIDAsync(consumerID, null);
        }
        
        public void GetProcessByConsumerIDAsync(System.Guid consumerID, object userState) {
            if ((this.GetProcessByConsumerIDOperationCompleted == null)) {
                this.GetProcessByConsumerIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProcessByConsumerIDOperationCompleted);
            }
            this.InvokeAsync("GetProcessByConsumerID", new object[] {
                        consumerID}, this.GetProcessByConsumerIDOperationCompleted, userState);
        }
        
        private void OnGetProcessByConsumerIDOperationCompleted(object arg) {
            if ((this.GetProcessByConsumerIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProcessByConsumerIDCompleted(this, new GetProcessByConsumerIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryID", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryID(System.Guid consumerID, System.Guid eDocumentTemplateCategoryID) {
            object[] results = this.Invoke("GetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryID", new object[] {
                        consumerID,
                        eDocumentTemplateCategoryID});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryID(System.Guid consumerID, System.Guid eDocumentTemplateCategoryID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryID", new object[] {
                        consumerID,
                        eDocumentTemplateCategoryID}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryIDAsync(System.Guid consumerID, System.Guid eDocumentTemplateCategoryID) {
            this.GetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryIDAsync(consumerID, eDocumentTemplateCategoryID, null);
        }
        
        public void GetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryIDAsync(System.Guid consumerID, System.Guid eDocumentTemplateCategoryID, object userState) {
            if ((this.GetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryIDOperationCompleted == null)) {
                this.GetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryIDOperationCompleted);
            }
            this.InvokeAsync("GetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryID", new object[] {
                        consumerID,
                        eDocumentTemplateCategoryID}, this.GetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryIDOperationCompleted, userState);
        }
        
        private void OnGetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryIDOperationCompleted(object arg) {
            if ((this.GetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryIDCompleted(this, new GetConsumerOnEDocumentTemplateCategoryByConsumerIDAndEDocumentTemplateCategoryIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/UpdateConsumerOnEDocumentTemplateCategory", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateConsumerOnEDocumentTemplateCategory(System.Guid consumerID, System.Guid eDocumentTemplateCategoryID, string caption, string comment, string imageUrl) {
            this.Invoke("UpdateConsumerOnEDocumentTemplateCategory", new object[] {
                        consumerID,
                        eDocumentTemplateCategoryID,
                        caption,
                        comment,
                        imageUrl});
        }
        
        public System.IAsyncResult BeginUpdateConsumerOnEDocumentTemplateCategory(System.Guid consumerID, System.Guid eDocumentTemplateCategoryID, string caption, string comment, string imageUrl, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateConsumerOnEDocumentTemplateCategory", new object[] {
                        consumerID,
                        eDocumentTemplateCategoryID,
                        caption,
                        comment,
                        imageUrl}, callback, asyncState);
        }
        
        public void EndUpdateConsumerOnEDocumentTemplateCategory(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void UpdateConsumerOnEDocumentTemplateCategoryAsync(System.Guid consumerID, System.Guid eDocumentTemplateCategoryID, string caption, string comment, string imageUrl) {
            this.UpdateConsumerOnEDocumentTemplateCategoryAsync(consumerID, eDocumentTemplateCategoryID, caption, comment, imageUrl, null);
        }
        
        public void UpdateConsumerOnEDocumentTemplateCategoryAsync(System.Guid consumerID, System.Guid eDocumentTemplateCategoryID, string caption, string comment, string imageUrl, object userState) {
            if ((this.UpdateConsumerOnEDocumentTemplateCategoryOperationCompleted == null)) {
                this.UpdateConsumerOnEDocumentTemplateCategoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateConsumerOnEDocumentTemplateCategoryOperationCompleted);
            }
            this.InvokeAsync("UpdateConsumerOnEDocumentTemplateCategory", new object[] {
                        consumerID,
                        eDocumentTemplateCategoryID,
                        caption,
                        comment,
                        imageUrl}, this.UpdateConsumerOnEDocumentTemplateCategoryOperationCompleted, userState);
        }
        
        private void OnUpdateConsumerOnEDocumentTemplateCategoryOperationCompleted(object arg) {
            if ((this.UpdateConsumerOnEDocumentTemplateCategoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateConsumerOnEDocumentTemplateCategoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/DeleteConsumerOnEDocumentTemplateCategory", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteConsumerOnEDocumentTemplateCategory(System.Guid consumerID, System.Guid eDocumentTemplateCategoryID) {
            this.Invoke("DeleteConsumerOnEDocumentTemplateCategory", new object[] {
                        consumerID,
                        eDocumentTemplateCategoryID});
        }
        
        public System.IAsyncResult BeginDeleteConsumerOnEDocumentTemplateCategory(System.Guid consumerID, System.Guid eDocumentTemplateCategoryID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteConsumerOnEDocumentTemplateCategory", new object[] {
                        consumerID,
                        eDocumentTemplateCategoryID}, callback, asyncState);
        }
        
        public void EndDeleteConsumerOnEDocumentTemplateCategory(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void DeleteConsumerOnEDocumentTemplateCategoryAsync(System.Guid consumerID, System.Guid eDocumentTemplateCategoryID) {
            this.DeleteConsumerOnEDocumentTemplateCategoryAsync(consumerID, eDocumentTemplateCategoryID, null);
        }
        
        public void DeleteConsumerOnEDocumentTemplateCategoryAsync(System.Guid consumerID, System.Guid eDocumentTemplateCategoryID, object userState) {
            if ((this.DeleteConsumerOnEDocumentTemplateCategoryOperationCompleted == null)) {
                this.DeleteConsumerOnEDocumentTemplateCategoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteConsumerOnEDocumentTemplateCategoryOperationCompleted);
            }
            this.InvokeAsync("DeleteConsumerOnEDocumentTemplateCategory", new object[] {
                        consumerID,
                        eDocumentTemplateCategoryID}, this.DeleteConsumerOnEDocumentTemplateCategoryOperationCompleted, userState);
        }
        
        private void OnDeleteConsumerOnEDocumentTemplateCategoryOperationCompleted(object arg) {
            if ((this.DeleteConsumerOnEDocumentTemplateCategoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteConsumerOnEDocumentTemplateCategoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetReadMoreOnSubscriptionListItemBySubscriptionID", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetReadMoreOnSubscriptionListItemBySubscriptionID(System.Guid subscriptionID) {
            object[] results = this.Invoke("GetReadMoreOnSubscriptionListItemBySubscriptionID", new object[] {
                        subscriptionID});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetReadMoreOnSubscriptionListItemBySubscriptionID(System.Guid subscriptionID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetReadMoreOnSubscriptionListItemBySubscriptionID", new object[] {
                        subscriptionID}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetReadMoreOnSubscriptionListItemBySubscriptionID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetReadMoreOnSubscriptionListItemBySubscriptionIDAsync(System.Guid subscriptionID) {
            this.GetReadMoreOnSubscriptionListItemBySubscriptionIDAsync(subscriptionID, null);
        }
        
        public void GetReadMoreOnSubscriptionListItemBySubscriptionIDAsync(System.Guid subscriptionID, object userState) {
            if ((this.GetReadMoreOnSubscriptionListItemBySubscriptionIDOperationCompleted == null)) {
                this.GetReadMoreOnSubscriptionListItemBySubscriptionIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReadMoreOnSubscriptionListItemBySubscriptionIDOperationCompleted);
            }
            this.InvokeAsync("GetReadMoreOnSubscriptionListItemBySubscriptionID", new object[] {
                        subscriptionID}, this.GetReadMoreOnSubscriptionListItemBySubscriptionIDOperationCompleted, userState);
        }
        
        private void OnGetReadMoreOnSubscriptionListItemBySubscriptionIDOperationCompleted(object arg) {
            if ((this.GetReadMoreOnSubscriptionListItemBySubscriptionIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReadMoreOnSubscriptionListItemBySubscriptionIDCompleted(this, new GetReadMoreOnSubscriptionListItemBySubscriptionIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/AddReadMoreLinkBySubscriptionID", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddReadMoreLinkBySubscriptionID(System.Guid subscriptionID, System.Guid createdByConsumerID, string caption, string url, int sequence) {
            this.Invoke("AddReadMoreLinkBySubscriptionID", new object[] {
                        subscriptionID,
                        createdByConsumerID,
                        caption,
                        url,
                        sequence});
        }
        
        public System.IAsyncResult BeginAddReadMoreLinkBySubscriptionID(System.Guid subscriptionID, System.Guid createdByConsumerID, string caption, string url, int sequence, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddReadMoreLinkBySubscriptionID", new object[] {
                        subscriptionID,
                        createdByConsumerID,
                        caption,
                        url,
                        sequence}, callback, asyncState);
        }
        
        public void EndAddReadMoreLinkBySubscriptionID(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void AddReadMoreLinkBySubscriptionIDAsync(System.Guid subscriptionID, System.Guid createdByConsumerID, string caption, string url, int sequence) {
            this.AddReadMoreLinkBySubscriptionIDAsync(subscriptionID, createdByConsumerID, caption, url, sequence, null);
        }
        
        public void AddReadMoreLinkBySubscriptionIDAsync(System.Guid subscriptionID, System.Guid createdByConsumerID, string caption, string url, int sequence, object userState) {
            if ((this.AddReadMoreLinkBySubscriptionIDOperationCompleted == null)) {
                this.AddReadMoreLinkBySubscriptionIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddReadMoreLinkBySubscriptionIDOperationCompleted);
            }
            this.InvokeAsync("AddReadMoreLinkBySubscriptionID", new object[] {
                        subscriptionID,
                        createdByConsumerID,
                        caption,
                        url,
                        sequence}, this.AddReadMoreLinkBySubscriptionIDOperationCompleted, userState);
        }
        
        private void OnAddReadMoreLinkBySubscriptionIDOperationCompleted(object arg) {
            if ((this.AddReadMoreLinkBySubscriptionIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddReadMoreLinkBySubscriptionIDCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/UpdateReadMoreLinkByReadMoreID", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateReadMoreLinkByReadMoreID(System.Guid readMoreID, System.Guid subscriptionID, string caption, string url, int sequence) {
            this.Invoke("UpdateReadMoreLinkByReadMoreID", new object[] {
                        readMoreID,
                        subscriptionID,
                        caption,
                        url,
                        sequence});
        }
        
        public System.IAsyncResult BeginUpdateReadMoreLinkByReadMoreID(System.Guid readMoreID, System.Guid subscriptionID, string caption, string url, int sequence, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateReadMoreLinkByReadMoreID", new object[] {
                        readMoreID,
                        subscriptionID,
                        caption,
                        url,
                        sequence}, callback, asyncState);
        }
        
        public void EndUpdateReadMoreLinkByReadMoreID(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void UpdateReadMoreLinkByReadMoreIDAsync(System.Guid readMoreID, System.Guid subscriptionID, string caption, string url, int sequence) {
            this.UpdateReadMoreLinkByReadMoreIDAsync(readMoreID, subscriptionID, caption, url, sequence, null);
        }
        
        public void UpdateReadMoreLinkByReadMoreIDAsync(System.Guid readMoreID, System.Guid subscriptionID, string caption, string url, int sequence, object userState) {
            if ((this.UpdateReadMoreLinkByReadMoreIDOperationCompleted == null)) {
                this.UpdateReadMoreLinkByReadMoreIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateReadMoreLinkByReadMoreIDOperationCompleted);
            }
            this.InvokeAsync("UpdateReadMoreLinkByReadMoreID", new object[] {
                        readMoreID,
                        subscriptionID,
                        caption,
                        url,
                        sequence}, this.UpdateReadMoreLinkByReadMoreIDOperationCompleted, userState);
        }
        
        private void OnUpdateReadMoreLinkByReadMoreIDOperationCompleted(object arg) {
            if ((this.UpdateReadMoreLinkByReadMoreIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateReadMoreLinkByReadMoreIDCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/DeleteReadMoreLinkByReadMoreID", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteReadMoreLinkByReadMoreID(System.Guid readMoreID, System.Guid subscriptionID) {
            this.Invoke("DeleteReadMoreLinkByReadMoreID", new object[] {
                        readMoreID,
                        subscriptionID});
        }
        
        public System.IAsyncResult BeginDeleteReadMoreLinkByReadMoreID(System.Guid readMoreID, System.Guid subscriptionID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteReadMoreLinkByReadMoreID", new object[] {
                        readMoreID,
                        subscriptionID}, callback, asyncState);
        }
        
        public void EndDeleteReadMoreLinkByReadMoreID(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void DeleteReadMoreLinkByReadMoreIDAsync(System.Guid readMoreID, System.Guid subscriptionID) {
            this.DeleteReadMoreLinkByReadMoreIDAsync(readMoreID, subscriptionID, null);
        }
        
        public void DeleteReadMoreLinkByReadMoreIDAsync(System.Guid readMoreID, System.Guid subscriptionID, object userState) {
            if ((this.DeleteReadMoreLinkByReadMoreIDOperationCompleted == null)) {
                this.DeleteReadMoreLinkByReadMoreIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteReadMoreLinkByReadMoreIDOperationCompleted);
            }
            this.InvokeAsync("DeleteReadMoreLinkByReadMoreID", new object[] {
                        readMoreID,
                        subscriptionID}, this.DeleteReadMoreLinkByReadMoreIDOperationCompleted, userState);
        }
        
        private void OnDeleteReadMoreLinkByReadMoreIDOperationCompleted(object arg) {
            if ((this.DeleteReadMoreLinkByReadMoreIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteReadMoreLinkByReadMoreIDCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetReturnUrlOnSubscriptionBySubscriptionID", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetReturnUrlOnSubscriptionBySubscriptionID(System.Guid subscriptionID) {
            object[] results = this.Invoke("GetReturnUrlOnSubscriptionBySubscriptionID", new object[] {
                        subscriptionID});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetReturnUrlOnSubscriptionBySubscriptionID(System.Guid subscriptionID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetReturnUrlOnSubscriptionBySubscriptionID", new object[] {
                        subscriptionID}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetReturnUrlOnSubscriptionBySubscriptionID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetReturnUrlOnSubscriptionBySubscriptionIDAsync(System.Guid subscriptionID) {
            this.GetReturnUrlOnSubscriptionBySubscriptionIDAsync(subscriptionID, null);
        }
        
        public void GetReturnUrlOnSubscriptionBySubscriptionIDAsync(System.Guid subscriptionID, object userState) {
            if ((this.GetReturnUrlOnSubscriptionBySubscriptionIDOperationCompleted == null)) {
                this.GetReturnUrlOnSubscriptionBySubscriptionIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReturnUrlOnSubscriptionBySubscriptionIDOperationCompleted);
            }
            this.InvokeAsync("GetReturnUrlOnSubscriptionBySubscriptionID", new object[] {
                        subscriptionID}, this.GetReturnUrlOnSubscriptionBySubscriptionIDOperationCompleted, userState);
        }
        
        private void OnGetReturnUrlOnSubscriptionBySubscriptionIDOperationCompleted(object arg) {
            if ((this.GetReturnUrlOnSubscriptionBySubscriptionIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReturnUrlOnSubscriptionBySubscriptionIDCompleted(this, new GetReturnUrlOnSubscriptionBySubscriptionIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/UpdateReturnUrlOnSubscription", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateReturnUrlOnSubscription(System.Guid subscriptionID, string sendUrl, string abortUrl, string saveUrl) {
            this.Invoke("UpdateReturnUrlOnSubscription", new object[] {
                        subscriptionID,
                        sendUrl,
                        abortUrl,
                        saveUrl});
        }
        
        public System.IAsyncResult BeginUpdateReturnUrlOnSubscription(System.Guid subscriptionID, string sendUrl, string abortUrl, string saveUrl, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateReturnUrlOnSubscription", new object[] {
                        subscriptionID,
                        sendUrl,
                        abortUrl,
                        saveUrl}, callback, asyncState);
        }
        
        public void EndUpdateReturnUrlOnSubscription(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void UpdateReturnUrlOnSubscriptionAsync(System.Guid subscriptionID, string sendUrl, string abortUrl, string saveUrl) {
            this.UpdateReturnUrlOnSubscriptionAsync(subscriptionID, sendUrl, abortUrl, saveUrl, null);
        }
        
        public void UpdateReturnUrlOnSubscriptionAsync(System.Guid subscriptionID, string sendUrl, string abortUrl, string saveUrl, object userState) {
            if ((this.UpdateReturnUrlOnSubscriptionOperationCompleted == null)) {
                this.UpdateReturnUrlOnSubscriptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateReturnUrlOnSubscriptionOperationCompleted);
            }
            this.InvokeAsync("UpdateReturnUrlOnSubscription", new object[] {
                        subscriptionID,
                        sendUrl,
                        abortUrl,
                        saveUrl}, this.UpdateReturnUrlOnSubscriptionOperationCompleted, userState);
        }
        
        private void OnUpdateReturnUrlOnSubscriptionOperationCompleted(object arg) {
            if ((this.UpdateReturnUrlOnSubscriptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateReturnUrlOnSubscriptionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetReturnUrlOnConsumerByConsumerID", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetReturnUrlOnConsumerByConsumerID(System.Guid consumerID) {
            object[] results = this.Invoke("GetReturnUrlOnConsumerByConsumerID", new object[] {
                        consumerID});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetReturnUrlOnConsumerByConsumerID(System.Guid consumerID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetReturnUrlOnConsumerByConsumerID", new object[] {
                        consumerID}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetReturnUrlOnConsumerByConsumerID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetReturnUrlOnConsumerByConsumerIDAsync(System.Guid consumerID) {
            this.GetReturnUrlOnConsumerByConsumerIDAsync(consumerID, null);
        }
        
        public void GetReturnUrlOnConsumerByConsumerIDAsync(System.Guid consumerID, object userState) {
            if ((this.GetReturnUrlOnConsumerByConsumerIDOperationCompleted == null)) {
                this.GetReturnUrlOnConsumerByConsumerIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReturnUrlOnConsumerByConsumerIDOperationCompleted);
            }
            this.InvokeAsync("GetReturnUrlOnConsumerByConsumerID", new object[] {
                        consumerID}, this.GetReturnUrlOnConsumerByConsumerIDOperationCompleted, userState);
        }
        
        private void OnGetReturnUrlOnConsumerByConsumerIDOperationCompleted(object arg) {
            if ((this.GetReturnUrlOnConsumerByConsumerIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReturnUrlOnConsumerByConsumerIDCompleted(this, new GetReturnUrlOnConsumerByConsumerIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/UpdateReturnUrlOnConsumer", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateReturnUrlOnConsumer(System.Guid consumerID, string sendUrl, string abortUrl, string saveUrl) {
            this.Invoke("UpdateReturnUrlOnConsumer", new object[] {
                        consumerID,
                        sendUrl,
                        abortUrl,
                        saveUrl});
        }
        
        public System.IAsyncResult BeginUpdateReturnUrlOnConsumer(System.Guid consumerID, string sendUrl, string abortUrl, string saveUrl, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateReturnUrlOnConsumer", new object[] {
                        consumerID,
                        sendUrl,
                        abortUrl,
                        saveUrl}, callback, asyncState);
        }
        
        public void EndUpdateReturnUrlOnConsumer(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void UpdateReturnUrlOnConsumerAsync(System.Guid consumerID, string sendUrl, string abortUrl, string saveUrl) {
            this.UpdateReturnUrlOnConsumerAsync(consumerID, sendUrl, abortUrl, saveUrl, null);
        }
        
        public void UpdateReturnUrlOnConsumerAsync(System.Guid consumerID, string sendUrl, string abortUrl, string saveUrl, object userState) {
            if ((this.UpdateReturnUrlOnConsumerOperationCompleted == null)) {
                this.UpdateReturnUrlOnConsumerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateReturnUrlOnConsumerOperationCompleted);
            }
            this.InvokeAsync("UpdateReturnUrlOnConsumer", new object[] {
                        consumerID,
                        sendUrl,
                        abortUrl,
                        saveUrl}, this.UpdateReturnUrlOnConsumerOperationCompleted, userState);
        }
        
        private void OnUpdateReturnUrlOnConsumerOperationCompleted(object arg) {
            if ((this.UpdateReturnUrlOnConsumerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateReturnUrlOnConsumerCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetFieldRelationsByEDocumentTemplateID", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetFieldRelationsByEDocumentTemplateID(System.Guid eDocumentTemplateID) {
            object[] results = this.Invoke("GetFieldRelationsByEDocumentTemplateID", new object[] {
                        eDocumentTemplateID});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetFieldRelationsByEDocumentTemplateID(System.Guid eDocumentTemplateID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFieldRelationsByEDocumentTemplateID", new object[] {
                        eDocumentTemplateID}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetFieldRelationsByEDocumentTemplateID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetFieldRelationsByEDocumentTemplateIDAsync(System.Guid eDocumentTemplateID) {
            this.GetFieldRelationsByEDocumentTemplateIDAsync(eDocumentTemplateID, null);
        }
        
        public void GetFieldRelationsByEDocumentTemplateIDAsync(System.Guid eDocumentTemplateID, object userState) {
            if ((this.GetFieldRelationsByEDocumentTemplateIDOperationCompleted == null)) {
                this.GetFieldRelationsByEDocumentTemplateIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFieldRelationsByEDocumentTemplateIDOperationCompleted);
            }
            this.InvokeAsync("GetFieldRelationsByEDocumentTemplateID", new object[] {
                        eDocumentTemplateID}, this.GetFieldRelationsByEDocumentTemplateIDOperationCompleted, userState);
        }
        
        private void OnGetFieldRelationsByEDocumentTemplateIDOperationCompleted(object arg) {
            if ((this.GetFieldRelationsByEDocumentTemplateIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFieldRelationsByEDocumentTemplateIDCompleted(this, new GetFieldRelationsByEDocumentTemplateIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/DuplicateFieldValues", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DuplicateFieldValues(DuplicateFieldValuesRequest request) {
            this.Invoke("DuplicateFieldValues", new object[] {
                        request});
        }
        
        public System.IAsyncResult BeginDuplicateFieldValues(DuplicateFieldValuesRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DuplicateFieldValues", new object[] {
                        request}, callback, asyncState);
        }
        
        public void EndDuplicateFieldValues(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void DuplicateFieldValuesAsync(DuplicateFieldValuesRequest request) {
            this.DuplicateFieldValuesAsync(request, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/CreateIntegrationItem", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreateIntegrationItem(CreateIntegrationItemRequest request) {
            this.Invoke("CreateIntegrationItem", new object[] {
                        request});
        }
        
        public System.IAsyncResult BeginCreateIntegrationItem(CreateIntegrationItemRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateIntegrationItem", new object[] {
                        request}, callback, asyncState);
        }
        
        public void EndCreateIntegrationItem(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void CreateIntegrationItemAsync(CreateIntegrationItemRequest request) {
            this.CreateIntegrationItemAsync(request, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/UpdateIntegrationItem", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateIntegrationItem(UpdateIntegrationItemRequest request) {
            this.Invoke("UpdateIntegrationItem", new object[] {
                        request});
        }
        
        public System.IAsyncResult BeginUpdateIntegrationItem(UpdateIntegrationItemRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateIntegrationItem", new object[] {
                        request}, callback, asyncState);
        }
        
        public void EndUpdateIntegrationItem(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void UpdateIntegrationItemAsync(UpdateIntegrationItemRequest request) {
            this.UpdateIntegrationItemAsync(request, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/UpdateXmlAdapter", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateXmlAdapter(UpdateXmlAdapterRequest request) {
            this.Invoke("UpdateXmlAdapter", new object[] {
                        request});
        }
        
        public System.IAsyncResult BeginUpdateXmlAdapter(UpdateXmlAdapterRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateXmlAdapter", new object[] {
                        request}, callback, asyncState);
        }
        
        public void EndUpdateXmlAdapter(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void UpdateXmlAdapterAsync(UpdateXmlAdapterRequest request) {
            this.UpdateXmlAdapterAsync(request, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/DeleteIntegrationItem", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteIntegrationItem(DeleteIntegrationItemRequest request) {
            this.Invoke("DeleteIntegrationItem", new object[] {
                        request});
        }
        
        public System.IAsyncResult BeginDeleteIntegrationItem(DeleteIntegrationItemRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteIntegrationItem", new object[] {
                        request}, callback, asyncState);
        }
        
        public void EndDeleteIntegrationItem(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void DeleteIntegrationItemAsync(DeleteIntegrationItemRequest request) {
            this.DeleteIntegrationItemAsync(request, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/DeleteXmlAdapter", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteXmlAdapter(DeleteXmlAdapterRequest request) {
            this.Invoke("DeleteXmlAdapter", new object[] {
                        request});
        }
        
        public System.IAsyncResult BeginDeleteXmlAdapter(DeleteXmlAdapterRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteXmlAdapter", new object[] {
                        request}, callback, asyncState);
        }
        
        public void EndDeleteXmlAdapter(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void DeleteXmlAdapterAsync(DeleteXmlAdapterRequest request) {
            this.DeleteXmlAdapterAsync(request, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/CreateXmlIntegrationAdapter", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreateXmlIntegrationAdapter(eDocumentDataSet ds) {
            this.Invoke("CreateXmlIntegrationAdapter", new object[] {
                        ds});
        }
        
        public System.IAsyncResult BeginCreateXmlIntegrationAdapter(eDocumentDataSet ds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateXmlIntegrationAdapter", new object[] {
                        ds}, callback, asyncState);
        }
        
        public void EndCreateXmlIntegrationAdapter(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void CreateXmlIntegrationAdapterAsync(eDocumentDataSet ds) {
            this.CreateXmlIntegrationAdapterAsync(ds, null);
        }
        
        public void CreateXmlIntegrationAdapterAsync(eDocumentDataSet ds, object userState) {
            if ((this.CreateXmlIntegrationAdapterOperationCompleted == null)) {
                this.CreateXmlIntegrationAdapterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateXmlIntegrationAdapterOperationCompleted);
            }
            this.InvokeAsync("CreateXmlIntegrationAdapter", new object[] {
                        ds}, this.CreateXmlIntegrationAdapterOperationCompleted, userState);
        }
        
        private void OnCreateXmlIntegrationAdapterOperationCompleted(object arg) {
            if ((this.CreateXmlIntegrationAdapterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateXmlIntegrationAdapterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetIntegrationItemsBySubscriptionIDAndFieldRelationName", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public IntegrationItem[] GetIntegrationItemsBySubscriptionIDAndFieldRelationName(System.Guid subscriptionID, string fieldRelationName) {
            object[] results = this.Invoke("GetIntegrationItemsBySubscriptionIDAndFieldRelationName", new object[] {
                        subscriptionID,
                        fieldRelationName});
            return ((IntegrationItem[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetIntegrationItemsBySubscriptionIDAndFieldRelationName(System.Guid subscriptionID, string fieldRelationName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetIntegrationItemsBySubscriptionIDAndFieldRelationName", new object[] {
                        subscriptionID,
                        fieldRelationName}, callback, asyncState);
        }
        
        public IntegrationItem[] EndGetIntegrationItemsBySubscriptionIDAndFieldRelationName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((IntegrationItem[])(results[0]));
        }
        
        public void GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAsync(System.Guid subscriptionID, string fieldRelationName) {
            this.GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAsync(subscriptionID, fieldRelationName, null);
        }
        
        public void GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAsync(System.Guid subscriptionID, string fieldRelationName, object userState) {
            if ((this.GetIntegrationItemsBySubscriptionIDAndFieldRelationNameOperationCompleted == null)) {
                this.GetIntegrationItemsBySubscriptionIDAndFieldRelationNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIntegrationItemsBySubscriptionIDAndFieldRelationNameOperationCompleted);
            }
            this.InvokeAsync("GetIntegrationItemsBySubscriptionIDAndFieldRelationName", new object[] {
                        subscriptionID,
                        fieldRelationName}, this.GetIntegrationItemsBySubscriptionIDAndFieldRelationNameOperationCompleted, userState);
        }
        
        private void OnGetIntegrationItemsBySubscriptionIDAndFieldRelationNameOperationCompleted(object arg) {
            if ((this.GetIntegrationItemsBySubscriptionIDAndFieldRelationNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIntegrationItemsBySubscriptionIDAndFieldRelationNameCompleted(this, new GetIntegrationItemsBySubscriptionIDAndFieldRelationNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueID", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public IntegrationItem[] GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueID(System.Guid subscriptionID, string fieldRelationName, System.Guid parentKeyValueID) {
            object[] results = this.Invoke("GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueID", new object[] {
                        subscriptionID,
                        fieldRelationName,
                        parentKeyValueID});
            return ((IntegrationItem[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueID(System.Guid subscriptionID, string fieldRelationName, System.Guid parentKeyValueID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueID", new object[] {
                        subscriptionID,
                        fieldRelationName,
                        parentKeyValueID}, callback, asyncState);
        }
        
        public IntegrationItem[] EndGetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((IntegrationItem[])(results[0]));
        }
        
        public void GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueIDAsync(System.Guid subscriptionID, string fieldRelationName, System.Guid parentKeyValueID) {
            this.GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueIDAsync(subscriptionID, fieldRelationName, parentKeyValueID, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetXmlAdaptersBySubscriptionIDAndFieldRelationName", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public XmlAdapter[] GetXmlAdaptersBySubscriptionIDAndFieldRelationName(System.Guid subscriptionID, string fieldRelationName) {
            object[] results = this.Invoke("GetXmlAdaptersBySubscriptionIDAndFieldRelationName", new object[] {
                        subscriptionID,
                        fieldRelationName});
            return ((XmlAdapter[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetXmlAdaptersBySubscriptionIDAndFieldRelationName(System.Guid subscriptionID, string fieldRelationName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetXmlAdaptersBySubscriptionIDAndFieldRelationName", new object[] {
                        subscriptionID,
                        fieldRelationName}, callback, asyncState);
        }
        
        public XmlAdapter[] EndGetXmlAdaptersBySubscriptionIDAndFieldRelationName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((XmlAdapter[])(results[0]));
        }
        
        public void GetXmlAdaptersBySubscriptionIDAndFieldRelationNameAsync(System.Guid subscriptionID, string fieldRelationName) {
            this.GetXmlAdaptersBySubscriptionIDAndFieldRelationNameAsync(subscriptionID, fieldRelationName, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/GetSubmitUser", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eDocumentDataSet GetSubmitUser(string username, string _namespace) {
            object[] results = this.Invoke("GetSubmitUser", new object[] {
                        username,
                        _namespace});
            return ((eDocumentDataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSubmitUser(string username, string _namespace, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSubmitUser", new object[] {
                        username,
                        _namespace}, callback, asyncState);
        }
        
        public eDocumentDataSet EndGetSubmitUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((eDocumentDataSet)(results[0]));
        }
        
        public void GetSubmitUserAsync(string username, string _namespace) {
            this.GetSubmitUserAsync(username, _namespace, null);
        }
        
        public void GetSubmitUserAsync(string username, string _namespace, object userState) {
            if ((this.GetSubmitUserOperationCompleted == null)) {
                this.GetSubmitUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSubmitUserOperationCompleted);
            }
            this.InvokeAsync("GetSubmitUser", new object[] {
                        username,
                        _namespace}, this.GetSubmitUserOperationCompleted, userState);
        }
        
        private void OnGetSubmitUserOperationCompleted(object arg) {
            if ((this.GetSubmitUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSubmitUserCompleted(this, new GetSubmitUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/CreateSubmitUser", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreateSubmitUser(string username, string _namespace, System.Guid consumerID) {
            this.Invoke("CreateSubmitUser", new object[] {
                        username,
                        _namespace,
                        consumerID});
        }
        
        public System.IAsyncResult BeginCreateSubmitUser(string username, string _namespace, System.Guid consumerID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateSubmitUser", new object[] {
                        username,
                        _namespace,
                        consumerID}, callback, asyncState);
        }
        
        public void EndCreateSubmitUser(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void CreateSubmitUserAsync(string username, string _namespace, System.Guid consumerID) {
            this.CreateSubmitUserAsync(username, _namespace, consumerID, null);
        }
        
        public void CreateSubmitUserAsync(string username, string _namespace, System.Guid consumerID, object userState) {
            if ((this.CreateSubmitUserOperationCompleted == null)) {
                this.CreateSubmitUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateSubmitUserOperationCompleted);
            }
            this.InvokeAsync("CreateSubmitUser", new object[] {
                        username,
                        _namespace,
                        consumerID}, this.CreateSubmitUserOperationCompleted, userState);
        }
        
        private void OnCreateSubmitUserOperationCompleted(object arg) {
            if ((this.CreateSubmitUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateSubmitUserCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://forms.example/DeleteSubmituser", RequestNamespace="http://forms.example/", ResponseNamespace="http://forms.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteSubmituser(string username, string _namespace) {
            this.Invoke("DeleteSubmituser", new object[] {
                        username,
                        _namespace});
        }
        
        public System.IAsyncResult BeginDeleteSubmituser(string username, string _namespace, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteSubmituser", new object[] {
                        username,
                        _namespace}, callback, asyncState);
        }
        
        public void EndDeleteSubmituser(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void DeleteSubmituserAsync(string username, string _namespace) {
            this.DeleteSubmituserAsync(username, _namespace, null);
        }
        
        public void DeleteSubmituserAsync(string username, string _namespace, object userState) {
            if ((this.DeleteSubmituserOperationCompleted == null)) {
                this.DeleteSubmituserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteSubmituserOperationCompleted);
            }
            this.InvokeAsync("DeleteSubmituser", new object[] {
                        username,
                        _namespace}, this.DeleteSubmituserOperationCompleted, userState);
        }
        
        private void OnDeleteSubmituserOperationCompleted(object arg) {
            if ((this.DeleteSubmituserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteSubmituserCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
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
