namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnleggsprojeksjonsComplexSurface", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri")]
    public partial class AnleggsprojeksjonsComplexSurface : MatrikkelComponent
    {
        private AnleggsprojeksjonsBoundary exteriorField;
        
        private AnleggsprojeksjonsBoundaryList interiorsField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public AnleggsprojeksjonsBoundary exterior {
            get {
                return this.exteriorField;
            }
            set {
                this.exteriorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public AnleggsprojeksjonsBoundaryList interiors {
            get {
                return this.interiorsField;
            }
            set {
                this.interiorsField = value;
            }
        }
    }
}
