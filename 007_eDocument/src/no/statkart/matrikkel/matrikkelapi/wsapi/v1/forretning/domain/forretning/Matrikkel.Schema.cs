namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.forretning.domain.forretning {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SeksjoneringAvGrunnForretningId", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ReseksjoneringForretningId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FeilrettingAvSeksjonerForretningId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OpphevSlettetSeksjoneringForretningId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SeksjoneringForretningId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SlettSeksjoneringForretningId))]
    public class SeksjoneringAvGrunnForretningId : MatrikkelenhetGeometriForretningId {
    }

    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArealIForretning", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning")]
    public class ArealIForretning : no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.MatrikkelComponentWithHistory {
        
        private long idField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.MatrikkelenhetId matrikkelenhetIdField;
        
        private int lopenummerField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.koder.RolleIForretningKodeId rolleIdField;
        
        private double arealendringField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.Matrikkelnummer omnummerertFraField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.Matrikkelnummer omnummerertTilField;
        
        private double volumendringField;
        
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
        public int lopenummer {
            get {
                return this.lopenummerField;
            }
            set {
                this.lopenummerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.koder.RolleIForretningKodeId rolleId {
            get {
                return this.rolleIdField;
            }
            set {
                this.rolleIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public double arealendring {
            get {
                return this.arealendringField;
            }
            set {
                this.arealendringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.Matrikkelnummer omnummerertFra {
            get {
                return this.omnummerertFraField;
            }
            set {
                this.omnummerertFraField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.Matrikkelnummer omnummerertTil {
            get {
                return this.omnummerertTilField;
            }
            set {
                this.omnummerertTilField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public double volumendring {
            get {
                return this.volumendringField;
            }
            set {
                this.volumendringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.UUID uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }

    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="KommuneendringOmadressering", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning")]
    public class KommuneendringOmadressering : no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.MatrikkelComponentWithHistory {
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.adresse.VegadresseId vegadresseIdField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommune.KommuneId kommuneIdField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.adresse.VegId vegIdField;
        
        private int husnummerField;
        
        private string bokstavField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.adresse.VegadresseId vegadresseId {
            get {
                return this.vegadresseIdField;
            }
            set {
                this.vegadresseIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommune.KommuneId kommuneId {
            get {
                return this.kommuneIdField;
            }
            set {
                this.kommuneIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.adresse.VegId vegId {
            get {
                return this.vegIdField;
            }
            set {
                this.vegIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int husnummer {
            get {
                return this.husnummerField;
            }
            set {
                this.husnummerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string bokstav {
            get {
                return this.bokstavField;
            }
            set {
                this.bokstavField = value;
            }
        }
    }

    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SammenslaOmmatrikuleringFestegrunn", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning")]
    public class SammenslaOmmatrikuleringFestegrunn : no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.MatrikkelComponentWithHistory {
        
        private long idField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.FestegrunnId festegrunnIdField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.Matrikkelnummer matrikkelnummerField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.FestegrunnId festegrunnId {
            get {
                return this.festegrunnIdField;
            }
            set {
                this.festegrunnIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.Matrikkelnummer matrikkelnummer {
            get {
                return this.matrikkelnummerField;
            }
            set {
                this.matrikkelnummerField = value;
            }
        }
    }

    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SammenslaReseksjonering", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning")]
    public class SammenslaReseksjonering : no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.MatrikkelComponentWithHistory {
        
        private long idField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.SeksjonId seksjonIdField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.Matrikkelnummer matrikkelnummerField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.util.Andel sameiebrokField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.koder.FormalSeksjonKodeId formalSeksjonKodeIdField;
        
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
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.SeksjonId seksjonId {
            get {
                return this.seksjonIdField;
            }
            set {
                this.seksjonIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.Matrikkelnummer matrikkelnummer {
            get {
                return this.matrikkelnummerField;
            }
            set {
                this.matrikkelnummerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.util.Andel sameiebrok {
            get {
                return this.sameiebrokField;
            }
            set {
                this.sameiebrokField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.koder.FormalSeksjonKodeId formalSeksjonKodeId {
            get {
                return this.formalSeksjonKodeIdField;
            }
            set {
                this.formalSeksjonKodeIdField = value;
            }
        }
    }
}
