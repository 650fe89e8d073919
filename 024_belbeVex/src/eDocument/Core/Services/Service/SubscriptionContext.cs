namespace eDocument.Core.Services.Service {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class SubscriptionContext {
        
        private string availableCulturesField;
        
        private System.Guid subscriptionIDField;
        
        private IntegrationItem[] integrationItemsField;
        
        private ReadMore[] readMoreItemsField;
        
        private SignModes signModeField;
        
        private SignObjects signObjectField;
        
        private ReturnUrlOnSubscription returnUrlOnSubscriptionField;
        
        private System.Nullable<int> encryptionModeField;

        private System.Guid encryptionKeyIdField;

        private string encryptionKeyNameField;

        private string encryptionKeyField;

        private int operationModelField;

        private System.Nullable<int> securityLevelField;

        private bool difiSignField;

        private System.Guid periodOnSubscriptionIdField;

        private bool publisherIsActiveField;

        private bool subscriberIsActiveField;

        public string AvailableCultures {
            get {
                return this.availableCulturesField;
            }
            set {
                this.availableCulturesField = value;
            }
        }
        
        public System.Guid SubscriptionID {
            get {
                return this.subscriptionIDField;
            }
            set {
                this.subscriptionIDField = value;
            }
        }
        
        public IntegrationItem[] IntegrationItems {
            get {
                return this.integrationItemsField;
            }
            set {
                this.integrationItemsField = value;
            }
        }
        
        public ReadMore[] ReadMoreItems {
            get {
                return this.readMoreItemsField;
            }
            set {
                this.readMoreItemsField = value;
            }
        }
        
        public SignModes SignMode {
            get {
                return this.signModeField;
            }
            set {
                this.signModeField = value;
            }
        }
        
        public SignObjects SignObject {
            get {
                return this.signObjectField;
            }
            set {
                this.signObjectField = value;
            }
        }

        public ReturnUrlOnSubscription ReturnUrlOnSubscription {
            get {
                return this.returnUrlOnSubscriptionField;
            }
            set {
                this.returnUrlOnSubscriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> EncryptionMode {
            get {
                return this.encryptionModeField;
            }
            set {
                this.encryptionModeField = value;
            }
        }
        
        public System.Guid EncryptionKeyId {
            get {
                return this.encryptionKeyIdField;
            }
            set {
                this.encryptionKeyIdField = value;
            }
        }
        
        public string EncryptionKeyName {
            get {
                return this.encryptionKeyNameField;
            }
            set {
                this.encryptionKeyNameField = value;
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
        
        public int OperationModel {
            get {
                return this.operationModelField;
            }
            set {
                this.operationModelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SecurityLevel {
            get {
                return this.securityLevelField;
            }
            set {
                this.securityLevelField = value;
            }
        }
        
        public bool DifiSign {
            get {
                return this.difiSignField;
            }
            set {
                this.difiSignField = value;
            }
        }
        
        public System.Guid PeriodOnSubscriptionId {
            get {
                return this.periodOnSubscriptionIdField;
            }
            set {
                this.periodOnSubscriptionIdField = value;
            }
        }

        public bool PublisherIsActive {
            get {
                return this.publisherIsActiveField;
            }
            set {
                this.publisherIsActiveField = value;
            }
        }
        
        public bool SubscriberIsActive {
            get {
                return this.subscriberIsActiveField;
            }
            set {
                this.subscriberIsActiveField = value;
            }
        }
    }
}
