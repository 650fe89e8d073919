namespace eDocument.Core.Services.Service {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class FlowStatus2 {
        
        private string nameField;
        
        private System.Guid statusIdField;
        
        private bool isLockedField;
        
        private FlowEndpoint2 parentEndpointField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public System.Guid StatusId {
            get {
                return this.statusIdField;
            }
            set {
                this.statusIdField = value;
            }
        }
        
        public bool IsLocked {
            get {
                return this.isLockedField;
            }
            set {
                this.isLockedField = value;
            }
        }
        
        public FlowEndpoint2 ParentEndpoint {
            get {
                return this.parentEndpointField;
            }
            set {
                this.parentEndpointField = value;
            }
        }
    }
}
