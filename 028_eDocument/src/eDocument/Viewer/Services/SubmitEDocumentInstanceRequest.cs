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
    public class SubmitEDocumentInstanceRequest : PersistEDocumentInstanceRequest {
        
        private bool synchronousProcessingField;
        
        private string workflowFlowruleNameField;
        
        /// <remarks/>
        public bool SynchronousProcessing {
            get {
                return this.synchronousProcessingField;
            }
            set {
                this.synchronousProcessingField = value;
            }
        }
        
        /// <remarks/>
        public string WorkflowFlowruleName {
            get {
                return this.workflowFlowruleNameField;
            }
            set {
                this.workflowFlowruleNameField = value;
            }
        }
    }
}
