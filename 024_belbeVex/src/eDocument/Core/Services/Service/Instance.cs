namespace eDocument.Core.Services.Service {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class Instance {
        
        private string instanceNameField;
        
        private string queryStringField;
        
        private System.Guid flowObjectIDField;
        
        private System.Guid flowStatusIDField;
        
        private System.Guid flowEndpointIDField;
        
        private System.DateTime flowUpdatedOnField;
        
        private string flowStatusNameField;
        
        private string flowEndpointNameField;
        
        private string flowCurrentUsernameField;
        
        private string periodOnSubscriptionNameField;
        
        private System.Nullable<System.DateTime> periodOnSubscriptionStartDateField;
        
        private System.Nullable<System.DateTime> periodOnSubscriptionStopDateField;
        
        private System.Guid submittedByConsumerIDField;
        
        private System.Guid submitUserIDField;
        
        private string hashField;
        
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
        
        private string metaField;

        private System.Nullable<int> savedWithSecurityLevelField;

        private string flowAuthorizationTypeField;

        public string InstanceName {
            get {
                return this.instanceNameField;
            }
            set {
                this.instanceNameField = value;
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
        
        public System.Guid FlowObjectID {
            get {
                return this.flowObjectIDField;
            }
            set {
                this.flowObjectIDField = value;
            }
        }
        
        public System.Guid FlowStatusID {
            get {
                return this.flowStatusIDField;
            }
            set {
                this.flowStatusIDField = value;
            }
        }
        
        public System.Guid FlowEndpointID {
            get {
                return this.flowEndpointIDField;
            }
            set {
                this.flowEndpointIDField = value;
            }
        }
        
        public System.DateTime FlowUpdatedOn {
            get {
                return this.flowUpdatedOnField;
            }
            set {
                this.flowUpdatedOnField = value;
            }
        }
        
        public string FlowStatusName {
            get {
                return this.flowStatusNameField;
            }
            set {
                this.flowStatusNameField = value;
            }
        }
        
        public string FlowEndpointName {
            get {
                return this.flowEndpointNameField;
            }
            set {
                this.flowEndpointNameField = value;
            }
        }
        
        public string FlowCurrentUsername {
            get {
                return this.flowCurrentUsernameField;
            }
            set {
                this.flowCurrentUsernameField = value;
            }
        }
        
        public string PeriodOnSubscriptionName {
            get {
                return this.periodOnSubscriptionNameField;
            }
            set {
                this.periodOnSubscriptionNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> PeriodOnSubscriptionStartDate {
            get {
                return this.periodOnSubscriptionStartDateField;
            }
            set {
                this.periodOnSubscriptionStartDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> PeriodOnSubscriptionStopDate {
            get {
                return this.periodOnSubscriptionStopDateField;
            }
            set {
                this.periodOnSubscriptionStopDateField = value;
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
        
        public string SubmittedByConsumerName {
            get {
                return this.submittedByConsumerNameField;
            }
            set {
                this.submittedByConsumerNameField = value;
            }
        }
        
        public string SubmittedByConsumerUsername {
            get {
                return this.submittedByConsumerUsernameField;
            }
            set {
                this.submittedByConsumerUsernameField = value;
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
        
        public System.Guid eDocumentInstanceID {
            get {
                return this.eDocumentInstanceIDField;
            }
            set {
                this.eDocumentInstanceIDField = value;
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
        
        public System.DateTime UpdatedOn {
            get {
                return this.updatedOnField;
            }
            set {
                this.updatedOnField = value;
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
        
        public string ReferenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                this.referenceNumberField = value;
            }
        }
        
        public bool IsCoreModelDeleted {
            get {
                return this.isCoreModelDeletedField;
            }
            set {
                this.isCoreModelDeletedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> CoreModelDeletedOn {
            get {
                return this.coreModelDeletedOnField;
            }
            set {
                this.coreModelDeletedOnField = value;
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
        
        public string FormID {
            get {
                return this.formIDField;
            }
            set {
                this.formIDField = value;
            }
        }

        public string ShortName {
            get {
                return this.shortNameField;
            }
            set {
                this.shortNameField = value;
            }
        }

        public string InstanceNamePostfix {
            get {
                return this.instanceNamePostfixField;
            }
            set {
                this.instanceNamePostfixField = value;
            }
        }
        
        public string Meta {
            get {
                return this.metaField;
            }
            set {
                this.metaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SavedWithSecurityLevel {
            get {
                return this.savedWithSecurityLevelField;
            }
            set {
                this.savedWithSecurityLevelField = value;
            }
        }

        public string FlowAuthorizationType {
            get {
                return this.flowAuthorizationTypeField;
            }
            set {
                this.flowAuthorizationTypeField = value;
            }
        }
    }
}
