namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.metadata {
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="MetadataFelt", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/metadata")]
    public class MetadataFelt : domain.MatrikkelComponentWithHistory {
        
        private long idField;

        private string navnField;
        
        [DataMember()]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string navn {
            get {
                return this.navnField;
            }
            set {
                this.navnField = value;
            }
        }
    }
}
