namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg {

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="TeiggrensepunktTillegg", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommunetillegg")]
        public class TeiggrensepunktTillegg : MatrikkelComponent {
            
            private string grensepunktnummerField;
            
            private TeiggrensepunktReferanseList teiggrensepunktReferanserField;
        
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
            public string grensepunktnummer {
                get {
                    return this.grensepunktnummerField;
                }
                set {
                    this.grensepunktnummerField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
            public TeiggrensepunktReferanseList teiggrensepunktReferanser {
                get {
                    return this.teiggrensepunktReferanserField;
                }
                set {
                    this.teiggrensepunktReferanserField = value;
                }
            }
        }
}
