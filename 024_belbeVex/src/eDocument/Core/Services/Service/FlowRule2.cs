namespace eDocument.Core.Services.Service {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class FlowRule2 {
        
        private string nameField;
        
        private FlowStatus2 fromStatusField;
        
        private FlowStatus2 toStatusField;
        
        private string captionField;
        
        private string ruleFieldField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public FlowStatus2 FromStatus {
            get {
                return this.fromStatusField;
            }
            set {
                this.fromStatusField = value;
            }
        }
        
        public FlowStatus2 ToStatus {
            get {
                return this.toStatusField;
            }
            set {
                this.toStatusField = value;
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
        
        public string RuleField {
            get {
                return this.ruleFieldField;
            }
            set {
                this.ruleFieldField = value;
            }
        }
    }
}
