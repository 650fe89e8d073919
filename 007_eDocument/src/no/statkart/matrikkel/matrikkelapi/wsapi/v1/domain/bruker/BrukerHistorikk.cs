namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker
{
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="BrukerHistorikk", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bruker")]
    public class BrukerHistorikk : MatrikkelComponentWithHistory 
    {
        
        private long idField;
        
        private string brukernavnField;
        
        private string navnField;
        
        private string epostField;
        
        private BrukerId opprettetAvIdField;
        
        private Timestamp opprettetDatoField;
        
        private BrukerId adgangSlettetAvIdField;
        
        private Timestamp adgangSlettetDatoField;
        
        private BrukerId sistOppdatertAvIdField;
        
        private Timestamp sistOppdatertDatoField;
        
        private BrukerId sattHistoriskAvIdField;
        
        private Timestamp sattHistoriskDatoField;
        
        private string merknadField;
        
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
        public string brukernavn 
        {
            get
            {
                return this.brukernavnField;
            }
            set
            {
                this.brukernavnField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=2)]
        public string navn 
        {
            get
            {
                return this.navnField;
            }
            set
            {
                this.navnField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=3)]
        public string epost 
        {
            get
            {
                return this.epostField;
            }
            set
            {
                this.epostField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=4)]
        public BrukerId opprettetAvId 
        {
            get
            {
                return this.opprettetAvIdField;
            }
            set
            {
                this.opprettetAvIdField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=5)]
        public Timestamp opprettetDato 
        {
            get
            {
                return this.opprettetDatoField;
            }
            set
            {
                this.opprettetDatoField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=6)]
        public BrukerId adgangSlettetAvId 
        {
            get
            {
                return this.adgangSlettetAvIdField;
            }
            set
            {
                this.adgangSlettetAvIdField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=7)]
        public Timestamp adgangSlettetDato 
        {
            get
            {
                return this.adgangSlettetDatoField;
            }
            set
            {
                this.adgangSlettetDatoField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=8)]
        public BrukerId sistOppdatertAvId 
        {
            get
            {
                return this.sistOppdatertAvIdField;
            }
            set
            {
                this.sistOppdatertAvIdField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=9)]
        public Timestamp sistOppdatertDato 
        {
            get
            {
                return this.sistOppdatertDatoField;
            }
            set
            {
                this.sistOppdatertDatoField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=10)]
        public BrukerId sattHistoriskAvId 
        {
            get
            {
                return this.sattHistoriskAvIdField;
            }
            set
            {
                this.sattHistoriskAvIdField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=11)]
        public Timestamp sattHistoriskDato 
        {
            get
            {
                return this.sattHistoriskDatoField;
            }
            set
            {
                this.sattHistoriskDatoField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=12)]
        public string merknad 
        {
            get
            {
                return this.merknadField;
            }
            set
            {
                this.merknadField = value;
            }
        }
    }
}
