namespace eDocument.Integration.Matrikkel.Services
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse")]
    public partial class AdressesokModel {
        
        private string kommunenummerField;
        
        private AdressesokModelAdressetype adressetypeField;
        
        private bool adressetypeFieldSpecified;
        
        private AdressesokModelHusnummertype husnummertypeField;
        
        private bool husnummertypeFieldSpecified;
        
        private string adressekodeField;
        
        private string husnummerField;
        
        private string gardsnummerField;
        
        private string bruksnummerField;
        
        private int festenummerField;
        
        private bool festenummerFieldSpecified;
        
        private int seksjonsnummerField;
        
        private bool seksjonsnummerFieldSpecified;
        
        private int undernummerField;
        
        private bool undernummerFieldSpecified;
        
        private string fornavnField;
        
        private string etternavnField;
        
        private string nummerForPersonField;
        
        private string adressenavnField;
        
        private string bokstavField;
        
        private string adressetilleggsnavnField;
        
        private SelectionPolygon selectionPolygonField;
        
        private string kretsnummerField;
        
        private string kretstypeKodeField;
        
        private long bygningsnummerField;
        
        private bool bygningsnummerFieldSpecified;
        
        private int lopenummerField;
        
        private bool lopenummerFieldSpecified;
        
        private string bruksenhetsnummerField;
        
        private bool adressenavnFonetiskField;
        
        private bool adressenavnFonetiskFieldSpecified;
        
        private bool adressetilleggsnavnFonetiskField;
        
        private bool adressetilleggsnavnFonetiskFieldSpecified;
        
        private bool navnFonetiskField;
        
        private bool navnFonetiskFieldSpecified;
        
        private bool utenBokstavField;
        
        private bool utenBokstavFieldSpecified;
        
        private AdressesokModelBygningstilknytning bygningstilknytningField;
        
        private bool bygningstilknytningFieldSpecified;
        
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
        public AdressesokModelAdressetype adressetype {
            get {
                return this.adressetypeField;
            }
            set {
                this.adressetypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adressetypeSpecified {
            get {
                return this.adressetypeFieldSpecified;
            }
            set {
                this.adressetypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public AdressesokModelHusnummertype husnummertype {
            get {
                return this.husnummertypeField;
            }
            set {
                this.husnummertypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool husnummertypeSpecified {
            get {
                return this.husnummertypeFieldSpecified;
            }
            set {
                this.husnummertypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string adressekode {
            get {
                return this.adressekodeField;
            }
            set {
                this.adressekodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string husnummer {
            get {
                return this.husnummerField;
            }
            set {
                this.husnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string gardsnummer {
            get {
                return this.gardsnummerField;
            }
            set {
                this.gardsnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string bruksnummer {
            get {
                return this.bruksnummerField;
            }
            set {
                this.bruksnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string fornavn {
            get {
                return this.fornavnField;
            }
            set {
                this.fornavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string etternavn {
            get {
                return this.etternavnField;
            }
            set {
                this.etternavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string nummerForPerson {
            get {
                return this.nummerForPersonField;
            }
            set {
                this.nummerForPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string adressenavn {
            get {
                return this.adressenavnField;
            }
            set {
                this.adressenavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string bokstav {
            get {
                return this.bokstavField;
            }
            set {
                this.bokstavField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string adressetilleggsnavn {
            get {
                return this.adressetilleggsnavnField;
            }
            set {
                this.adressetilleggsnavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public SelectionPolygon selectionPolygon {
            get {
                return this.selectionPolygonField;
            }
            set {
                this.selectionPolygonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string kretsnummer {
            get {
                return this.kretsnummerField;
            }
            set {
                this.kretsnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string kretstypeKode {
            get {
                return this.kretstypeKodeField;
            }
            set {
                this.kretstypeKodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string bruksenhetsnummer {
            get {
                return this.bruksenhetsnummerField;
            }
            set {
                this.bruksenhetsnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public AdressesokModelBygningstilknytning bygningstilknytning {
            get {
                return this.bygningstilknytningField;
            }
            set {
                this.bygningstilknytningField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bygningstilknytningSpecified {
            get {
                return this.bygningstilknytningFieldSpecified;
            }
            set {
                this.bygningstilknytningFieldSpecified = value;
            }
        }
    }
}
