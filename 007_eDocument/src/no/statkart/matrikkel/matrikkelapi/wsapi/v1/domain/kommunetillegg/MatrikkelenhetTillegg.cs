namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg {

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="MatrikkelenhetTillegg", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommunetillegg")]
        public class MatrikkelenhetTillegg : MatrikkelComponent {
            
            private StringList kartbladerField;
            
            private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.BrukAvGrunnKodeId brukAvGrunnKodeIdField;
            
            private KommentarList kommentarerField;
            
            private MatrikkelenhetReferanseList matrikkelenhetReferanserField;
            
            private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.MatrikkelenhetIdList undereiendommerIdsField;
        
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
            public StringList kartblader {
                get {
                    return this.kartbladerField;
                }
                set {
                    this.kartbladerField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
            public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.BrukAvGrunnKodeId brukAvGrunnKodeId {
                get {
                    return this.brukAvGrunnKodeIdField;
                }
                set {
                    this.brukAvGrunnKodeIdField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
            public KommentarList kommentarer {
                get {
                    return this.kommentarerField;
                }
                set {
                    this.kommentarerField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
            public MatrikkelenhetReferanseList matrikkelenhetReferanser {
                get {
                    return this.matrikkelenhetReferanserField;
                }
                set {
                    this.matrikkelenhetReferanserField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
            public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.MatrikkelenhetIdList undereiendommerIds {
                get {
                    return this.undereiendommerIdsField;
                }
                set {
                    this.undereiendommerIdsField = value;
                }
            }
        }
}
