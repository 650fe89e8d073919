namespace eDocument.Examples.CoreService
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    using System.CodeDom.Compiler;
    using System.ComponentModel;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.no/")]
    public partial class Instance {
        
        private string instanceNameField;
        
        private string queryStringField;
        
        private System.Guid flowObjectIDField;
        
        private System.Guid flowStatusIDField;
        
        private System.Guid flowEndpointIDField;
        
        private System.DateTime flowUpdatedOnField;
        
        private string flowStatusNameField;
        
        private string flowEndpointNameField;
        
        private System.Guid submittedByConsumerIDField;
        
        private string submittedByConsumerNameField;
        
        private string submittedByConsumerUsernameField;
        
        private string nameField;
        
        private System.Guid eDocumentInstanceIDField;
        
        private string externalReferenceIdField;
        
        private bool isSubmittedField;
        
        private bool isSavedField;
        
        private System.DateTime updatedOnField;
        
        private System.DateTime createdOnField;
        
        private string referenceNumberField;
        
        private bool isCoreModelDeletedField;
        
        private System.Nullable<System.DateTime> coreModelDeletedOnField;
        
        private System.Guid templateIdField;
        
        private string formIDField;
        
        private string shortNameField;
        
        private string instanceNamePostfixField;
        
        private System.Nullable<int> savedWithSecurityLevelField;
        
        /// <remarks/>
        public string InstanceName {
            get {
                return this.instanceNameField;
            }
            set {
                this.instanceNameField = value;
            }
        }
        
        /// <remarks/>
        public string QueryString {
            get {
                return this.queryStringField;
            }
            set {
                this.queryStringField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid FlowObjectID {
            get {
                return this.flowObjectIDField;
            }
            set {
                this.flowObjectIDField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid FlowStatusID {
            get {
                return this.flowStatusIDField;
            }
            set {
                this.flowStatusIDField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid FlowEndpointID {
            get {
                return this.flowEndpointIDField;
            }
            set {
                this.flowEndpointIDField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime FlowUpdatedOn {
            get {
                return this.flowUpdatedOnField;
            }
            set {
                this.flowUpdatedOnField = value;
            }
        }
        
        /// <remarks/>
        public string FlowStatusName {
            get {
                return this.flowStatusNameField;
            }
            set {
                this.flowStatusNameField = value;
            }
        }
        
        /// <remarks/>
        public string FlowEndpointName {
            get {
                return this.flowEndpointNameField;
            }
            set {
                this.flowEndpointNameField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid SubmittedByConsumerID {
            get {
                return this.submittedByConsumerIDField;
            }
            set {
                this.submittedByConsumerIDField = value;
            }
        }
        
        /// <remarks/>
        public string SubmittedByConsumerName {
            get {
                return this.submittedByConsumerNameField;
            }
            set {
                this.submittedByConsumerNameField = value;
            }
        }
        
        /// <remarks/>
        public string SubmittedByConsumerUsername {
            get {
                return this.submittedByConsumerUsernameField;
            }
            set {
                this.submittedByConsumerUsernameField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid eDocumentInstanceID {
            get {
                return this.eDocumentInstanceIDField;
            }
            set {
                this.eDocumentInstanceIDField = value;
            }
        }
        
        /// <remarks/>
        public string ExternalReferenceId {
            get {
                return this.externalReferenceIdField;
            }
            set {
                this.externalReferenceIdField = value;
            }
        }
        
        /// <remarks/>
        public bool IsSubmitted {
            get {
                return this.isSubmittedField;
            }
            set {
                this.isSubmittedField = value;
            }
        }
        
        /// <remarks/>
        public bool IsSaved {
            get {
                return this.isSavedField;
            }
            set {
                this.isSavedField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime UpdatedOn {
            get {
                return this.updatedOnField;
            }
            set {
                this.updatedOnField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime CreatedOn {
            get {
                return this.createdOnField;
            }
            set {
                this.createdOnField = value;
            }
        }
        
        /// <remarks/>
        public string ReferenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                this.referenceNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool IsCoreModelDeleted {
            get {
                return this.isCoreModelDeletedField;
            }
            set {
                this.isCoreModelDeletedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> CoreModelDeletedOn {
            get {
                return this.coreModelDeletedOnField;
            }
            set {
                this.coreModelDeletedOnField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid TemplateId {
            get {
                return this.templateIdField;
            }
            set {
                this.templateIdField = value;
            }
        }
        
        /// <remarks/>
        public string FormID {
            get {
                return this.formIDField;
            }
            set {
                this.formIDField = value;
            }
        }
        
        /// <remarks/>
        public string ShortName {
            get {
                return this.shortNameField;
            }
            set {
                this.shortNameField = value;
            }
        }
        
        /// <remarks/>
        public string InstanceNamePostfix {
            get {
                return this.instanceNamePostfixField;
            }
            set {
                this.instanceNamePostfixField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SavedWithSecurityLevel {
            get {
                return this.savedWithSecurityLevelField;
            }
            set {
                this.savedWithSecurityLevelField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.no/")]
    public partial class eDocumentTemplate {
        
        private Resource[] resourcesField;
        
        private string templateRepositoryUrlField;
        
        private bool isSubscriptionField;
        
        private System.Guid subscribedByConsumerIDField;
        
        private System.Guid eDocumentTemplateIDField;
        
        private string formIDField;
        
        private System.Guid eDocumentTemplateVersionIDField;
        
        private System.DateTime createdOnField;
        
        private System.Guid currentEDocumentTemplateVersionIDField;
        
        private System.Guid uploadedByConsumerIDField;
        
        private bool isPrefillEnabledField;
        
        private string commentField;
        
        private SignModes signModeField;
        
        private SignObjects signObjectField;
        
        private string nameField;
        
        private bool isPublishedField;
        
        private ValidationModes forwardValidationModeField;
        
        private ValidationModes backwardValidationModeField;
        
        private string versionCommentField;
        
        private int versionNumberField;
        
        private byte[] versionBinaryField;
        
        private string shortNameField;
        
        private System.Guid categoryIdField;
        
        private bool friendlyPDFResponseField;
        
        private bool friendlyPDFPrintField;
        
        private bool isDeletedField;
        
        private System.Nullable<int> securityLevelField;
        
        private System.Nullable<System.Guid> subTemplateIdField;
        
        private string deviceNameField;
        
        private System.Guid deviceIdField;
        
        /// <remarks/>
        public Resource[] Resources {
            get {
                return this.resourcesField;
            }
            set {
                this.resourcesField = value;
            }
        }
        
        /// <remarks/>
        public string TemplateRepositoryUrl {
            get {
                return this.templateRepositoryUrlField;
            }
            set {
                this.templateRepositoryUrlField = value;
            }
        }
        
        /// <remarks/>
        public bool IsSubscription {
            get {
                return this.isSubscriptionField;
            }
            set {
                this.isSubscriptionField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid SubscribedByConsumerID {
            get {
                return this.subscribedByConsumerIDField;
            }
            set {
                this.subscribedByConsumerIDField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid eDocumentTemplateID {
            get {
                return this.eDocumentTemplateIDField;
            }
            set {
                this.eDocumentTemplateIDField = value;
            }
        }
        
        /// <remarks/>
        public string FormID {
            get {
                return this.formIDField;
            }
            set {
                this.formIDField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid eDocumentTemplateVersionID {
            get {
                return this.eDocumentTemplateVersionIDField;
            }
            set {
                this.eDocumentTemplateVersionIDField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime CreatedOn {
            get {
                return this.createdOnField;
            }
            set {
                this.createdOnField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid CurrentEDocumentTemplateVersionID {
            get {
                return this.currentEDocumentTemplateVersionIDField;
            }
            set {
                this.currentEDocumentTemplateVersionIDField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid UploadedByConsumerID {
            get {
                return this.uploadedByConsumerIDField;
            }
            set {
                this.uploadedByConsumerIDField = value;
            }
        }
        
        /// <remarks/>
        public bool IsPrefillEnabled {
            get {
                return this.isPrefillEnabledField;
            }
            set {
                this.isPrefillEnabledField = value;
            }
        }
        
        /// <remarks/>
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        /// <remarks/>
        public SignModes SignMode {
            get {
                return this.signModeField;
            }
            set {
                this.signModeField = value;
            }
        }
        
        /// <remarks/>
        public SignObjects SignObject {
            get {
                return this.signObjectField;
            }
            set {
                this.signObjectField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public bool IsPublished {
            get {
                return this.isPublishedField;
            }
            set {
                this.isPublishedField = value;
            }
        }
        
        /// <remarks/>
        public ValidationModes ForwardValidationMode {
            get {
                return this.forwardValidationModeField;
            }
            set {
                this.forwardValidationModeField = value;
            }
        }
        
        /// <remarks/>
        public ValidationModes BackwardValidationMode {
            get {
                return this.backwardValidationModeField;
            }
            set {
                this.backwardValidationModeField = value;
            }
        }
        
        /// <remarks/>
        public string VersionComment {
            get {
                return this.versionCommentField;
            }
            set {
                this.versionCommentField = value;
            }
        }
        
        /// <remarks/>
        public int VersionNumber {
            get {
                return this.versionNumberField;
            }
            set {
                this.versionNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] VersionBinary {
            get {
                return this.versionBinaryField;
            }
            set {
                this.versionBinaryField = value;
            }
        }
        
        /// <remarks/>
        public string ShortName {
            get {
                return this.shortNameField;
            }
            set {
                this.shortNameField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid CategoryId {
            get {
                return this.categoryIdField;
            }
            set {
                this.categoryIdField = value;
            }
        }
        
        /// <remarks/>
        public bool FriendlyPDFResponse {
            get {
                return this.friendlyPDFResponseField;
            }
            set {
                this.friendlyPDFResponseField = value;
            }
        }
        
        /// <remarks/>
        public bool FriendlyPDFPrint {
            get {
                return this.friendlyPDFPrintField;
            }
            set {
                this.friendlyPDFPrintField = value;
            }
        }
        
        /// <remarks/>
        public bool IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SecurityLevel {
            get {
                return this.securityLevelField;
            }
            set {
                this.securityLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> SubTemplateId {
            get {
                return this.subTemplateIdField;
            }
            set {
                this.subTemplateIdField = value;
            }
        }
        
        /// <remarks/>
        public string DeviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid DeviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.no/")]
    public partial class Resource {
        
        private byte[] binaryField;
        
        private string cultureField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Binary {
            get {
                return this.binaryField;
            }
            set {
                this.binaryField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.no/")]
    public partial class eDocumentTemplateListItem {
        
        private string[] supportedCulturesField;
        
        private System.Guid uploadedByConsumerIDField;
        
        private string shortNameField;
        
        private string templateRepositoryUrlField;
        
        private string externalLinkUrlField;
        
        private bool openExternalLinkInNewWindowField;
        
        private bool isExternalLinkField;
        
        private bool displayMimelioBlankettField;
        
        private System.Guid eDocumentTemplateIDField;
        
        private System.DateTime createdOnField;
        
        private string commentField;
        
        private string nameField;
        
        private bool friendlyPdfResponseField;
        
        private bool friendlyPdfPrintField;
        
        private string formIDField;
        
        private System.Guid subscriptionIDField;
        
        private bool isHasFieldRelationNullField;
        
        private string availableCulturesField;
        
        private int operationModelField;
        
        private System.Nullable<int> securityLevelField;
        
        private System.Nullable<System.Guid> parentTemplateIdField;
        
        /// <remarks/>
        public string[] SupportedCultures {
            get {
                return this.supportedCulturesField;
            }
            set {
                this.supportedCulturesField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid UploadedByConsumerID {
            get {
                return this.uploadedByConsumerIDField;
            }
            set {
                this.uploadedByConsumerIDField = value;
            }
        }
        
        /// <remarks/>
        public string ShortName {
            get {
                return this.shortNameField;
            }
            set {
                this.shortNameField = value;
            }
        }
        
        /// <remarks/>
        public string TemplateRepositoryUrl {
            get {
                return this.templateRepositoryUrlField;
            }
            set {
                this.templateRepositoryUrlField = value;
            }
        }
        
        /// <remarks/>
        public string ExternalLinkUrl {
            get {
                return this.externalLinkUrlField;
            }
            set {
                this.externalLinkUrlField = value;
            }
        }
        
        /// <remarks/>
        public bool OpenExternalLinkInNewWindow {
            get {
                return this.openExternalLinkInNewWindowField;
            }
            set {
                this.openExternalLinkInNewWindowField = value;
            }
        }
        
        /// <remarks/>
        public bool IsExternalLink {
            get {
                return this.isExternalLinkField;
            }
            set {
                this.isExternalLinkField = value;
            }
        }

        /// <remarks/>
        public bool DisplayMimelioBlankett
        {
            get
            {
                return this.displayMimelioBlankettField;
            }
            set
            {
                this.displayMimelioBlankettField = value;
            }
        }

        /// <remarks/>
        public System.Guid eDocumentTemplateID {
            get {
                return this.eDocumentTemplateIDField;
            }
            set {
                this.eDocumentTemplateIDField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime CreatedOn {
            get {
                return this.createdOnField;
            }
            set {
                this.createdOnField = value;
            }
        }
        
        /// <remarks/>
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public bool FriendlyPdfResponse {
            get {
                return this.friendlyPdfResponseField;
            }
            set {
                this.friendlyPdfResponseField = value;
            }
        }
        
        /// <remarks/>
        public bool FriendlyPdfPrint {
            get {
                return this.friendlyPdfPrintField;
            }
            set {
                this.friendlyPdfPrintField = value;
            }
        }
        
        /// <remarks/>
        public string FormID {
            get {
                return this.formIDField;
            }
            set {
                this.formIDField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid SubscriptionID {
            get {
                return this.subscriptionIDField;
            }
            set {
                this.subscriptionIDField = value;
            }
        }
        
        /// <remarks/>
        public bool IsHasFieldRelationNull {
            get {
                return this.isHasFieldRelationNullField;
            }
            set {
                this.isHasFieldRelationNullField = value;
            }
        }
        
        /// <remarks/>
        public string AvailableCultures {
            get {
                return this.availableCulturesField;
            }
            set {
                this.availableCulturesField = value;
            }
        }
        
        /// <remarks/>
        public int OperationModel {
            get {
                return this.operationModelField;
            }
            set {
                this.operationModelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SecurityLevel {
            get {
                return this.securityLevelField;
            }
            set {
                this.securityLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> ParentTemplateId {
            get {
                return this.parentTemplateIdField;
            }
            set {
                this.parentTemplateIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.no/")]
    public partial class Attachment {
        
        private string filenameField;
        
        private byte[] binaryField;
        
        /// <remarks/>
        public string Filename {
            get {
                return this.filenameField;
            }
            set {
                this.filenameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Binary {
            get {
                return this.binaryField;
            }
            set {
                this.binaryField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.no/")]
    public partial class SignObject {
        
        private byte[] dataField;
        
        private PkiProvider pkiProviderField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        /// <remarks/>
        public PkiProvider PkiProvider {
            get {
                return this.pkiProviderField;
            }
            set {
                this.pkiProviderField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetTemplatesWithDeviceResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PublishVersionResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PublishTemplateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetAllDevicesResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetDevicesForTemplateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetRequiredSecurityLevelResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetServerVersionResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SearchInstanceContentResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnsureTemplateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResumevlaRenInstanceResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetPrefillDataResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetFlowEndpointsByFlowProcessResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetActiveDirectoryUserPropertiesResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetFlowRuleResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetFlowHistoryResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetFlowEndpointResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExecuteFlowRuleResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetFlowRulesResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SavevlaRenInstanceResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubmitEDocumentInstanceResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetXslParamsResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PreviewResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstanceResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstanceMetaResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetExternalReferenceResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChangeInstanceOwnerResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetPrefillDataResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthenticateConsumerResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteSubmitUserDataResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetConsumerContextResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstancesResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetCategoriesResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetEDocumentTemplateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetTemplatesResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetSubscriberConsumersResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetTemplatePdfResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstanceDataResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstanceXmlResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteInstanceResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstanceAttachmentResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstanceSignObjectsResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstanceHtmlResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstanceFriendlyPdfResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstancePdfResponse))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.no/")]
    public partial class Response {
        
        private string errorCodeField;
        
        private string errorResourceField;
        
        private bool isSuccessField;
        
        private string errorReferenceField;
        
        private string messageField;
        
        private string serverVersionField;
        
        /// <remarks/>
        public string ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorResource {
            get {
                return this.errorResourceField;
            }
            set {
                this.errorResourceField = value;
            }
        }
        
        /// <remarks/>
        public bool IsSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                this.isSuccessField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorReference {
            get {
                return this.errorReferenceField;
            }
            set {
                this.errorReferenceField = value;
            }
        }
        
        /// <remarks/>
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <remarks/>
        public string ServerVersion {
            get {
                return this.serverVersionField;
            }
            set {
                this.serverVersionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.no/")]
    public partial class GetTemplatesWithDeviceResponse : Response {
        
        private TemplateWithDevice[] templatesWithDevicesField;
        
        /// <remarks/>
        public TemplateWithDevice[] TemplatesWithDevices {
            get {
                return this.templatesWithDevicesField;
            }
            set {
                this.templatesWithDevicesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PublishTemplateResponse))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.no/")]
    public partial class PublishVersionResponse : Response {
        
        private int versionNumberField;
        
        private System.Guid versionIdField;
        
        /// <remarks/>
        public int VersionNumber {
            get {
                return this.versionNumberField;
            }
            set {
                this.versionNumberField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid VersionId {
            get {
                return this.versionIdField;
            }
            set {
                this.versionIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.no/")]
    public partial class PublishTemplateResponse : PublishVersionResponse {
        
        private System.Guid templateIdField;
        
        /// <remarks/>
        public System.Guid TemplateId {
            get {
                return this.templateIdField;
            }
            set {
                this.templateIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.no/")]
    public partial class GetAllDevicesResponse : Response {
        
        private Device[] devicesField;
        
        /// <remarks/>
        public Device[] Devices {
            get {
                return this.devicesField;
            }
            set {
                this.devicesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.no/")]
    public partial class GetDevicesForTemplateResponse : Response {
        
        private Device[] devicesField;
        
        /// <remarks/>
        public Device[] Devices {
            get {
                return this.devicesField;
            }
            set {
                this.devicesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.no/")]
    public partial class GetRequiredSecurityLevelResponse : Response {
        
        private System.Nullable<int> requiredSecurityLevelField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> RequiredSecurityLevel {
            get {
                return this.requiredSecurityLevelField;
            }
            set {
                this.requiredSecurityLevelField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.no/")]
    public partial class GetServerVersionResponse : Response {
        
        private string fileVersionField;
        
        private string informationalVersionField;
        
        private string assemblyVersionField;
        
        /// <remarks/>
        public string FileVersion {
            get {
                return this.fileVersionField;
            }
            set {
                this.fileVersionField = value;
            }
        }
        
        /// <remarks/>
        public string InformationalVersion {
            get {
                return this.informationalVersionField;
            }
            set {
                this.informationalVersionField = value;
            }
        }
        
        /// <remarks/>
        public string AssemblyVersion {
            get {
                return this.assemblyVersionField;
            }
            set {
                this.assemblyVersionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.no/")]
    public partial class SearchInstanceContentResponse : Response {
        
        private SearchResult[] searchResultField;
        
        /// <remarks/>
        public SearchResult[] SearchResult {
            get {
                return this.searchResultField;
            }
            set {
                this.searchResultField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.no/")]
    public partial class EnsureTemplateResponse : Response {
        
        private System.Guid versionIdField;
        
        /// <remarks/>
        public System.Guid VersionId {
            get {
                return this.versionIdField;
            }
            set {
                this.versionIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.no/")]
    public partial class ResumevlaRenInstanceResponse : Response {
        
        private string referenceNumberField;
        
        private string modelXmlField;
        
        private System.Guid eDocumentTemplateVersionIDField;
        
        /// <remarks/>
        public string ReferenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                this.referenceNumberField = value;
            }
        }
        
        /// <remarks/>
        public string ModelXml {
            get {
                return this.modelXmlField;
            }
            set {
                this.modelXmlField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid eDocumentTemplateVersionID {
            get {
                return this.eDocumentTemplateVersionIDField;
            }
            set {
                this.eDocumentTemplateVersionIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.no/")]
    public partial class GetPrefillDataResponse : Response {
        
        private string modelXmlField;
        
        /// <remarks/>
        public string ModelXml {
            get {
                return this.modelXmlField;
            }
            set {
                this.modelXmlField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.no/")]
    public partial class GetFlowEndpointsByFlowProcessResponse : Response {
        
        private FlowEndpoint[] flowEndpointsField;
        
        /// <remarks/>
        public FlowEndpoint[] FlowEndpoints {
            get {
                return this.flowEndpointsField;
            }
            set {
                this.flowEndpointsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.no/")]
    public partial class GetActiveDirectoryUserPropertiesResponse : Response {
        
        private string managerField;

        private string[] memberOfGroupsField;
    
        /// <remarks/>
        public string Manager {
            get {
                return this.managerField;
            }
            set {
                this.managerField = value;
            }
        }

        /// <remarks/>
        public string[] MemberOfGroups {
            get {
                return this.memberOfGroupsField;
            }
            set {
                this.memberOfGroupsField = value;
            }
        }
    }
}
