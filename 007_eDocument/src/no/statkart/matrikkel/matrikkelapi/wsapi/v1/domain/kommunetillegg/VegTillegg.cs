namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg {

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="VegTillegg", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommunetillegg")]
        public class VegTillegg : MatrikkelComponent {
            
            private VegReferanseList vegReferanserField;
            
            private KommentarList kommentarerField;
        
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
            public VegReferanseList vegReferanser {
                get {
                    return this.vegReferanserField;
                }
                set {
                    this.vegReferanserField = value;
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
