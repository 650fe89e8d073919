namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg {

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="TeiggrenseTillegg", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommunetillegg")]
        public class TeiggrenseTillegg : MatrikkelComponent {
            
            private string informasjonField;
            
            private TeiggrenseReferanseList teiggrenseReferanserField;
        
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
            public string informasjon {
                get {
                    return this.informasjonField;
                }
                set {
                    this.informasjonField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
            public TeiggrenseReferanseList teiggrenseReferanser {
                get {
                    return this.teiggrenseReferanserField;
                }
                set {
                    this.teiggrenseReferanserField = value;
                }
            }
        }
}
