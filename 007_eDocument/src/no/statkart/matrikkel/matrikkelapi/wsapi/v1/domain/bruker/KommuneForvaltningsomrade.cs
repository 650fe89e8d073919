namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker
{
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="KommuneForvaltningsomrade", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bruker")]
    public class KommuneForvaltningsomrade : Forvaltningsomrade 
    {
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommune.KommuneIdList kommuneIdsField;
        
        private KommunelisteId kommunelisteIdField;
        
        [DataMember(EmitDefaultValue=false)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommune.KommuneIdList kommuneIds 
        {
            get
            {
                return this.kommuneIdsField;
            }
            set
            {
                this.kommuneIdsField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public KommunelisteId kommunelisteId 
        {
            get
            {
                return this.kommunelisteIdField;
            }
            set
            {
                this.kommunelisteIdField = value;
            }
        }
    }
}
