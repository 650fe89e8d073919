namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg {

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="KretsTillegg", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommunetillegg")]
        public class KretsTillegg : MatrikkelComponent {
            
            private KretsReferanseList kretsReferanserField;
            
            private KommentarList kommentarerField;
        
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
            public KretsReferanseList kretsReferanser {
                get {
                    return this.kretsReferanserField;
                }
                set {
                    this.kretsReferanserField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
            public KommentarList kommentarer {
                get {
                    return this.kommentarerField;
                }
                set {
                    this.kommentarerField = value;
                }
            }
        }
}
