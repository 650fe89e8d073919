namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg {

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="AdresseTillegg", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommunetillegg")]
        public class AdresseTillegg : MatrikkelComponent {
            
            private string kartbladField;
            
            private KommentarList kommentarerField;
            
            private AdresseReferanseList adresseReferanserField;
        
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
            public string kartblad {
                get {
                    return this.kartbladField;
                }
                set {
                    this.kartbladField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
            public KommentarList kommentarer {
                get {
                    return this.kommentarerField;
                }
                set {
                    this.kommentarerField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
            public AdresseReferanseList adresseReferanser {
                get {
                    return this.adresseReferanserField;
                }
                set {
                    this.adresseReferanserField = value;
                }
            }
        }
}
