namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg {

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="TeigTillegg", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommunetillegg")]
        public class TeigTillegg : MatrikkelComponent {
            
            private string informasjonField;
            
            private TeigReferanseList teigReferanserField;
        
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
            public TeigReferanseList teigReferanser {
                get {
                    return this.teigReferanserField;
                }
                set {
                    this.teigReferanserField = value;
                }
            }
        }
}
