namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PersonTinglystEierforhold", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.JuridiskPersonTinglystEierforhold))]
    public class PersonTinglystEierforhold : no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.TinglystEierforhold {
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.person.PersonId eierIdField;
        
        private int andelsnummerField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.person.PersonId eierId {
            get {
                return this.eierIdField;
            }
            set {
                this.eierIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int andelsnummer {
            get {
                return this.andelsnummerField;
            }
            set {
                this.andelsnummerField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatrenhForSamlaFastEdm", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public class MatrenhForSamlaFastEdm : no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.MatrikkelComponentWithHistory {
        
        private long idField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.MatrikkelenhetId matrikkelenhetIdField;
        
        private bool hovedmatrikkelenhetField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.MatrikkelenhetId matrikkelenhetId {
            get {
                return this.matrikkelenhetIdField;
            }
            set {
                this.matrikkelenhetIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public bool hovedmatrikkelenhet {
            get {
                return this.hovedmatrikkelenhetField;
            }
            set {
                this.hovedmatrikkelenhetField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TeigForMatrikkelenhet", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public class TeigForMatrikkelenhet : no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.MatrikkelComponentWithHistory {
        
        private long idField;
        
        private bool hovedteigField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.TeigId teigIdField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.UUID uuidField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public bool hovedteig {
            get {
                return this.hovedteigField;
            }
            set {
                this.hovedteigField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.TeigId teigId {
            get {
                return this.teigIdField;
            }
            set {
                this.teigIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.UUID uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }
}
