namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdresseReferanse", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommunetillegg")]
    public class AdresseReferanse : no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.MatrikkelComponentWithHistory {
        
        private long idField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.AdresseReferanseKodeId adresseReferanseKodeIdField;
        
        private string referanseField;
        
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
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.AdresseReferanseKodeId adresseReferanseKodeId {
            get {
                return this.adresseReferanseKodeIdField;
            }
            set {
                this.adresseReferanseKodeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string referanse {
            get {
                return this.referanseField;
            }
            set {
                this.referanseField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BygningsReferanse", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommunetillegg")]
    public class BygningsReferanse : no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.MatrikkelComponentWithHistory {
        
        private long idField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.BygningReferanseKodeId bygningsReferanseKodeIdField;
        
        private string referanseField;
        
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
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.BygningReferanseKodeId bygningsReferanseKodeId {
            get {
                return this.bygningsReferanseKodeIdField;
            }
            set {
                this.bygningsReferanseKodeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string referanse {
            get {
                return this.referanseField;
            }
            set {
                this.referanseField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Kommentar", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommunetillegg")]
    public class Kommentar : no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.MatrikkelComponentWithHistory {
        
        private long idField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.LocalDate datoField;
        
        private string tekstField;
        
        private string saksnummerField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.KommentartypeKodeId kommentartypeKodeIdField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.EtatsKodeId etatsKodeIdField;
        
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
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.LocalDate dato {
            get {
                return this.datoField;
            }
            set {
                this.datoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string tekst {
            get {
                return this.tekstField;
            }
            set {
                this.tekstField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string saksnummer {
            get {
                return this.saksnummerField;
            }
            set {
                this.saksnummerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.KommentartypeKodeId kommentartypeKodeId {
            get {
                return this.kommentartypeKodeIdField;
            }
            set {
                this.kommentartypeKodeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.EtatsKodeId etatsKodeId {
            get {
                return this.etatsKodeIdField;
            }
            set {
                this.etatsKodeIdField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="KretsReferanse", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommunetillegg")]
    public class KretsReferanse : no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.MatrikkelComponentWithHistory {
        
        private long idField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.KretsReferanseKodeId kretsReferanseKodeIdField;
        
        private string referanseField;
        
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
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.KretsReferanseKodeId kretsReferanseKodeId {
            get {
                return this.kretsReferanseKodeIdField;
            }
            set {
                this.kretsReferanseKodeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string referanse {
            get {
                return this.referanseField;
            }
            set {
                this.referanseField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Referanse", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommunetillegg")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.AnleggsprojeksjonsflateReferanse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.AnleggsprojeksjonsgrenseReferanse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.AnleggsprojeksjonspunktReferanse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.MatrikkelenhetReferanse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.TeiggrensepunktReferanse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.TeiggrenseReferanse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.TeigReferanse))]
    public class Referanse : no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.MatrikkelComponentWithHistory {
        
        private long idField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.MatrikkelenhetReferanseKodeId matrikkelenhetReferanseKodeIdField;
        
        private string referanseField;
        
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
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.MatrikkelenhetReferanseKodeId matrikkelenhetReferanseKodeId {
            get {
                return this.matrikkelenhetReferanseKodeIdField;
            }
            set {
                this.matrikkelenhetReferanseKodeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string referanse {
            get {
                return this.referanseField;
            }
            set {
                this.referanseField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VegReferanse", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommunetillegg")]
    public class VegReferanse : no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.MatrikkelComponentWithHistory {
        
        private long idField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.VegReferanseKodeId vegReferanseKodeIdField;
        
        private string referanseField;
        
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
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.VegReferanseKodeId vegReferanseKodeId {
            get {
                return this.vegReferanseKodeIdField;
            }
            set {
                this.vegReferanseKodeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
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
