namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Posisjonskvalitet", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri")]
    public partial class Posisjonskvalitet : MatrikkelComponent
    {
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.koder.MalemetodeKodeId malemetodeIdField;
        
        private int noyaktighetField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.koder.MalemetodeKodeId malemetodeId {
            get {
                return this.malemetodeIdField;
            }
            set {
                this.malemetodeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int noyaktighet {
            get {
                return this.noyaktighetField;
            }
            set {
                this.noyaktighetField = value;
            }
        }
    }
}
