namespace eDocument.Integration.Matrikkel.Services {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning")]
    public partial class ByggrelatertInfoTransfer {
        
        private BygningId bygningIdField;
        
        private BygningsendringId[] bygningsendringIdsField;
        
        private ByggIdTilSefrakMinneIdsMapEntry[] sefrakMinnerForBygningField;
        
        private BygningIdTilKulturminneIdsMapEntry[] kulturminnerForBygningField;
        
        private MatrikkelBubbleObject[] bubbleObjectsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BygningId bygningId {
            get {
                return this.bygningIdField;
            }
            set {
                this.bygningIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public BygningsendringId[] bygningsendringIds {
            get {
                return this.bygningsendringIdsField;
            }
            set {
                this.bygningsendringIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak", IsNullable=false)]
        public ByggIdTilSefrakMinneIdsMapEntry[] sefrakMinnerForBygning {
            get {
                return this.sefrakMinnerForBygningField;
            }
            set {
                this.sefrakMinnerForBygningField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kulturminne", IsNullable=false)]
        public BygningIdTilKulturminneIdsMapEntry[] kulturminnerForBygning {
            get {
                return this.kulturminnerForBygningField;
            }
            set {
                this.kulturminnerForBygningField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain", IsNullable=false)]
        public MatrikkelBubbleObject[] bubbleObjects {
            get {
                return this.bubbleObjectsField;
            }
            set {
                this.bubbleObjectsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak")]
    public partial class ByggIdTilSefrakMinneIdsMapEntry {
        
        private ByggId keyField;
        
        private SefrakMinneId[] valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public ByggId key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public SefrakMinneId[] value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak")]
    public partial class SefrakMinneId : MatrikkelBubbleId {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kulturminne")]
    public partial class BygningIdTilKulturminneIdsMapEntry {
        
        private ByggId keyField;
        
        private KulturminneId[] valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public ByggId key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public KulturminneId[] value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SingleByggsokModel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ByggsokModel))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning")]
    public abstract partial class AbstractByggsokModel {
        
        private string kommunenummerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string kommunenummer {
            get {
                return this.kommunenummerField;
            }
            set {
                this.kommunenummerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning")]
    public partial class SingleByggsokModel : AbstractByggsokModel {
        
        private long bygningsnrField;
        
        private bool bygningsnrFieldSpecified;
        
        private bool endringerField;
        
        private bool endringerFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long bygningsnr {
            get {
                return this.bygningsnrField;
            }
            set {
                this.bygningsnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bygningsnrSpecified {
            get {
                return this.bygningsnrFieldSpecified;
            }
            set {
                this.bygningsnrFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool endringer {
            get {
                return this.endringerField;
            }
            set {
                this.endringerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endringerSpecified {
            get {
                return this.endringerFieldSpecified;
            }
            set {
                this.endringerFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning")]
    public partial class ByggsokModel : AbstractByggsokModel {
        
        private long bygningsnummerField;
        
        private bool bygningsnummerFieldSpecified;
        
        private int lopenummerField;
        
        private bool lopenummerFieldSpecified;
        
        private string gardsnummerField;
        
        private string bruksnummerField;
        
        private int festenummerField;
        
        private bool festenummerFieldSpecified;
        
        private int seksjonsnummerField;
        
        private bool seksjonsnummerFieldSpecified;
        
        private string adressekodeField;
        
        private string adressenavnField;
        
        private string adressetilleggsnavnField;
        
        private int husnummerField;
        
        private bool husnummerFieldSpecified;
        
        private string bokstavField;
        
        private string nummerForPersonField;
        
        private string fornavnField;
        
        private string etternavnField;
        
        private SelectionPolygon selectionPolygonField;
        
        private string[] tidligereStatusListeField;
        
        private LocalDate tidligereStatusFraField;
        
        private LocalDate tidligereStatusTilField;
        
        private bool adressenavnFonetiskField;
        
        private bool adressenavnFonetiskFieldSpecified;
        
        private bool adressetilleggsnavnFonetiskField;
        
        private bool adressetilleggsnavnFonetiskFieldSpecified;
        
        private bool navnFonetiskField;
        
        private bool navnFonetiskFieldSpecified;
        
        private bool harSefrakminneField;
        
        private bool harSefrakminneFieldSpecified;
        
        private bool harKulturminneField;
        
        private bool harKulturminneFieldSpecified;
        
        private bool utenBokstavField;
        
        private bool utenBokstavFieldSpecified;
        
        private string[] bygningstypeListeField;
        
        private string bruksenhetsnummerField;
        
        private string[] bygningsstatusListeField;
        
        private string gardsnummerForAdresseField;
        
        private string bruksnummerForAdresseField;
        
        private int undernummerField;
        
        private bool undernummerFieldSpecified;
        
        private AdressesokModelBygningstilknytning bygningsstatusKomposittField;
        
        private bool bygningsstatusKomposittFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long bygningsnummer {
            get {
                return this.bygningsnummerField;
            }
            set {
                this.bygningsnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bygningsnummerSpecified {
            get {
                return this.bygningsnummerFieldSpecified;
            }
            set {
                this.bygningsnummerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int lopenummer {
            get {
                return this.lopenummerField;
            }
            set {
                this.lopenummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lopenummerSpecified {
            get {
                return this.lopenummerFieldSpecified;
            }
            set {
                this.lopenummerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string gardsnummer {
            get {
                return this.gardsnummerField;
            }
            set {
                this.gardsnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string bruksnummer {
            get {
                return this.bruksnummerField;
            }
            set {
                this.bruksnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int festenummer {
            get {
                return this.festenummerField;
            }
            set {
                this.festenummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool festenummerSpecified {
            get {
                return this.festenummerFieldSpecified;
            }
            set {
                this.festenummerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int seksjonsnummer {
            get {
                return this.seksjonsnummerField;
            }
            set {
                this.seksjonsnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool seksjonsnummerSpecified {
            get {
                return this.seksjonsnummerFieldSpecified;
            }
            set {
                this.seksjonsnummerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string adressekode {
            get {
                return this.adressekodeField;
            }
            set {
                this.adressekodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string adressenavn {
            get {
                return this.adressenavnField;
            }
            set {
                this.adressenavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string adressetilleggsnavn {
            get {
                return this.adressetilleggsnavnField;
            }
            set {
                this.adressetilleggsnavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int husnummer {
            get {
                return this.husnummerField;
            }
            set {
                this.husnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool husnummerSpecified {
            get {
                return this.husnummerFieldSpecified;
            }
            set {
                this.husnummerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string bokstav {
            get {
                return this.bokstavField;
            }
            set {
                this.bokstavField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string nummerForPerson {
            get {
                return this.nummerForPersonField;
            }
            set {
                this.nummerForPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string fornavn {
            get {
                return this.fornavnField;
            }
            set {
                this.fornavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string etternavn {
            get {
                return this.etternavnField;
            }
            set {
                this.etternavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public SelectionPolygon selectionPolygon {
            get {
                return this.selectionPolygonField;
            }
            set {
                this.selectionPolygonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=15)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain", IsNullable=false)]
        public string[] tidligereStatusListe {
            get {
                return this.tidligereStatusListeField;
            }
            set {
                this.tidligereStatusListeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public LocalDate tidligereStatusFra {
            get {
                return this.tidligereStatusFraField;
            }
            set {
                this.tidligereStatusFraField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public LocalDate tidligereStatusTil {
            get {
                return this.tidligereStatusTilField;
            }
            set {
                this.tidligereStatusTilField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool adressenavnFonetisk {
            get {
                return this.adressenavnFonetiskField;
            }
            set {
                this.adressenavnFonetiskField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adressenavnFonetiskSpecified {
            get {
                return this.adressenavnFonetiskFieldSpecified;
            }
            set {
                this.adressenavnFonetiskFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool adressetilleggsnavnFonetisk {
            get {
                return this.adressetilleggsnavnFonetiskField;
            }
            set {
                this.adressetilleggsnavnFonetiskField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adressetilleggsnavnFonetiskSpecified {
            get {
                return this.adressetilleggsnavnFonetiskFieldSpecified;
            }
            set {
                this.adressetilleggsnavnFonetiskFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public bool navnFonetisk {
            get {
                return this.navnFonetiskField;
            }
            set {
                this.navnFonetiskField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool navnFonetiskSpecified {
            get {
                return this.navnFonetiskFieldSpecified;
            }
            set {
                this.navnFonetiskFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public bool harSefrakminne {
            get {
                return this.harSefrakminneField;
            }
            set {
                this.harSefrakminneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool harSefrakminneSpecified {
            get {
                return this.harSefrakminneFieldSpecified;
            }
            set {
                this.harSefrakminneFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public bool harKulturminne {
            get {
                return this.harKulturminneField;
            }
            set {
                this.harKulturminneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool harKulturminneSpecified {
            get {
                return this.harKulturminneFieldSpecified;
            }
            set {
                this.harKulturminneFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public bool utenBokstav {
            get {
                return this.utenBokstavField;
            }
            set {
                this.utenBokstavField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool utenBokstavSpecified {
            get {
                return this.utenBokstavFieldSpecified;
            }
            set {
                this.utenBokstavFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=24)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain", IsNullable=false)]
        public string[] bygningstypeListe {
            get {
                return this.bygningstypeListeField;
            }
            set {
                this.bygningstypeListeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string bruksenhetsnummer {
            get {
                return this.bruksenhetsnummerField;
            }
            set {
                this.bruksenhetsnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=26)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain", IsNullable=false)]
        public string[] bygningsstatusListe {
            get {
                return this.bygningsstatusListeField;
            }
            set {
                this.bygningsstatusListeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string gardsnummerForAdresse {
            get {
                return this.gardsnummerForAdresseField;
            }
            set {
                this.gardsnummerForAdresseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string bruksnummerForAdresse {
            get {
                return this.bruksnummerForAdresseField;
            }
            set {
                this.bruksnummerForAdresseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public int undernummer {
            get {
                return this.undernummerField;
            }
            set {
                this.undernummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool undernummerSpecified {
            get {
                return this.undernummerFieldSpecified;
            }
            set {
                this.undernummerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public AdressesokModelBygningstilknytning bygningsstatusKompositt {
            get {
                return this.bygningsstatusKomposittField;
            }
            set {
                this.bygningsstatusKomposittField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bygningsstatusKomposittSpecified {
            get {
                return this.bygningsstatusKomposittFieldSpecified;
            }
            set {
                this.bygningsstatusKomposittFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning")]
    public partial class EnkelByggSokModel {
        
        private long bygningsnummerField;
        
        private bool bygningsnummerFieldSpecified;
        
        private int lopenummerField;
        
        private bool lopenummerFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long bygningsnummer {
            get {
                return this.bygningsnummerField;
            }
            set {
                this.bygningsnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bygningsnummerSpecified {
            get {
                return this.bygningsnummerFieldSpecified;
            }
            set {
                this.bygningsnummerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int lopenummer {
            get {
                return this.lopenummerField;
            }
            set {
                this.lopenummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lopenummerSpecified {
            get {
                return this.lopenummerFieldSpecified;
            }
            set {
                this.lopenummerFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse")]
    public partial class VegHistorikkInfo {
        
        private KommuneId kommuneIdField;
        
        private string kommunenavnField;
        
        private VegId vegIdField;
        
        private int adressekodeField;
        
        private bool adressekodeFieldSpecified;
        
        private string adressenavnField;
        
        private LocalDate gyldigTilDatoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public KommuneId kommuneId {
            get {
                return this.kommuneIdField;
            }
            set {
                this.kommuneIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string kommunenavn {
            get {
                return this.kommunenavnField;
            }
            set {
                this.kommunenavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VegId vegId {
            get {
                return this.vegIdField;
            }
            set {
                this.vegIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int adressekode {
            get {
                return this.adressekodeField;
            }
            set {
                this.adressekodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adressekodeSpecified {
            get {
                return this.adressekodeFieldSpecified;
            }
            set {
                this.adressekodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string adressenavn {
            get {
                return this.adressenavnField;
            }
            set {
                this.adressenavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public LocalDate gyldigTilDato {
            get {
                return this.gyldigTilDatoField;
            }
            set {
                this.gyldigTilDatoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse")]
    public partial class AdresseInfoTransfer {
        
        private AdresseId adresseIdField;
        
        private ByggId[] bygningIdsField;
        
        private MatrikkelBubbleObject[] bubbleObjectsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AdresseId adresseId {
            get {
                return this.adresseIdField;
            }
            set {
                this.adresseIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public ByggId[] bygningIds {
            get {
                return this.bygningIdsField;
            }
            set {
                this.bygningIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain", IsNullable=false)]
        public MatrikkelBubbleObject[] bubbleObjects {
            get {
                return this.bubbleObjectsField;
            }
            set {
                this.bubbleObjectsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse")]
    public partial class PoststedInfoObjekt {
        
        private PostnummeromradeId idField;
        
        private int kretsnrField;
        
        private bool kretsnrFieldSpecified;
        
        private string kretsnavnField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PostnummeromradeId id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int kretsnr {
            get {
                return this.kretsnrField;
            }
            set {
                this.kretsnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kretsnrSpecified {
            get {
                return this.kretsnrFieldSpecified;
            }
            set {
                this.kretsnrFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string kretsnavn {
            get {
                return this.kretsnavnField;
            }
            set {
                this.kretsnavnField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse")]
    public partial class TettstedInfoObjekt {
        
        private TettstedId idField;
        
        private int kretsnrField;
        
        private bool kretsnrFieldSpecified;
        
        private string kretsnavnField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TettstedId id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int kretsnr {
            get {
                return this.kretsnrField;
            }
            set {
                this.kretsnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kretsnrSpecified {
            get {
                return this.kretsnrFieldSpecified;
            }
            set {
                this.kretsnrFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string kretsnavn {
            get {
                return this.kretsnavnField;
            }
            set {
                this.kretsnavnField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VegadresseDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkeladresseDTO))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse")]
    public abstract partial class AdresseDTO {
        
        private MatrikkelenhetDTO matrikkelenhetDTOField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public MatrikkelenhetDTO matrikkelenhetDTO {
            get {
                return this.matrikkelenhetDTOField;
            }
            set {
                this.matrikkelenhetDTOField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class MatrikkelenhetDTO {
        
        private MatrikkelenhetId matrikkelenhetIdField;
        
        private MatrikkelenhetIdent matrikkelenhetIdentField;
        
        private KommuneId kommuneIdField;
        
        private string kommunenavnField;
        
        private string kommunenrField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public MatrikkelenhetId matrikkelenhetId {
            get {
                return this.matrikkelenhetIdField;
            }
            set {
                this.matrikkelenhetIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public MatrikkelenhetIdent matrikkelenhetIdent {
            get {
                return this.matrikkelenhetIdentField;
            }
            set {
                this.matrikkelenhetIdentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public KommuneId kommuneId {
            get {
                return this.kommuneIdField;
            }
            set {
                this.kommuneIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string kommunenavn {
            get {
                return this.kommunenavnField;
            }
            set {
                this.kommunenavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string kommunenr {
            get {
                return this.kommunenrField;
            }
            set {
                this.kommunenrField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse")]
    public partial class VegadresseDTO : AdresseDTO {
        
        private VegDTO vegDTOField;
        
        private VegadresseId vegadresseIdField;
        
        private int nrField;
        
        private bool nrFieldSpecified;
        
        private string bokstavField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VegDTO vegDTO {
            get {
                return this.vegDTOField;
            }
            set {
                this.vegDTOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VegadresseId vegadresseId {
            get {
                return this.vegadresseIdField;
            }
            set {
                this.vegadresseIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int nr {
            get {
                return this.nrField;
            }
            set {
                this.nrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nrSpecified {
            get {
                return this.nrFieldSpecified;
            }
            set {
                this.nrFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string bokstav {
            get {
                return this.bokstavField;
            }
            set {
                this.bokstavField = value;
            }
        }
    }
}
