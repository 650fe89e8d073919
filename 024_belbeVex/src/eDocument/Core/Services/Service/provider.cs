namespace eDocument.Core.Services.Service {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class GetInstanceResponse : Response {
        private eDocumentInstance instanceField;
        
        /// <remarks/>
        public eDocumentInstance Instance {
            get {
                return this.instanceField;
            }
            set {
                this.instanceField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PreviewEDocumentTemplateResourceContainerResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetEDocumentTemplateResponse))]
    public abstract class GetTemplateResponseBase : Response {
        private string currentEndpointNameField;

        /// <remarks/>
        public string CurrentEndpointName {
            get {
                return this.currentEndpointNameField;
            }
            set {
                this.currentEndpointNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class PreviewEDocumentTemplateResourceContainerResponse : GetTemplateResponseBase {
        private eDocumentPreview eDocumentPreviewField;

        /// <remarks/>
        public eDocumentPreview eDocumentPreview {
            get {
                return this.eDocumentPreviewField;
            }
            set {
                this.eDocumentPreviewField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class ApiUser {
        
        private bool hasGivenConscentField;

        private string idField;

        private string idHashedField;

        private string namespaceField;

        private string eMailField;

        private string cultureField;

        private int securityLevelField;

        private System.Nullable<int> idleTimeoutMinutesField;

        private string mobilePhoneField;

        private string profileUrlField;

        private bool isAdField;

        private string socialSecurityNumberField;

        private string sessionIndexField;

        private string displayNameField;

        private string adminUserIdField;

        private string firstNameField;

        private string lastNameField;

        private string identityProviderField;
        
        /// <remarks/>
        public bool HasGivenConscent {
            get {
                return this.hasGivenConscentField;
            }
            set {
                this.hasGivenConscentField = value;
            }
        }
        
        /// <remarks/>
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string IdHashed {
            get {
                return this.idHashedField;
            }
            set {
                this.idHashedField = value;
            }
        }
        
        /// <remarks/>
        public string Namespace {
            get {
                return this.namespaceField;
            }
            set {
                this.namespaceField = value;
            }
        }
        
        /// <remarks/>
        public string EMail {
            get {
                return this.eMailField;
            }
            set {
                this.eMailField = value;
            }
        }
        
        /// <remarks/>
        public string Culture {
            get {
                return this.cultureField;
            }
            set {
                this.cultureField = value;
            }
        }
        
        /// <remarks/>
        public int SecurityLevel {
            get {
                return this.securityLevelField;
            }
            set {
                this.securityLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IdleTimeoutMinutes {
            get {
                return this.idleTimeoutMinutesField;
            }
            set {
                this.idleTimeoutMinutesField = value;
            }
        }
        
        /// <remarks/>
        public string MobilePhone {
            get {
                return this.mobilePhoneField;
            }
            set {
                this.mobilePhoneField = value;
            }
        }
        
        /// <remarks/>
        public string ProfileUrl {
            get {
                return this.profileUrlField;
            }
            set {
                this.profileUrlField = value;
            }
        }
        
        /// <remarks/>
        public bool IsAd {
            get {
                return this.isAdField;
            }
            set {
                this.isAdField = value;
            }
        }

        /// <remarks/>
        public string SocialSecurityNumber {
            get {
                return this.socialSecurityNumberField;
            }
            set {
                this.socialSecurityNumberField = value;
            }
        }
        
        /// <remarks/>
        public string SessionIndex {
            get {
                return this.sessionIndexField;
            }
            set {
                this.sessionIndexField = value;
            }
        }
        
        /// <remarks/>
        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
        
        /// <remarks/>
        public string AdminUserId {
            get {
                return this.adminUserIdField;
            }
            set {
                this.adminUserIdField = value;
            }
        }
        
        /// <remarks/>
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        /// <remarks/>
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        /// <remarks/>
        public string IdentityProvider {
            get {
                return this.identityProviderField;
            }
            set {
                this.identityProviderField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetSubmitUserDataRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetTemplatesWithDeviceRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PublishResourcesRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PublishVersionRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PublishTemplateRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetAllDevicesRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetDevicesForTemplateRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetRequiredSecurityLevelRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetServerVersionRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SearchInstanceContentRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnsureTemplateRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetFlowEndpointRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetFlowRulesRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetXslParamsRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetXslParamsRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PreviewRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChangeInstanceOwnerRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ViewerRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetSubscriptionContextRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PreviewEDocumentTemplateRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetZipCodesRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetConsumerContextRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetEDocumentTemplateRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CoreServiceRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetFlowEndpointsByFlowProcessRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetActiveDirectoryUserPropertiesRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetFlowRuleRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstanceRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstanceMetaRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetExternalReferenceRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetPrefillDataRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthenticateConsumerRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteSubmitUserDataRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstancesRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetCategoriesRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetTemplatesRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetTemplatePdfRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstanceDataGenericRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstanceXmlRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteInstanceRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstanceAttachmentRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstanceSignObjectsRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstanceHtmlRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstanceFriendlyPdfRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstancePdfRequest))]
    public abstract class Request {
        
        private string requestIDField;
        
        private Credentials credentialsField;

        private string uiCultureStringField;
        
        private string customerIdField;
        
        /// <remarks/>
        public string RequestID {
            get {
                return this.requestIDField;
            }
            set {
                this.requestIDField = value;
            }
        }
        
        /// <remarks/>
        public Credentials Credentials {
            get {
                return this.credentialsField;
            }
            set {
                this.credentialsField = value;
            }
        }
        
        /// <remarks/>
        public string UiCultureString {
            get {
                return this.uiCultureStringField;
            }
            set {
                this.uiCultureStringField = value;
            }
        }
        
        /// <remarks/>
        public string CustomerId {
            get {
                return this.customerIdField;
            }
            set {
                this.customerIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class GetSubmitUserDataRequest : Request {
        private SubmitUser submitUserField;

        /// <remarks/>
        public SubmitUser SubmitUser {
            get {
                return this.submitUserField;
            }
            set {
                this.submitUserField = value;
            }
        }
    }
}
