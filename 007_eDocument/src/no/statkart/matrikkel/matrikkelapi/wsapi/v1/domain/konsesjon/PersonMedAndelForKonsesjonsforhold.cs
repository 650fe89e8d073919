namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.konsesjon {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PersonMedAndelForKonsesjonsforhold", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/konsesjon")]
    public partial class PersonMedAndelForKonsesjonsforhold : MatrikkelComponentWithHistory {
        
        private long idField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.person.PersonId personIdField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.util.Andel andelField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.person.PersonId personId {
            get {
                return this.personIdField;
            }
            set {
                this.personIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.util.Andel andel {
            get {
                return this.andelField;
            }
            set {
                this.andelField = value;
            }
        }
    }
}
