namespace eDocument.Examples.CoreService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstanceXmlRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteInstanceRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstanceAttachmentRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstanceSignObjectsRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstanceHtmlRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstanceFriendlyPdfRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInstancePdfRequest))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.example/")]
    public abstract partial class GetInstanceDataGenericRequest : CoreServiceRequest {
        
        private string coreModelField;
        
        private SubmitUser submitUserField;
        
        private System.Guid eDocumentInstanceIDField;
        
        private string referenceNumberField;
        
        private System.Guid subscriberConsumerIDField;
        
        private bool skipAuthorizationField;
        
        /// <remarks/>
        public string CoreModel {
            get {
                return this.coreModelField;
            }
            set {
                this.coreModelField = value;
            }
        }
        
        /// <remarks/>
        public SubmitUser SubmitUser {
            get {
                return this.submitUserField;
            }
            set {
                this.submitUserField = value;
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
        public string ReferenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                this.referenceNumberField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid SubscriberConsumerID {
            get {
                return this.subscriberConsumerIDField;
            }
            set {
                this.subscriberConsumerIDField = value;
            }
        }
        
        /// <remarks/>
        public bool SkipAuthorization {
            get {
                return this.skipAuthorizationField;
            }
            set {
                this.skipAuthorizationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.example/")]
    public partial class SubmitUser {
        
        private string usernameField;
        
        private string namespaceField;
        
        /// <remarks/>
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.example/")]
    public partial class TemplateWithDevice {
        
        private string shortNameField;
        
        private string parentShortNameField;
        
        private string formIdField;
        
        private string parentFormIdField;
        
        private System.Guid templateIdField;
        
        private System.Nullable<System.Guid> parenteTemplateIdField;
        
        private System.Guid deviceIdField;
        
        private string deviceNameField;
        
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
        public string ParentShortName {
            get {
                return this.parentShortNameField;
            }
            set {
                this.parentShortNameField = value;
            }
        }
        
        /// <remarks/>
        public string FormId {
            get {
                return this.formIdField;
            }
            set {
                this.formIdField = value;
            }
        }
        
        /// <remarks/>
        public string ParentFormId {
            get {
                return this.parentFormIdField;
            }
            set {
                this.parentFormIdField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> ParenteTemplateId {
            get {
                return this.parenteTemplateIdField;
            }
            set {
                this.parenteTemplateIdField = value;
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
        
        /// <remarks/>
        public string DeviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.example/")]
    public partial class Device {
        
        private string nameField;
        
        private System.Guid idField;
        
        private string capabilitesField;
        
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
        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string Capabilites {
            get {
                return this.capabilitesField;
            }
            set {
                this.capabilitesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.example/")]
    public partial class SearchResult {
        
        private System.Guid instanceIDField;
        
        private string referenceNumberField;
        
        private System.DateTime submittedOnField;
        
        private System.DateTime createdOnField;
        
        private string consumerUserNameField;
        
        private string consumerNameField;
        
        private string templateNameField;
        
        private bool isUserLoggedInField;
        
        private string searchKeysField;
        
        private string usernameField;
        
        /// <remarks/>
        public System.Guid InstanceID {
            get {
                return this.instanceIDField;
            }
            set {
                this.instanceIDField = value;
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
        public System.DateTime SubmittedOn {
            get {
                return this.submittedOnField;
            }
            set {
                this.submittedOnField = value;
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
        public string ConsumerUserName {
            get {
                return this.consumerUserNameField;
            }
            set {
                this.consumerUserNameField = value;
            }
        }
        
        /// <remarks/>
        public string ConsumerName {
            get {
                return this.consumerNameField;
            }
            set {
                this.consumerNameField = value;
            }
        }
        
        /// <remarks/>
        public string TemplateName {
            get {
                return this.templateNameField;
            }
            set {
                this.templateNameField = value;
            }
        }
        
        /// <remarks/>
        public bool IsUserLoggedIn {
            get {
                return this.isUserLoggedInField;
            }
            set {
                this.isUserLoggedInField = value;
            }
        }
        
        /// <remarks/>
        public string SearchKeys {
            get {
                return this.searchKeysField;
            }
            set {
                this.searchKeysField = value;
            }
        }
        
        /// <remarks/>
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.example/")]
    public partial class FlowHistory {
        
        private System.Guid flowHistoryIDField;
        
        private System.Guid flowObjectIDField;
        
        private System.Guid eDocumentInstanceIDField;
        
        private System.Guid flowStatusIDField;
        
        private string flowStatusNameField;
        
        private System.Guid flowEndpointIDField;
        
        private string flowEndpointNameField;
        
        private string commentField;
        
        private string aDManagerField;
        
        private string loggedInUsernameField;
        
        private System.DateTime createdOnField;
        
        /// <remarks/>
        public System.Guid FlowHistoryID {
            get {
                return this.flowHistoryIDField;
            }
            set {
                this.flowHistoryIDField = value;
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
        public System.Guid EDocumentInstanceID {
            get {
                return this.eDocumentInstanceIDField;
            }
            set {
                this.eDocumentInstanceIDField = value;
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
        public string FlowStatusName {
            get {
                return this.flowStatusNameField;
            }
            set {
                this.flowStatusNameField = value;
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
        public string FlowEndpointName {
            get {
                return this.flowEndpointNameField;
            }
            set {
                this.flowEndpointNameField = value;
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
        public string ADManager {
            get {
                return this.aDManagerField;
            }
            set {
                this.aDManagerField = value;
            }
        }
        
        /// <remarks/>
        public string LoggedInUsername {
            get {
                return this.loggedInUsernameField;
            }
            set {
                this.loggedInUsernameField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.example/")]
    public partial class FlowEndpoint {
        
        private System.Guid flowEndpointIDField;
        
        private string nameField;
        
        private string descriptionField;
        
        private string captionField;
        
        private System.Guid flowProcessIDField;
        
        private int isSubmittedStatusField;
        
        private int isSavedStatusField;
        
        private int manageByADManagerField;
        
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
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string Caption {
            get {
                return this.captionField;
            }
            set {
                this.captionField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid FlowProcessID {
            get {
                return this.flowProcessIDField;
            }
            set {
                this.flowProcessIDField = value;
            }
        }
        
        /// <remarks/>
        public int IsSubmittedStatus {
            get {
                return this.isSubmittedStatusField;
            }
            set {
                this.isSubmittedStatusField = value;
            }
        }
        
        /// <remarks/>
        public int IsSavedStatus {
            get {
                return this.isSavedStatusField;
            }
            set {
                this.isSavedStatusField = value;
            }
        }
        
        /// <remarks/>
        public int ManageByADManager {
            get {
                return this.manageByADManagerField;
            }
            set {
                this.manageByADManagerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.example/")]
    public partial class eDocumentInstance {
        
        private System.Guid eDocumentInstanceIDField;
        
        private System.Guid eDocumentTemplateVersionIDField;
        
        private System.Guid instanceIdField;
        
        private string externalReferenceIDField;
        
        private bool isSubmittedField;
        
        private bool isSavedField;
        
        private System.DateTime submittedOnField;
        
        private System.DateTime savedOnField;
        
        private System.DateTime createdOnField;
        
        private System.Guid submitUserIDField;
        
        private string hashField;
        
        private int sectionIndexField;
        
        private int pathIndexField;
        
        private byte[] binaryField;
        
        private System.Guid submittedByConsumerIDField;
        
        private bool isDeletedField;
        
        private string referenceNumberField;
        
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
        public System.Guid eDocumentTemplateVersionID {
            get {
                return this.eDocumentTemplateVersionIDField;
            }
            set {
                this.eDocumentTemplateVersionIDField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid InstanceId {
            get {
                return this.instanceIdField;
            }
            set {
                this.instanceIdField = value;
            }
        }
        
        /// <remarks/>
        public string ExternalReferenceID {
            get {
                return this.externalReferenceIDField;
            }
            set {
                this.externalReferenceIDField = value;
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
        public System.DateTime SubmittedOn {
            get {
                return this.submittedOnField;
            }
            set {
                this.submittedOnField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime SavedOn {
            get {
                return this.savedOnField;
            }
            set {
                this.savedOnField = value;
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
        public System.Guid SubmitUserID {
            get {
                return this.submitUserIDField;
            }
            set {
                this.submitUserIDField = value;
            }
        }
        
        /// <remarks/>
        public string Hash {
            get {
                return this.hashField;
            }
            set {
                this.hashField = value;
            }
        }
        
        /// <remarks/>
        public int SectionIndex {
            get {
                return this.sectionIndexField;
            }
            set {
                this.sectionIndexField = value;
            }
        }
        
        /// <remarks/>
        public int PathIndex {
            get {
                return this.pathIndexField;
            }
            set {
                this.pathIndexField = value;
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
        public bool IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.example/")]
    public partial class ReturnUrlOnConsumer {
        
        private System.Guid consumerIDField;
        
        private string sendUrlField;
        
        private string abortUrlField;
        
        private string saveUrlField;
        
        /// <remarks/>
        public System.Guid ConsumerID {
            get {
                return this.consumerIDField;
            }
            set {
                this.consumerIDField = value;
            }
        }
        
        /// <remarks/>
        public string SendUrl {
            get {
                return this.sendUrlField;
            }
            set {
                this.sendUrlField = value;
            }
        }
        
        /// <remarks/>
        public string AbortUrl {
            get {
                return this.abortUrlField;
            }
            set {
                this.abortUrlField = value;
            }
        }
        
        /// <remarks/>
        public string SaveUrl {
            get {
                return this.saveUrlField;
            }
            set {
                this.saveUrlField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.example/")]
    public partial class OppadConsumer {
        
        private string passwordField;
        
        private string urlGetPersonDataField;
        
        private string usernameField;
        
        /// <remarks/>
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public string UrlGetPersonData {
            get {
                return this.urlGetPersonDataField;
            }
            set {
                this.urlGetPersonDataField = value;
            }
        }
        
        /// <remarks/>
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.example/")]
    public partial class DeleteProfile {
        
        private System.Nullable<int> loggedInDeleteSavedMinutesField;
        
        private System.Nullable<int> loggedInDeleteSubmittedMinutesField;
        
        private System.Nullable<int> anonymousDeleteSubmittedMinutesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> LoggedInDeleteSavedMinutes {
            get {
                return this.loggedInDeleteSavedMinutesField;
            }
            set {
                this.loggedInDeleteSavedMinutesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> LoggedInDeleteSubmittedMinutes {
            get {
                return this.loggedInDeleteSubmittedMinutesField;
            }
            set {
                this.loggedInDeleteSubmittedMinutesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> AnonymousDeleteSubmittedMinutes {
            get {
                return this.anonymousDeleteSubmittedMinutesField;
            }
            set {
                this.anonymousDeleteSubmittedMinutesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.example/")]
    public partial class IsiConsumer {
        
        private System.Guid isiConsumerIdField;
        
        private string sourceSystemIdField;
        
        private string sourceSystemPasswordField;
        
        private string isiServiceUrlField;
        
        private string destinationSystemIDField;
        
        /// <remarks/>
        public System.Guid IsiConsumerId {
            get {
                return this.isiConsumerIdField;
            }
            set {
                this.isiConsumerIdField = value;
            }
        }
        
        /// <remarks/>
        public string SourceSystemId {
            get {
                return this.sourceSystemIdField;
            }
            set {
                this.sourceSystemIdField = value;
            }
        }
        
        /// <remarks/>
        public string SourceSystemPassword {
            get {
                return this.sourceSystemPasswordField;
            }
            set {
                this.sourceSystemPasswordField = value;
            }
        }
        
        /// <remarks/>
        public string IsiServiceUrl {
            get {
                return this.isiServiceUrlField;
            }
            set {
                this.isiServiceUrlField = value;
            }
        }
        
        /// <remarks/>
        public string DestinationSystemID {
            get {
                return this.destinationSystemIDField;
            }
            set {
                this.destinationSystemIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.example/")]
    public partial class ConsumerContext {
        
        private Consumer consumerField;
        
        private DsfConsumer dsfConsumerField;
        
        private EnhetsregisteretConsumer enhetsregisteretConsumerField;
        
        private IsiConsumer isiConsumerField;
        
        private DeleteProfile deleteProfileField;
        
        private OppadConsumer oppadConsumerField;
        
        private ReturnUrlOnConsumer returnUrlOnConsumerField;
        
        /// <remarks/>
        public Consumer Consumer {
            get {
                return this.consumerField;
            }
            set {
                this.consumerField = value;
            }
        }
        
        /// <remarks/>
        public DsfConsumer DsfConsumer {
            get {
                return this.dsfConsumerField;
            }
            set {
                this.dsfConsumerField = value;
            }
        }
        
        /// <remarks/>
        public EnhetsregisteretConsumer EnhetsregisteretConsumer {
            get {
                return this.enhetsregisteretConsumerField;
            }
            set {
                this.enhetsregisteretConsumerField = value;
            }
        }
        
        /// <remarks/>
        public IsiConsumer IsiConsumer {
            get {
                return this.isiConsumerField;
            }
            set {
                this.isiConsumerField = value;
            }
        }
        
        /// <remarks/>
        public DeleteProfile DeleteProfile {
            get {
                return this.deleteProfileField;
            }
            set {
                this.deleteProfileField = value;
            }
        }
        
        /// <remarks/>
        public OppadConsumer OppadConsumer {
            get {
                return this.oppadConsumerField;
            }
            set {
                this.oppadConsumerField = value;
            }
        }
        
        /// <remarks/>
        public ReturnUrlOnConsumer ReturnUrlOnConsumer {
            get {
                return this.returnUrlOnConsumerField;
            }
            set {
                this.returnUrlOnConsumerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.example/")]
    public partial class Consumer {
        
        private string availableCulturesField;
        
        private string authenticationMethodsField;
        
        private bool isSubscriberField;
        
        private System.Guid consumerIDField;
        
        private string commentField;
        
        private string usernameField;
        
        private string passwordField;
        
        private System.DateTime createdOnField;
        
        private System.Guid createdByConsumerIDField;
        
        private string nameField;
        
        private string address1Field;
        
        private string address2Field;
        
        private string cityField;
        
        private string zipField;
        
        private string telephoneField;
        
        private string telefaxField;
        
        private string emailAddressField;
        
        private string urlField;
        
        private string frontpageField;
        
        private string vpnField;
        
        private bool isTestField;
        
        private System.Guid parentConsumerIDField;
        
        private int installationTypeCodeField;
        
        private int operationModelField;
        
        private string additionalModulesField;
        
        private int encryptionModeField;
        
        private System.Guid encryptionKeyIdField;
        
        private string encryptionKeyNameField;
        
        private string encryptionKeyField;
        
        private string cssUrlField;
        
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
        public string AuthenticationMethods {
            get {
                return this.authenticationMethodsField;
            }
            set {
                this.authenticationMethodsField = value;
            }
        }
        
        /// <remarks/>
        public bool IsSubscriber {
            get {
                return this.isSubscriberField;
            }
            set {
                this.isSubscriberField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid ConsumerID {
            get {
                return this.consumerIDField;
            }
            set {
                this.consumerIDField = value;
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
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        /// <remarks/>
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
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
        public System.Guid CreatedByConsumerID {
            get {
                return this.createdByConsumerIDField;
            }
            set {
                this.createdByConsumerIDField = value;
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
        public string Address1 {
            get {
                return this.address1Field;
            }
            set {
                this.address1Field = value;
            }
        }
        
        /// <remarks/>
        public string Address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
            }
        }
        
        /// <remarks/>
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        public string Zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
            }
        }
        
        /// <remarks/>
        public string Telephone {
            get {
                return this.telephoneField;
            }
            set {
                this.telephoneField = value;
            }
        }
        
        /// <remarks/>
        public string Telefax {
            get {
                return this.telefaxField;
            }
            set {
                this.telefaxField = value;
            }
        }
        
        /// <remarks/>
        public string EmailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }
        
        /// <remarks/>
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        /// <remarks/>
        public string Frontpage {
            get {
                return this.frontpageField;
            }
            set {
                this.frontpageField = value;
            }
        }
        
        /// <remarks/>
        public string Vpn {
            get {
                return this.vpnField;
            }
            set {
                this.vpnField = value;
            }
        }
        
        /// <remarks/>
        public bool IsTest {
            get {
                return this.isTestField;
            }
            set {
                this.isTestField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid ParentConsumerID {
            get {
                return this.parentConsumerIDField;
            }
            set {
                this.parentConsumerIDField = value;
            }
        }
        
        /// <remarks/>
        public int InstallationTypeCode {
            get {
                return this.installationTypeCodeField;
            }
            set {
                this.installationTypeCodeField = value;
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
        public string AdditionalModules {
            get {
                return this.additionalModulesField;
            }
            set {
                this.additionalModulesField = value;
            }
        }
        
        /// <remarks/>
        public int EncryptionMode {
            get {
                return this.encryptionModeField;
            }
            set {
                this.encryptionModeField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid EncryptionKeyId {
            get {
                return this.encryptionKeyIdField;
            }
            set {
                this.encryptionKeyIdField = value;
            }
        }
        
        /// <remarks/>
        public string EncryptionKeyName {
            get {
                return this.encryptionKeyNameField;
            }
            set {
                this.encryptionKeyNameField = value;
            }
        }
        
        /// <remarks/>
        public string EncryptionKey {
            get {
                return this.encryptionKeyField;
            }
            set {
                this.encryptionKeyField = value;
            }
        }
        
        /// <remarks/>
        public string CssUrl {
            get {
                return this.cssUrlField;
            }
            set {
                this.cssUrlField = value;
            }
        }
    }
}
