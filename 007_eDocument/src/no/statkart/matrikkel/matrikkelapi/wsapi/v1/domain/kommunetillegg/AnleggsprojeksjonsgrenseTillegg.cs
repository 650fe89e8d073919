namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg {

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="AnleggsprojeksjonsgrenseTillegg", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommunetillegg")]
        public class AnleggsprojeksjonsgrenseTillegg : MatrikkelComponent {
            
            private string informasjonField;
            
            private AnleggsprojeksjonsgrenseReferanseList anleggsprojeksjonsgrenseReferanserField;
        
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
            public string informasjon {
                get {
                    return this.informasjonField;
                }
                set {
                    this.informasjonField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
            public AnleggsprojeksjonsgrenseReferanseList anleggsprojeksjonsgrenseReferanser {
                get {
                    return this.anleggsprojeksjonsgrenseReferanserField;
                }
                set {
                    this.anleggsprojeksjonsgrenseReferanserField = value;
                }
            }
        }
}
