namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker
{
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="KursForBruker", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bruker")]
    public class KursForBruker : MatrikkelComponentWithHistory 
    {
        
        private long idField;
        
        private BrukerId brukerIdField;
        
        private BrukerId registrertAvIdField;
        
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
        
        [DataMember(EmitDefaultValue=false, Order=1)]
        public BrukerId brukerId 
        {
            get
            {
                return this.brukerIdField;
            }
            set
            {
                this.brukerIdField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=2)]
        public BrukerId registrertAvId 
        {
            get
            {
                return this.registrertAvIdField;
            }
            set
            {
                this.registrertAvIdField = value;
            }
        }
    }
}
