namespace eDocument.Core.Services.Service {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class IntegrationItem {
        
        private IntegrationItemSource sourceField;
        
        private string sourceCommentField;
        
        private KeyValue keyValueField;
        
        private DependentValue[] dependentValueField;
        
        public IntegrationItemSource Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        public string SourceComment {
            get {
                return this.sourceCommentField;
            }
            set {
                this.sourceCommentField = value;
            }
        }
        
        public KeyValue KeyValue {
            get {
                return this.keyValueField;
            }
            set {
                this.keyValueField = value;
            }
        }
        
        public DependentValue[] DependentValue {
            get {
                return this.dependentValueField;
            }
            set {
                this.dependentValueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class DependentValue {
        
        private string fieldNameField;
        
        private string fieldValueField;
        
        private System.Guid dependentValueIDField;
        
        private System.Guid keyValueIDField;
        
        public string FieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
            }
        }
        
        public string FieldValue {
            get {
                return this.fieldValueField;
            }
            set {
                this.fieldValueField = value;
            }
        }
        
        public System.Guid DependentValueID {
            get {
                return this.dependentValueIDField;
            }
            set {
                this.dependentValueIDField = value;
            }
        }
        
        public System.Guid KeyValueID {
            get {
                return this.keyValueIDField;
            }
            set {
                this.keyValueIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class KeyValue {
        
        private string fieldCaptionField;
        
        private string fieldValueField;
        
        private string startDateField;
        
        private string endDateField;
        
        private int sequenceField;
        
        private System.Guid parentKeyValueIDField;
        
        private System.Guid keyValueIDField;
        
        private string fieldRelationNameField;
        
        private System.Guid createdByConsumerIDField;
        
        private System.Guid eDocumentTemplateIDField;
        
        private System.Guid subscriptionIDField;
        
        private System.Guid fieldRelationIDField;
        
        public string FieldCaption {
            get {
                return this.fieldCaptionField;
            }
            set {
                this.fieldCaptionField = value;
            }
        }
        
        public string FieldValue {
            get {
                return this.fieldValueField;
            }
            set {
                this.fieldValueField = value;
            }
        }
        
        public string StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        public string EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        public int Sequence {
            get {
                return this.sequenceField;
            }
            set {
                this.sequenceField = value;
            }
        }
        
        public System.Guid ParentKeyValueID {
            get {
                return this.parentKeyValueIDField;
            }
            set {
                this.parentKeyValueIDField = value;
            }
        }
        
        public System.Guid KeyValueID {
            get {
                return this.keyValueIDField;
            }
            set {
                this.keyValueIDField = value;
            }
        }
        
        public string FieldRelationName {
            get {
                return this.fieldRelationNameField;
            }
            set {
                this.fieldRelationNameField = value;
            }
        }
        
        public System.Guid CreatedByConsumerID {
            get {
                return this.createdByConsumerIDField;
            }
            set {
                this.createdByConsumerIDField = value;
            }
        }
        
        public System.Guid eDocumentTemplateID {
            get {
                return this.eDocumentTemplateIDField;
            }
            set {
                this.eDocumentTemplateIDField = value;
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
        
        public System.Guid FieldRelationID {
            get {
                return this.fieldRelationIDField;
            }
            set {
                this.fieldRelationIDField = value;
            }
        }
    }
}
