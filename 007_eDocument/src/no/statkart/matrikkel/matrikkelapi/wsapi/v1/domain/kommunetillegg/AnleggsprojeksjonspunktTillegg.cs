namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg {

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="AnleggsprojeksjonspunktTillegg", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommunetillegg")]
        public class AnleggsprojeksjonspunktTillegg : MatrikkelComponent {
            
            private string grensepunktnummerField;
            
            private AnleggsprojeksjonspunktReferanseList anleggsprojeksjonspunktReferanserField;
        
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
            public string grensepunktnummer {
                get {
                    return this.grensepunktnummerField;
                }
                set {
                    this.grensepunktnummerField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
            public AnleggsprojeksjonspunktReferanseList anleggsprojeksjonspunktReferanser {
                get {
                    return this.anleggsprojeksjonspunktReferanserField;
                }
                set {
                    this.anleggsprojeksjonspunktReferanserField = value;
                }
            }
        }
}
