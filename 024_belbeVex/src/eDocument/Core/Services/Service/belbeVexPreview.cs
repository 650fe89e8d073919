namespace eDocument.Core.Services.Service {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class eDocumentPreview {
        
        private Resource[] resourcesField;
        
        private System.Guid eDocumentPreviewIDField;
        
        private ValidationModes forwardValidationModeField;
        
        private ValidationModes backwardValidationModeField;
        
        private byte[] binaryField;
        
        private string modelXmlField;
        
        private string jsonPreviewField;
        
        public Resource[] Resources {
            get {
                return this.resourcesField;
            }
            set {
                this.resourcesField = value;
            }
        }
        
        public System.Guid eDocumentPreviewID {
            get {
                return this.eDocumentPreviewIDField;
            }
            set {
                this.eDocumentPreviewIDField = value;
            }
        }
        
        public ValidationModes ForwardValidationMode {
            get {
                return this.forwardValidationModeField;
            }
            set {
                this.forwardValidationModeField = value;
            }
        }
        
        public ValidationModes BackwardValidationMode {
            get {
                return this.backwardValidationModeField;
            }
            set {
                this.backwardValidationModeField = value;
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
        
        public string ModelXml {
            get {
                return this.modelXmlField;
            }
            set {
                this.modelXmlField = value;
            }
        }
        
        public string JsonPreview {
            get {
                return this.jsonPreviewField;
            }
            set {
                this.jsonPreviewField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class Resource {
        
        private byte[] binaryField;
        
        private string cultureField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Binary {
            get {
                return this.binaryField;
            }
            set {
                this.binaryField = value;
            }
        }
        
        public string Culture {
            get {
                return this.cultureField;
            }
            set {
                this.cultureField = value;
            }
        }
    }
}
