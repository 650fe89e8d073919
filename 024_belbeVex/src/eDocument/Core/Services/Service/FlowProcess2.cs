namespace eDocument.Core.Services.Service {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class FlowProcess2 {
        
        private string nameField;
        
        private FlowRule2[] rulesField;
        
        private FlowStatus2 startStatusField;
        
        private string authorizationTypeField;
        
        private bool isMessagesEnabledField;
        
        private bool isSectionNotesEnabledField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public FlowRule2[] Rules {
            get {
                return this.rulesField;
            }
            set {
                this.rulesField = value;
            }
        }
        
        public FlowStatus2 StartStatus {
            get {
                return this.startStatusField;
            }
            set {
                this.startStatusField = value;
            }
        }
        
        public string AuthorizationType {
            get {
                return this.authorizationTypeField;
            }
            set {
                this.authorizationTypeField = value;
            }
        }
        
        public bool IsMessagesEnabled {
          get => this.isMessagesEnabledField;
          set => this.isMessagesEnabledField = value;
        }

        public bool IsSectionNotesEnabled
        {
            get { return this.isSectionNotesEnabledField; }
            set { this.isSectionNotesEnabledField = value; }
        }
    }
}
