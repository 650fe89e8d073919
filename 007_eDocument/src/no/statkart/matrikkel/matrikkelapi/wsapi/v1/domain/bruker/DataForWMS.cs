namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker
{
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="DataForWMS", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bruker")]
    public class DataForWMS : MatrikkelComponentWithHistory 
    {
        
        private long idField;
        
        private string adresseTilURLField;
        
        private bool anonymTilkoblingField;
        
        private bool kreverTicketField;
        
        private bool visesVedOppstartField;
        
        private LagForWMSList lagField;
        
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
        public string adresseTilURL 
        {
            get
            {
                return this.adresseTilURLField;
            }
            set
            {
                this.adresseTilURLField = value;
            }
        }
        
        [DataMember(Order=2)]
        public bool anonymTilkobling 
        {
            get
            {
                return this.anonymTilkoblingField;
            }
            set
            {
                this.anonymTilkoblingField = value;
            }
        }
        
        [DataMember(Order=3)]
        public bool kreverTicket 
        {
            get
            {
                return this.kreverTicketField;
            }
            set
            {
                this.kreverTicketField = value;
            }
        }
        
        [DataMember(Order=4)]
        public bool visesVedOppstart 
        {
            get
            {
                return this.visesVedOppstartField;
            }
            set
            {
                this.visesVedOppstartField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=5)]
        public LagForWMSList lag 
        {
            get
            {
                return this.lagField;
            }
            set
            {
                this.lagField = value;
            }
        }
    }
}
