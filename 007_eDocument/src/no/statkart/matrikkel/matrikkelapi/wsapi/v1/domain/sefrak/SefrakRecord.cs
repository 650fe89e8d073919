namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak {
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="Ajourforing", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak")]
    public class Ajourforing : domain.MatrikkelComponentWithHistory {
        
        private long idField;

        private LocalDate ajourfortDatoField;

        private string ajourfortAvField;
        
        [DataMember()]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=1)]
        public LocalDate ajourfortDato {
            get {
                return this.ajourfortDatoField;
            }
            set {
                this.ajourfortDatoField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=2)]
        public string ajourfortAv {
            get {
                return this.ajourfortAvField;
            }
            set {
                this.ajourfortAvField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="Endringsvurdering", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak")]
    public class Endringsvurdering : domain.MatrikkelComponentWithHistory {
        
        private long idField;

        private koder.EndringsgradKodeId endringsgradKodeIdField;

        private LocalDate vurdertDatoField;
        
        [DataMember()]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=1)]
        public koder.EndringsgradKodeId endringsgradKodeId {
            get {
                return this.endringsgradKodeIdField;
            }
            set {
                this.endringsgradKodeIdField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=2)]
        public LocalDate vurdertDato {
            get {
                return this.vurdertDatoField;
            }
            set {
                this.vurdertDatoField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="Fotohenvisning", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak")]
    public class Fotohenvisning : domain.MatrikkelComponentWithHistory {
        
        private long idField;

        private int filmnummerField;

        private int bildenummerFraField;

        private int bildenummerTilField;
        
        [DataMember()]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [DataMember(Order=1)]
        public int filmnummer {
            get {
                return this.filmnummerField;
            }
            set {
                this.filmnummerField = value;
            }
        }
        
        [DataMember(Order=2)]
        public int bildenummerFra {
            get {
                return this.bildenummerFraField;
            }
            set {
                this.bildenummerFraField = value;
            }
        }
        
        [DataMember(Order=3)]
        public int bildenummerTil {
            get {
                return this.bildenummerTilField;
            }
            set {
                this.bildenummerTilField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="SefrakReferanse", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak")]
    public class SefrakReferanse : domain.MatrikkelComponentWithHistory {
        
        private long idField;

        private koder.SefrakReferanseKodeId sefrakReferanseKodeIdField;

        private string referanseField;
        
        [DataMember()]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public koder.SefrakReferanseKodeId sefrakReferanseKodeId {
            get {
                return this.sefrakReferanseKodeIdField;
            }
            set {
                this.sefrakReferanseKodeIdField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=2)]
        public string referanse {
            get {
                return this.referanseField;
            }
            set {
                this.referanseField = value;
            }
        }
    }
}
