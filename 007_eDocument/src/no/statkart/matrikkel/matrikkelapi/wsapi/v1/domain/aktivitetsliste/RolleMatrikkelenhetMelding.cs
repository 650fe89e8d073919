namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.aktivitetsliste
{
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="RolleMatrikkelenhetMelding", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/aktivitetsliste")]
    public class RolleMatrikkelenhetMelding : MatrikkelComponent 
    {
        
        private long idField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.MatrikkelenhetId matrikkelenhetIdField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.aktivitetsliste.koder.RolleIMeldingId rolleIMeldingIdField;
        
        [DataMember()]
        public long id 
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.MatrikkelenhetId matrikkelenhetId 
        {
            get
            {
                return this.matrikkelenhetIdField;
            }
            set
            {
                this.matrikkelenhetIdField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.aktivitetsliste.koder.RolleIMeldingId rolleIMeldingId 
        {
            get
            {
                return this.rolleIMeldingIdField;
            }
            set
            {
                this.rolleIMeldingIdField = value;
            }
        }
    }
}
