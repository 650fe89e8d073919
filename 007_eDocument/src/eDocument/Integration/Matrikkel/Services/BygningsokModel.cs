namespace eDocument.Integration.Matrikkel.Services {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelsok")]
    public class BygningsokModel : AbstractBygningsokModel {
        
        private ByggIdent byggIdentField;
        
        private BygningstatusKode statusKodeField;
        
        private BygningstatusKode tidligereStatusKodeField;
        
        private System.DateTime tidligereStatusFraField;

        private bool tidligereStatusFraFieldSpecified;

        private System.DateTime tidligereStatusTilField;

        private bool tidligereStatusTilFieldSpecified;

        private MatrikkelenhetIdent matrikkelenhetIdentField;
        
        private AdresseIdent adresseIdentField;
        
        private string adressetilleggsnavnField;
        
        private Veg vegField;

        private bool bestaendeField;

        private bool bestaendeFieldSpecified;

        private bool utgatteField;

        private bool utgatteFieldSpecified;

        private SelectionPolygon selectionPolygonField;
        
        private Person personField;

        private bool harSefrakminneField;

        private bool harSefrakminneFieldSpecified;

        private bool harKulturminneField;

        private bool harKulturminneFieldSpecified;

        private BygningstypeKode[] bygningstyperField;
        
        private string bruksenhetsnummerField;
        
        private BygningstatusKode[] bygningstatuserField;

        private bool byggIArbeidField;

        private bool byggIArbeidFieldSpecified;
        
        public ByggIdent byggIdent {
            get {
                return this.byggIdentField;
            }
            set {
                this.byggIdentField = value;
            }
        }

        public BygningstatusKode statusKode {
            get {
                return this.statusKodeField;
            }
            set {
                this.statusKodeField = value;
            }
        }

        public BygningstatusKode tidligereStatusKode {
            get {
                return this.tidligereStatusKodeField;
            }
            set {
                this.tidligereStatusKodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime tidligereStatusFra {
            get {
                return this.tidligereStatusFraField;
            }
            set {
                this.tidligereStatusFraField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tidligereStatusFraSpecified {
            get {
                return this.tidligereStatusFraFieldSpecified;
            }
            set {
                this.tidligereStatusFraFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime tidligereStatusTil {
            get {
                return this.tidligereStatusTilField;
            }
            set {
                this.tidligereStatusTilField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tidligereStatusTilSpecified {
            get {
                return this.tidligereStatusTilFieldSpecified;
            }
            set {
                this.tidligereStatusTilFieldSpecified = value;
            }
        }

        public MatrikkelenhetIdent matrikkelenhetIdent {
            get {
                return this.matrikkelenhetIdentField;
            }
            set {
                this.matrikkelenhetIdentField = value;
            }
        }
        
        public AdresseIdent adresseIdent {
            get {
                return this.adresseIdentField;
            }
            set {
                this.adresseIdentField = value;
            }
        }
        
        public string adressetilleggsnavn {
            get {
                return this.adressetilleggsnavnField;
            }
            set {
                this.adressetilleggsnavnField = value;
            }
        }
        
        public Veg veg {
            get {
                return this.vegField;
            }
            set {
                this.vegField = value;
            }
        }

        public bool bestaende {
            get {
                return this.bestaendeField;
            }
            set {
                this.bestaendeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bestaendeSpecified {
            get {
                return this.bestaendeFieldSpecified;
            }
            set {
                this.bestaendeFieldSpecified = value;
            }
        }

        public bool utgatte {
            get {
                return this.utgatteField;
            }
            set {
                this.utgatteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool utgatteSpecified {
            get {
                return this.utgatteFieldSpecified;
            }
            set {
                this.utgatteFieldSpecified = value;
            }
        }

        public SelectionPolygon selectionPolygon {
            get {
                return this.selectionPolygonField;
            }
            set {
                this.selectionPolygonField = value;
            }
        }
        
        public Person person {
            get {
                return this.personField;
            }
            set {
                this.personField = value;
            }
        }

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
        
        [System.Xml.Serialization.XmlElementAttribute("bygningstyper")]
        public BygningstypeKode[] bygningstyper {
            get {
                return this.bygningstyperField;
            }
            set {
                this.bygningstyperField = value;
            }
        }
        
        public string bruksenhetsnummer {
            get {
                return this.bruksenhetsnummerField;
            }
            set {
                this.bruksenhetsnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("bygningstatuser")]
        public BygningstatusKode[] bygningstatuser {
            get {
                return this.bygningstatuserField;
            }
            set {
                this.bygningstatuserField = value;
            }
        }

        public bool byggIArbeid {
            get {
                return this.byggIArbeidField;
            }
            set {
                this.byggIArbeidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool byggIArbeidSpecified {
            get {
                return this.byggIArbeidFieldSpecified;
            }
            set {
                this.byggIArbeidFieldSpecified = value;
            }
        }
    }
}
