using System.Diagnostics;
using System.Runtime.Serialization;
using no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet;

namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CurveDirection", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri")]
    public partial class CurveDirection : MatrikkelComponentWithHistory
    {
        private long idField;
        
        private bool signedField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.TeiggrenseId grenselinjeIdField;
        
        private UUID uuidField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool signed {
            get {
                return this.signedField;
            }
            set {
                this.signedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.TeiggrenseId grenselinjeId {
            get {
                return this.grenselinjeIdField;
            }
            set {
                this.grenselinjeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public UUID uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }
}
