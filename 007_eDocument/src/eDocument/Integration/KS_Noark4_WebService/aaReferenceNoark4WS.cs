namespace eDocument.Integration.KS_Noark4_WebService {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.arkivverket.no/Noark4WS/types")]
    public partial class PutNoarksakResponseType {
        
        private StatusType statusField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusType status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.arkivverket.no/Noark4WS/types")]
    public partial class PutNoarksakRequestType {
        
        private NoarksakType noarksakField;
        
        private EksternDataType eksternDataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public NoarksakType noarksak {
            get {
                return this.noarksakField;
            }
            set {
                this.noarksakField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EksternDataType eksternData {
            get {
                return this.eksternDataField;
            }
            set {
                this.eksternDataField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.arkivverket.no/Noark4WS/types")]
    public partial class NoarksakType {
        
        private string saIdField;
        
        private string saSaarField;
        
        private string saSeknrField;
        
        private string saPapirField;
        
        private string saDatoField;
        
        private string saTittelField;
        
        private string saU1Field;
        
        private string saStatusField;
        
        private string saArkdelField;
        
        private string saTypeField;
        
        private string saJenhetField;
        
        private string saTgkodeField;
        
        private string saUoffField;
        
        private string saBevtidField;
        
        private string saKasskodeField;
        
        private string saKassdatoField;
        
        private string saProsjektField;
        
        private string saOfftittelField;
        
        private string saAdmkortField;
        
        private string saAdmbetField;
        
        private string saAnsvinitField;
        
        private string saAnsvnavnField;
        
        private string saTggruppnavnField;
        
        private EksternNokkelType saEksternNokkelField;
        
        private KlasseringType[] klasseringField;
        
        private SakspartType[] sakspartField;
        
        private JournpostType[] journpostField;
        
        private TilleggsinfoType[] tilleggsinfoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saId {
            get {
                return this.saIdField;
            }
            set {
                this.saIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saSaar {
            get {
                return this.saSaarField;
            }
            set {
                this.saSaarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saSeknr {
            get {
                return this.saSeknrField;
            }
            set {
                this.saSeknrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saPapir {
            get {
                return this.saPapirField;
            }
            set {
                this.saPapirField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saDato {
            get {
                return this.saDatoField;
            }
            set {
                this.saDatoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saTittel {
            get {
                return this.saTittelField;
            }
            set {
                this.saTittelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saU1 {
            get {
                return this.saU1Field;
            }
            set {
                this.saU1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saStatus {
            get {
                return this.saStatusField;
            }
            set {
                this.saStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saArkdel {
            get {
                return this.saArkdelField;
            }
            set {
                this.saArkdelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saType {
            get {
                return this.saTypeField;
            }
            set {
                this.saTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saJenhet {
            get {
                return this.saJenhetField;
            }
            set {
                this.saJenhetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saTgkode {
            get {
                return this.saTgkodeField;
            }
            set {
                this.saTgkodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saUoff {
            get {
                return this.saUoffField;
            }
            set {
                this.saUoffField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saBevtid {
            get {
                return this.saBevtidField;
            }
            set {
                this.saBevtidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saKasskode {
            get {
                return this.saKasskodeField;
            }
            set {
                this.saKasskodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saKassdato {
            get {
                return this.saKassdatoField;
            }
            set {
                this.saKassdatoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saProsjekt {
            get {
                return this.saProsjektField;
            }
            set {
                this.saProsjektField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saOfftittel {
            get {
                return this.saOfftittelField;
            }
            set {
                this.saOfftittelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saAdmkort {
            get {
                return this.saAdmkortField;
            }
            set {
                this.saAdmkortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saAdmbet {
            get {
                return this.saAdmbetField;
            }
            set {
                this.saAdmbetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saAnsvinit {
            get {
                return this.saAnsvinitField;
            }
            set {
                this.saAnsvinitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saAnsvnavn {
            get {
                return this.saAnsvnavnField;
            }
            set {
                this.saAnsvnavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saTggruppnavn {
            get {
                return this.saTggruppnavnField;
            }
            set {
                this.saTggruppnavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EksternNokkelType saEksternNokkel {
            get {
                return this.saEksternNokkelField;
            }
            set {
                this.saEksternNokkelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("klassering", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public KlasseringType[] klassering {
            get {
                return this.klasseringField;
            }
            set {
                this.klasseringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sakspart", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SakspartType[] sakspart {
            get {
                return this.sakspartField;
            }
            set {
                this.sakspartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("journpost", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public JournpostType[] journpost {
            get {
                return this.journpostField;
            }
            set {
                this.journpostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tilleggsinfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TilleggsinfoType[] tilleggsinfo {
            get {
                return this.tilleggsinfoField;
            }
            set {
                this.tilleggsinfoField = value;
            }
        }
    }
}
