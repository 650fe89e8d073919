namespace eDocument.Viewer.Services
{
    using System.Data.SqlTypes;
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class CopyInstanceRequest : ViewerRequest {
        
        private SubmitUser submitUserField;
        
        private System.Guid copyInstanceIdField;
        
        private System.Guid newInstanceIdField;
        
        private bool enableCopyFromDeletedInstanceField;
        
        private bool enableCopyFromSavedInstanceField;
        
        private bool copyToSameVersionField;
        
        private System.Guid subscriberConsumerIdField;
        
        private Authorization authorizeForField;
        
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
        public System.Guid CopyInstanceId {
            get {
                return this.copyInstanceIdField;
            }
            set {
                this.copyInstanceIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid NewInstanceId {
            get {
                return this.newInstanceIdField;
            }
            set {
                this.newInstanceIdField = value;
            }
        }
        
        /// <remarks/>
        public bool EnableCopyFromDeletedInstance {
            get {
                return this.enableCopyFromDeletedInstanceField;
            }
            set {
                this.enableCopyFromDeletedInstanceField = value;
            }
        }
        
        /// <remarks/>
        public bool EnableCopyFromSavedInstance {
            get {
                return this.enableCopyFromSavedInstanceField;
            }
            set {
                this.enableCopyFromSavedInstanceField = value;
            }
        }
        
        /// <remarks/>
        public bool CopyToSameVersion {
            get {
                return this.copyToSameVersionField;
            }
            set {
                this.copyToSameVersionField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid SubscriberConsumerId {
            get {
                return this.subscriberConsumerIdField;
            }
            set {
                this.subscriberConsumerIdField = value;
            }
        }
        
        /// <remarks/>
        public Authorization AuthorizeFor {
            get {
                return this.authorizeForField;
            }
            set {
                this.authorizeForField = value;
            }
        }
    }
}
