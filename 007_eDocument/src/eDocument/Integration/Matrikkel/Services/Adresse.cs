namespace eDocument.Integration.Matrikkel.Services {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Vegadresse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Matrikkeladresse))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse")]
    public class Adresse : MatrikkelBubbleObjectWithHistory {
        
        private Representasjonspunkt representasjonspunktField;
        
        private string adressetilleggsnavnField;
        
        private string kortnavnField;
        
        private MatrikkelenhetId matrikkelenhetIdField;
        
        private Atkomst[] atkomsterField;
        
        private KretsId[] kretsIdsField;
        
        private AdresseTillegg kommunalTilleggsdelField;
        
        private AdressetilleggsnavnKildeKodeId tilleggsnavnKildeKodeIdField;
        
        private UUID uuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Representasjonspunkt representasjonspunkt {
            get {
                return this.representasjonspunktField;
            }
            set {
                this.representasjonspunktField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string adressetilleggsnavn {
            get {
                return this.adressetilleggsnavnField;
            }
            set {
                this.adressetilleggsnavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string kortnavn {
            get {
                return this.kortnavnField;
            }
            set {
                this.kortnavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public MatrikkelenhetId matrikkelenhetId {
            get {
                return this.matrikkelenhetIdField;
            }
            set {
                this.matrikkelenhetIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public Atkomst[] atkomster {
            get {
                return this.atkomsterField;
            }
            set {
                this.atkomsterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public KretsId[] kretsIds {
            get {
                return this.kretsIdsField;
            }
            set {
                this.kretsIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public AdresseTillegg kommunalTilleggsdel {
            get {
                return this.kommunalTilleggsdelField;
            }
            set {
                this.kommunalTilleggsdelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public AdressetilleggsnavnKildeKodeId tilleggsnavnKildeKodeId {
            get {
                return this.tilleggsnavnKildeKodeIdField;
            }
            set {
                this.tilleggsnavnKildeKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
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
    public class Vegadresse : Adresse {
        
        private VegId vegIdField;
        
        private int nummerField;
        
        private bool nummerFieldSpecified;
        
        private string bokstavField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VegId vegId {
            get {
                return this.vegIdField;
            }
            set {
                this.vegIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int nummer {
            get {
                return this.nummerField;
            }
            set {
                this.nummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nummerSpecified {
            get {
                return this.nummerFieldSpecified;
            }
            set {
                this.nummerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string bokstav {
            get {
                return this.bokstavField;
            }
            set {
                this.bokstavField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse")]
    public class Matrikkeladresse : Adresse {
        
        private int undernummerField;
        
        private bool undernummerFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int undernummer {
            get {
                return this.undernummerField;
            }
            set {
                this.undernummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool undernummerSpecified {
            get {
                return this.undernummerFieldSpecified;
            }
            set {
                this.undernummerFieldSpecified = value;
            }
        }
    }
}
