#pragma warning disable 1591

namespace eDocument.Integration.Matrikkel.Services {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class MatrikkelenhetsokModel {
        
        private string kommunenummerField;
        
        private MatrikkelenhetsokModelStatus statusField;
        
        private bool statusFieldSpecified;
        
        private string gardsnummerField;
        
        private string bruksnummerField;
        
        private int festenummerField;
        
        private bool festenummerFieldSpecified;
        
        private int seksjonsnummerField;
        
        private bool seksjonsnummerFieldSpecified;
        
        private string adressekodeField;
        
        private string adressenavnField;
        
        private int husnummerField;
        
        private bool husnummerFieldSpecified;
        
        private string bokstavField;
        
        private string adressetilleggsnavnField;
        
        private string nummerForPersonField;
        
        private string fornavnField;
        
        private string etternavnField;
        
        private bool adressenavnFonetiskField;
        
        private bool adressenavnFonetiskFieldSpecified;
        
        private bool adressetilleggsnavnFonetiskField;
        
        private bool adressetilleggsnavnFonetiskFieldSpecified;
        
        private bool navnFonetiskField;
        
        private bool navnFonetiskFieldSpecified;
        
        private long bygningsnummerField;
        
        private bool bygningsnummerFieldSpecified;
        
        private int lopenummerField;
        
        private bool lopenummerFieldSpecified;
        
        private SelectionPolygon selectionPolygonField;
        
        private LocalDate etableringsdatoFraField;
        
        private LocalDate etableringsdatoTilField;
        
        private bool inngarISamlaFastEiendomField;
        
        private bool inngarISamlaFastEiendomFieldSpecified;
        
        private bool jordskifteKrevdField;
        
        private bool jordskifteKrevdFieldSpecified;
        
        private bool grunnervervField;
        
        private bool grunnervervFieldSpecified;
        
        private bool anmerketKlageField;
        
        private bool anmerketKlageFieldSpecified;
        
        private bool harGrunnforurensingField;
        
        private bool harGrunnforurensingFieldSpecified;
        
        private bool harKulturminneField;
        
        private bool harKulturminneFieldSpecified;
        
        private bool utenBokstavField;
        
        private bool utenBokstavFieldSpecified;
        
        private string bruksenhetsnummerField;
        
        private string bruksnavnField;
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public MatrikkelenhetsokModelStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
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
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string bokstav {
            get {
                return this.bokstavField;
            }
            set {
                this.bokstavField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string adressetilleggsnavn {
            get {
                return this.adressetilleggsnavnField;
            }
            set {
                this.adressetilleggsnavnField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public SelectionPolygon selectionPolygon {
            get {
                return this.selectionPolygonField;
            }
            set {
                this.selectionPolygonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public LocalDate etableringsdatoFra {
            get {
                return this.etableringsdatoFraField;
            }
            set {
                this.etableringsdatoFraField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public LocalDate etableringsdatoTil {
            get {
                return this.etableringsdatoTilField;
            }
            set {
                this.etableringsdatoTilField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public bool inngarISamlaFastEiendom {
            get {
                return this.inngarISamlaFastEiendomField;
            }
            set {
                this.inngarISamlaFastEiendomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inngarISamlaFastEiendomSpecified {
            get {
                return this.inngarISamlaFastEiendomFieldSpecified;
            }
            set {
                this.inngarISamlaFastEiendomFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public bool jordskifteKrevd {
            get {
                return this.jordskifteKrevdField;
            }
            set {
                this.jordskifteKrevdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool jordskifteKrevdSpecified {
            get {
                return this.jordskifteKrevdFieldSpecified;
            }
            set {
                this.jordskifteKrevdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public bool grunnerverv {
            get {
                return this.grunnervervField;
            }
            set {
                this.grunnervervField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grunnervervSpecified {
            get {
                return this.grunnervervFieldSpecified;
            }
            set {
                this.grunnervervFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public bool anmerketKlage {
            get {
                return this.anmerketKlageField;
            }
            set {
                this.anmerketKlageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anmerketKlageSpecified {
            get {
                return this.anmerketKlageFieldSpecified;
            }
            set {
                this.anmerketKlageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public bool harGrunnforurensing {
            get {
                return this.harGrunnforurensingField;
            }
            set {
                this.harGrunnforurensingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool harGrunnforurensingSpecified {
            get {
                return this.harGrunnforurensingFieldSpecified;
            }
            set {
                this.harGrunnforurensingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string bruksenhetsnummer {
            get {
                return this.bruksenhetsnummerField;
            }
            set {
                this.bruksenhetsnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string bruksnavn {
            get {
                return this.bruksnavnField;
            }
            set {
                this.bruksnavnField = value;
            }
        }
    }
}
