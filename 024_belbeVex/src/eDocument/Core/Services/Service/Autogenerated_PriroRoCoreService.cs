namespace eDocument.Core.Services.Service {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public abstract class GetInstanceDataGenericRequest : CoreServiceRequest {
        
        private string coreModelField;
        
        private SubmitUser submitUserField;

        private System.Nullable<System.Guid> adminUserIdField;

        private System.Guid eDocumentInstanceIDField;
        
        private string referenceNumberField;
        
        private string externalReferenceIdField;
        
        private System.Guid subscriberConsumerIDField;
        
        private ApiUser apiUserField;
        
        private bool skipAuthorizationField;
        
        private bool enableForSavedField;
        
        private bool includeUncommittedInstanceTasksField;
        
        public string CoreModel {
            get {
                return this.coreModelField;
            }
            set {
                this.coreModelField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> AdminUserId {
            get {
                return this.adminUserIdField;
            }
            set {
                this.adminUserIdField = value;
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
        
        public string ReferenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                this.referenceNumberField = value;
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
        
        public System.Guid SubscriberConsumerID {
            get {
                return this.subscriberConsumerIDField;
            }
            set {
                this.subscriberConsumerIDField = value;
            }
        }
        
        public ApiUser ApiUser {
            get {
                return this.apiUserField;
            }
            set {
                this.apiUserField = value;
            }
        }
        
        public bool SkipAuthorization {
            get {
                return this.skipAuthorizationField;
            }
            set {
                this.skipAuthorizationField = value;
            }
        }
        
        public bool EnableForSaved {
            get {
                return this.enableForSavedField;
            }
            set {
                this.enableForSavedField = value;
            }
        }
        
        public bool IncludeUncommittedInstanceTasks {
            get {
                return this.includeUncommittedInstanceTasksField;
            }
            set {
                this.includeUncommittedInstanceTasksField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class SubmitUser {
        
        private string usernameField;
        
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class ZipCode {
        
        private string zipField;
        
        private string cityField;
        
        private string kommunenummerField;
        
        private string kommunenavnField;
        
        public string Zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
            }
        }
        
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        public string Kommunenummer {
            get {
                return this.kommunenummerField;
            }
            set {
                this.kommunenummerField = value;
            }
        }
        
        public string Kommunenavn {
            get {
                return this.kommunenavnField;
            }
            set {
                this.kommunenavnField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class TemplateWithDevice {
        
        private string shortNameField;
        
        private string parentShortNameField;
        
        private string formIdField;
        
        private string parentFormIdField;
        
        private System.Guid templateIdField;

        private System.Nullable<System.Guid> parenteTemplateIdField;
        
        private System.Guid deviceIdField;
        
        private string deviceNameField;
        
        public string ShortName {
            get {
                return this.shortNameField;
            }
            set {
                this.shortNameField = value;
            }
        }
        
        public string ParentShortName {
            get {
                return this.parentShortNameField;
            }
            set {
                this.parentShortNameField = value;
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
        
        public string ParentFormId {
            get {
                return this.parentFormIdField;
            }
            set {
                this.parentFormIdField = value;
            }
        }
        
        public System.Guid TemplateId {
            get {
                return this.templateIdField;
            }
            set {
                this.templateIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> ParenteTemplateId {
            get {
                return this.parenteTemplateIdField;
            }
            set {
                this.parenteTemplateIdField = value;
            }
        }
        
        public System.Guid DeviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
            }
        }
        
        public string DeviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class Device {
        
        private string nameField;
        
        private System.Guid idField;
        
        private string capabilitesField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Capabilites {
            get {
                return this.capabilitesField;
            }
            set {
                this.capabilitesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class SearchResult {
        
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
        
        public System.Guid InstanceID {
            get {
                return this.instanceIDField;
            }
            set {
                this.instanceIDField = value;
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
        
        public System.DateTime SubmittedOn {
            get {
                return this.submittedOnField;
            }
            set {
                this.submittedOnField = value;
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
        
        public string ConsumerUserName {
            get {
                return this.consumerUserNameField;
            }
            set {
                this.consumerUserNameField = value;
            }
        }
        
        public string ConsumerName {
            get {
                return this.consumerNameField;
            }
            set {
                this.consumerNameField = value;
            }
        }
        
        public string TemplateName {
            get {
                return this.templateNameField;
            }
            set {
                this.templateNameField = value;
            }
        }
        
        public bool IsUserLoggedIn {
            get {
                return this.isUserLoggedInField;
            }
            set {
                this.isUserLoggedInField = value;
            }
        }
        
        public string SearchKeys {
            get {
                return this.searchKeysField;
            }
            set {
                this.searchKeysField = value;
            }
        }
        
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class FlowEndpoint {
        
        private System.Guid flowEndpointIDField;
        
        private string nameField;
        
        private string descriptionField;
        
        private string captionField;
        
        private System.Guid flowProcessIDField;
        
        private int manageByADManagerField;
        
        public System.Guid FlowEndpointID {
            get {
                return this.flowEndpointIDField;
            }
            set {
                this.flowEndpointIDField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public string Caption {
            get {
                return this.captionField;
            }
            set {
                this.captionField = value;
            }
        }
        
        public System.Guid FlowProcessID {
            get {
                return this.flowProcessIDField;
            }
            set {
                this.flowProcessIDField = value;
            }
        }
        
        public int ManageByADManager {
            get {
                return this.manageByADManagerField;
            }
            set {
                this.manageByADManagerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class eDocumentInstance {
        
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
        
        private System.Nullable<System.Guid> periodOnSubscriptionIdField;

        public System.Guid eDocumentInstanceID {
            get {
                return this.eDocumentInstanceIDField;
            }
            set {
                this.eDocumentInstanceIDField = value;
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
        
        public System.Guid InstanceId {
            get {
                return this.instanceIdField;
            }
            set {
                this.instanceIdField = value;
            }
        }
        
        public string ExternalReferenceID {
            get {
                return this.externalReferenceIDField;
            }
            set {
                this.externalReferenceIDField = value;
            }
        }
        
        public bool IsSubmitted {
            get {
                return this.isSubmittedField;
            }
            set {
                this.isSubmittedField = value;
            }
        }
        
        public bool IsSaved {
            get {
                return this.isSavedField;
            }
            set {
                this.isSavedField = value;
            }
        }
        
        public System.DateTime SubmittedOn {
            get {
                return this.submittedOnField;
            }
            set {
                this.submittedOnField = value;
            }
        }
        
        public System.DateTime SavedOn {
            get {
                return this.savedOnField;
            }
            set {
                this.savedOnField = value;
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
        
        public System.Guid SubmitUserID {
            get {
                return this.submitUserIDField;
            }
            set {
                this.submitUserIDField = value;
            }
        }
        
        public string Hash {
            get {
                return this.hashField;
            }
            set {
                this.hashField = value;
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
        
        public int PathIndex {
            get {
                return this.pathIndexField;
            }
            set {
                this.pathIndexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Binary {
            get {
                return this.binaryField;
            }
            set {
                this.binaryField = value;
            }
        }
        
        public System.Guid SubmittedByConsumerID {
            get {
                return this.submittedByConsumerIDField;
            }
            set {
                this.submittedByConsumerIDField = value;
            }
        }
        
        public bool IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> PeriodOnSubscriptionId {
            get {
                return this.periodOnSubscriptionIdField;
            }
            set {
                this.periodOnSubscriptionIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class ReturnUrlOnConsumer {
        
        private System.Guid consumerIDField;
        
        private string sendUrlField;
        
        private string abortUrlField;
        
        private string saveUrlField;
        
        public System.Guid ConsumerID {
            get {
                return this.consumerIDField;
            }
            set {
                this.consumerIDField = value;
            }
        }
        
        public string SendUrl {
            get {
                return this.sendUrlField;
            }
            set {
                this.sendUrlField = value;
            }
        }
        
        public string AbortUrl {
            get {
                return this.abortUrlField;
            }
            set {
                this.abortUrlField = value;
            }
        }
        
        public string SaveUrl {
            get {
                return this.saveUrlField;
            }
            set {
                this.saveUrlField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class DeleteProfile {
        
        private System.Guid idField;
        
        private System.Guid customerIdField;
        
        private System.DateTime createdOnField;
        
        private System.Nullable<int> loggedIn_DeleteSavedField;
        
        private System.Nullable<int> loggedIn_DeleteSubmittedField;
        
        private System.Nullable<int> anonymous_DeleteSubmittedField;

        private System.Nullable<int> deletePrefillDataField;

        private System.Nullable<int> deleteUserField;

        private System.Nullable<System.Guid> createdByCustomerIdField;

        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public System.Guid CustomerId {
            get {
                return this.customerIdField;
            }
            set {
                this.customerIdField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> LoggedIn_DeleteSaved {
            get {
                return this.loggedIn_DeleteSavedField;
            }
            set {
                this.loggedIn_DeleteSavedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> LoggedIn_DeleteSubmitted {
            get {
                return this.loggedIn_DeleteSubmittedField;
            }
            set {
                this.loggedIn_DeleteSubmittedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Anonymous_DeleteSubmitted {
            get {
                return this.anonymous_DeleteSubmittedField;
            }
            set {
                this.anonymous_DeleteSubmittedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DeletePrefillData {
            get {
                return this.deletePrefillDataField;
            }
            set {
                this.deletePrefillDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DeleteUser {
            get {
                return this.deleteUserField;
            }
            set {
                this.deleteUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> CreatedByCustomerId {
            get {
                return this.createdByCustomerIdField;
            }
            set {
                this.createdByCustomerIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class Consumer {
        
        private string availableCulturesField;
        
        private bool isSubscriberField;
        
        private System.Guid consumerIDField;
        
        private string commentField;
        
        private string usernameField;
        
        private string passwordField;
        
        private System.DateTime createdOnField;

        private System.Nullable<System.Guid> createdByConsumerIDField;

        private string nameField;
        
        private string orgNoField;
        
        private string address1Field;
        
        private string address2Field;
        
        private string cityField;
        
        private string zipField;
        
        private string telephoneField;
        
        private string emailAddressAbortedProcessField;
        
        private string telefaxField;
        
        private string emailAddressField;
        
        private string urlField;
        
        private string imageUrlField;
        
        private string frontpageField;
        
        private string vpnField;
        
        private bool isTestField;

        private System.Nullable<System.Guid> parentConsumerIDField;

        private int installationTypeCodeField;
        
        private int operationModelField;
        
        private string additionalModulesField;
        
        private string jsonPropertiesField;
        
        private System.Nullable<int> encryptionModeField;
        
        private System.Nullable<System.Guid> encryptionKeyIdField;
        
        private string encryptionKeyField;
        
        private string cssUrlField;
        
        private string propertyBagField;

        private string httpPostUrlField;

        public string AvailableCultures {
            get {
                return this.availableCulturesField;
            }
            set {
                this.availableCulturesField = value;
            }
        }
        
        public bool IsSubscriber {
            get {
                return this.isSubscriberField;
            }
            set {
                this.isSubscriberField = value;
            }
        }
        
        // The server's consumer names its ID Id.
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        public System.Guid ConsumerID {
            get {
                return this.consumerIDField;
            }
            set {
                this.consumerIDField = value;
            }
        }
        
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> CreatedByConsumerID {
            get {
                return this.createdByConsumerIDField;
            }
            set {
                this.createdByConsumerIDField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string OrgNo {
            get {
                return this.orgNoField;
            }
            set {
                this.orgNoField = value;
            }
        }
        
        public string Address1 {
            get {
                return this.address1Field;
            }
            set {
                this.address1Field = value;
            }
        }
        
        public string Address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
            }
        }
        
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        public string Zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
            }
        }
        
        public string Telephone {
            get {
                return this.telephoneField;
            }
            set {
                this.telephoneField = value;
            }
        }
        
        public string EmailAddressAbortedProcess {
            get {
                return this.emailAddressAbortedProcessField;
            }
            set {
                this.emailAddressAbortedProcessField = value;
            }
        }
        
        public string Telefax {
            get {
                return this.telefaxField;
            }
            set {
                this.telefaxField = value;
            }
        }
        
        public string EmailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }
        
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        public string ImageUrl {
            get {
                return this.imageUrlField;
            }
            set {
                this.imageUrlField = value;
            }
        }
        
        public string Frontpage {
            get {
                return this.frontpageField;
            }
            set {
                this.frontpageField = value;
            }
        }
        
        public string Vpn {
            get {
                return this.vpnField;
            }
            set {
                this.vpnField = value;
            }
        }
        
        public bool IsTest {
            get {
                return this.isTestField;
            }
            set {
                this.isTestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> ParentConsumerID {
            get {
                return this.parentConsumerIDField;
            }
            set {
                this.parentConsumerIDField = value;
            }
        }
        
        public int InstallationTypeCode {
            get {
                return this.installationTypeCodeField;
            }
            set {
                this.installationTypeCodeField = value;
            }
        }
        
        public int OperationModel {
            get {
                return this.operationModelField;
            }
            set {
                this.operationModelField = value;
            }
        }
        
        public string AdditionalModules {
            get {
                return this.additionalModulesField;
            }
            set {
                this.additionalModulesField = value;
            }
        }
        
        public string JsonProperties {
            get {
                return this.jsonPropertiesField;
            }
            set {
                this.jsonPropertiesField = value;
            }
        }
        
        // Nullable as the server's customer sends them (xsi:nil when not set).
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> EncryptionMode {
            get {
                return this.encryptionModeField;
            }
            set {
                this.encryptionModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> EncryptionKeyId {
            get {
                return this.encryptionKeyIdField;
            }
            set {
                this.encryptionKeyIdField = value;
            }
        }
        
        public string EncryptionKey {
            get {
                return this.encryptionKeyField;
            }
            set {
                this.encryptionKeyField = value;
            }
        }
        
        public string CssUrl {
            get {
                return this.cssUrlField;
            }
            set {
                this.cssUrlField = value;
            }
        }
        
        public string PropertyBag {
            get {
                return this.propertyBagField;
            }
            set {
                this.propertyBagField = value;
            }
        }

        public string HttpPostUrl {
            get {
                return this.httpPostUrlField;
            }
            set {
                this.httpPostUrlField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class ConsumerContext {
        
        private Consumer consumerField;
        
        private DsfCustomer dsfConsumerField;
        
        private EnhetsregisteretCustomer enhetsregisteretConsumerField;
        
        private DeleteProfile deleteProfileField;

        private ReturnUrlOnConsumer returnUrlOnConsumerField;

        public Consumer Consumer {
            get {
                return this.consumerField;
            }
            set {
                this.consumerField = value;
            }
        }
        
        public DsfCustomer DsfConsumer {
            get {
                return this.dsfConsumerField;
            }
            set {
                this.dsfConsumerField = value;
            }
        }
        
        public EnhetsregisteretCustomer EnhetsregisteretConsumer {
            get {
                return this.enhetsregisteretConsumerField;
            }
            set {
                this.enhetsregisteretConsumerField = value;
            }
        }
        
        public DeleteProfile DeleteProfile {
            get {
                return this.deleteProfileField;
            }
            set {
                this.deleteProfileField = value;
            }
        }

        public ReturnUrlOnConsumer ReturnUrlOnConsumer {
            get {
                return this.returnUrlOnConsumerField;
            }
            set {
                this.returnUrlOnConsumerField = value;
            }
        }
    }
}
