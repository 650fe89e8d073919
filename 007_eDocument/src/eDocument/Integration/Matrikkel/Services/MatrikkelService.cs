namespace eDocument.Integration.Matrikkel.Services {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Bygningsendring))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Bygning))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning")]
    public partial class Bygg : MatrikkelBubbleObjectWithHistory {
        
        private long bygningsnummerField;
        
        private bool bygningsnummerFieldSpecified;
        
        private int lopenummerField;
        
        private bool lopenummerFieldSpecified;
        
        private KommuneId kommuneIdField;
        
        private Representasjonspunkt representasjonspunktField;
        
        private bool harSefrakminneField;
        
        private bool harSefrakminneFieldSpecified;
        
        private bool harKulturminneField;
        
        private bool harKulturminneFieldSpecified;
        
        private bool harHeisField;
        
        private bool harHeisFieldSpecified;
        
        private bool skjermingsverdigField;
        
        private bool skjermingsverdigFieldSpecified;
        
        private double bebygdArealField;
        
        private bool bebygdArealFieldSpecified;
        
        private bool utenBebygdArealField;
        
        private bool utenBebygdArealFieldSpecified;
        
        private ByggId tidligereByggIdField;
        
        private Etasje[] etasjerField;
        
        private BruksenhetId[] bruksenhetIdsField;
        
        private BygningsstatusHistorikk[] bygningsstatusHistorikkerField;
        
        private Kontaktperson[] kontaktpersonerField;
        
        private OppvarmingsKodeId[] oppvarmingsKodeIdsField;
        
        private EnergikildeKodeId[] energikildeKodeIdsField;
        
        private BygningsstatusKodeId bygningsstatusKodeIdField;
        
        private AvlopsKodeId avlopsKodeIdField;
        
        private VannforsyningsKodeId vannforsyningsKodeIdField;
        
        private NaringsgruppeKodeId naringsgruppeKodeIdField;
        
        private OpprinnelsesKodeId opprinnelsesKodeIdField;
        
        private Etasjedata etasjedataField;
        
        private BygningTillegg kommunalTilleggsdelField;
        
        private UUID uuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long bygningsnummer {
            get {
                return this.bygningsnummerField;
            }
            set {
                this.bygningsnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bygningsnummerSpecified {
            get {
                return this.bygningsnummerFieldSpecified;
            }
            set {
                this.bygningsnummerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int lopenummer {
            get {
                return this.lopenummerField;
            }
            set {
                this.lopenummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lopenummerSpecified {
            get {
                return this.lopenummerFieldSpecified;
            }
            set {
                this.lopenummerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public KommuneId kommuneId {
            get {
                return this.kommuneIdField;
            }
            set {
                this.kommuneIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public Representasjonspunkt representasjonspunkt {
            get {
                return this.representasjonspunktField;
            }
            set {
                this.representasjonspunktField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool harSefrakminne {
            get {
                return this.harSefrakminneField;
            }
            set {
                this.harSefrakminneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool harSefrakminneSpecified {
            get {
                return this.harSefrakminneFieldSpecified;
            }
            set {
                this.harSefrakminneFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool harKulturminne {
            get {
                return this.harKulturminneField;
            }
            set {
                this.harKulturminneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool harKulturminneSpecified {
            get {
                return this.harKulturminneFieldSpecified;
            }
            set {
                this.harKulturminneFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool harHeis {
            get {
                return this.harHeisField;
            }
            set {
                this.harHeisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool harHeisSpecified {
            get {
                return this.harHeisFieldSpecified;
            }
            set {
                this.harHeisFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool skjermingsverdig {
            get {
                return this.skjermingsverdigField;
            }
            set {
                this.skjermingsverdigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool skjermingsverdigSpecified {
            get {
                return this.skjermingsverdigFieldSpecified;
            }
            set {
                this.skjermingsverdigFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public double bebygdAreal {
            get {
                return this.bebygdArealField;
            }
            set {
                this.bebygdArealField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bebygdArealSpecified {
            get {
                return this.bebygdArealFieldSpecified;
            }
            set {
                this.bebygdArealFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool utenBebygdAreal {
            get {
                return this.utenBebygdArealField;
            }
            set {
                this.utenBebygdArealField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool utenBebygdArealSpecified {
            get {
                return this.utenBebygdArealFieldSpecified;
            }
            set {
                this.utenBebygdArealFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public ByggId tidligereByggId {
            get {
                return this.tidligereByggIdField;
            }
            set {
                this.tidligereByggIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public Etasje[] etasjer {
            get {
                return this.etasjerField;
            }
            set {
                this.etasjerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=12)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public BruksenhetId[] bruksenhetIds {
            get {
                return this.bruksenhetIdsField;
            }
            set {
                this.bruksenhetIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=13)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public BygningsstatusHistorikk[] bygningsstatusHistorikker {
            get {
                return this.bygningsstatusHistorikkerField;
            }
            set {
                this.bygningsstatusHistorikkerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=14)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public Kontaktperson[] kontaktpersoner {
            get {
                return this.kontaktpersonerField;
            }
            set {
                this.kontaktpersonerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=15)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning/koder", IsNullable=false)]
        public OppvarmingsKodeId[] oppvarmingsKodeIds {
            get {
                return this.oppvarmingsKodeIdsField;
            }
            set {
                this.oppvarmingsKodeIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=16)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning/koder", IsNullable=false)]
        public EnergikildeKodeId[] energikildeKodeIds {
            get {
                return this.energikildeKodeIdsField;
            }
            set {
                this.energikildeKodeIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public BygningsstatusKodeId bygningsstatusKodeId {
            get {
                return this.bygningsstatusKodeIdField;
            }
            set {
                this.bygningsstatusKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public AvlopsKodeId avlopsKodeId {
            get {
                return this.avlopsKodeIdField;
            }
            set {
                this.avlopsKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public VannforsyningsKodeId vannforsyningsKodeId {
            get {
                return this.vannforsyningsKodeIdField;
            }
            set {
                this.vannforsyningsKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public NaringsgruppeKodeId naringsgruppeKodeId {
            get {
                return this.naringsgruppeKodeIdField;
            }
            set {
                this.naringsgruppeKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public OpprinnelsesKodeId opprinnelsesKodeId {
            get {
                return this.opprinnelsesKodeIdField;
            }
            set {
                this.opprinnelsesKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public Etasjedata etasjedata {
            get {
                return this.etasjedataField;
            }
            set {
                this.etasjedataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public BygningTillegg kommunalTilleggsdel {
            get {
                return this.kommunalTilleggsdelField;
            }
            set {
                this.kommunalTilleggsdelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public UUID uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning")]
    public partial class Bygningsendring : Bygg {
        
        private BygningId bygningIdField;
        
        private BygningsendringsKodeId bygningsendringsKodeIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BygningId bygningId {
            get {
                return this.bygningIdField;
            }
            set {
                this.bygningIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public BygningsendringsKodeId bygningsendringsKodeId {
            get {
                return this.bygningsendringsKodeIdField;
            }
            set {
                this.bygningsendringsKodeIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning")]
    public partial class Bygning : Bygg {
        
        private BygningstypeKodeId bygningstypeKodeIdField;
        
        private bool ufullstendigArealField;
        
        private bool ufullstendigArealFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BygningstypeKodeId bygningstypeKodeId {
            get {
                return this.bygningstypeKodeIdField;
            }
            set {
                this.bygningstypeKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool ufullstendigAreal {
            get {
                return this.ufullstendigArealField;
            }
            set {
                this.ufullstendigArealField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ufullstendigArealSpecified {
            get {
                return this.ufullstendigArealFieldSpecified;
            }
            set {
                this.ufullstendigArealFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse")]
    public partial class Veg : MatrikkelBubbleObjectWithHistory {
        
        private KommuneId kommuneIdField;
        
        private int adressekodeField;
        
        private bool adressekodeFieldSpecified;
        
        private string adressenavnField;
        
        private string kortAdressenavnField;
        
        private VegTillegg kommunalTilleggsdelField;
        
        private string stedsnummerField;
        
        private UUID uuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public KommuneId kommuneId {
            get {
                return this.kommuneIdField;
            }
            set {
                this.kommuneIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int adressekode {
            get {
                return this.adressekodeField;
            }
            set {
                this.adressekodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adressekodeSpecified {
            get {
                return this.adressekodeFieldSpecified;
            }
            set {
                this.adressekodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string adressenavn {
            get {
                return this.adressenavnField;
            }
            set {
                this.adressenavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string kortAdressenavn {
            get {
                return this.kortAdressenavnField;
            }
            set {
                this.kortAdressenavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public VegTillegg kommunalTilleggsdel {
            get {
                return this.kommunalTilleggsdelField;
            }
            set {
                this.kommunalTilleggsdelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string stedsnummer {
            get {
                return this.stedsnummerField;
            }
            set {
                this.stedsnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public UUID uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse")]
    public partial class Kretsflate : MatrikkelBubbleObjectWithHistory {
        
        private Multipolygon geometriField;
        
        private UUID uuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Multipolygon geometri {
            get {
                return this.geometriField;
            }
            set {
                this.geometriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public UUID uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }
}
