namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker
{
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="BrukerRettighet", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bruker")]
    public class BrukerRettighet : MatrikkelComponentWithHistory 
    {
        
        private long idField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker.koder.RolleId rolleIdField;
        
        private Forvaltningsomrade forvaltningsomradeField;
        
        private BrukerId tildeltAvIdField;
        
        private Timestamp tildeltDatoField;
        
        private BrukerId fjernetAvIdField;
        
        private Timestamp fjernetDatoField;
        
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
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker.koder.RolleId rolleId 
        {
            get
            {
                return this.rolleIdField;
            }
            set
            {
                this.rolleIdField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=2)]
        public Forvaltningsomrade forvaltningsomrade 
        {
            get
            {
                return this.forvaltningsomradeField;
            }
            set
            {
                this.forvaltningsomradeField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=3)]
        public BrukerId tildeltAvId 
        {
            get
            {
                return this.tildeltAvIdField;
            }
            set
            {
                this.tildeltAvIdField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=4)]
        public Timestamp tildeltDato 
        {
            get
            {
                return this.tildeltDatoField;
            }
            set
            {
                this.tildeltDatoField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=5)]
        public BrukerId fjernetAvId 
        {
            get
            {
                return this.fjernetAvIdField;
            }
            set
            {
                this.fjernetAvIdField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=6)]
        public Timestamp fjernetDato 
        {
            get
            {
                return this.fjernetDatoField;
            }
            set
            {
                this.fjernetDatoField = value;
            }
        }
    }
}
