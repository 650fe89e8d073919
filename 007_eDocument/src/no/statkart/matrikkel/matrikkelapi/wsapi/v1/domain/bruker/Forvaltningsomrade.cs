namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker
{
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="Forvaltningsomrade", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bruker")]
    [KnownType(typeof(KommuneForvaltningsomrade))]
    [KnownType(typeof(LandForvaltningsomrade))]
    public class Forvaltningsomrade : MatrikkelComponentWithHistory 
    {
        
        private long idField;
        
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
    }
}
