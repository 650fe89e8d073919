namespace eDocument.Integration.KS_Noark4_WebService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.arkivverket.no/Noark4WS/types")]
    public partial class JournpostReturnRequestsType {
        
        private bool returnAvmotField;
        
        private bool returnAvmotFieldSpecified;
        
        private bool returnTilleggsinfoField;
        
        private bool returnTilleggsinfoFieldSpecified;
        
        private bool returnDokumentField;
        
        private bool returnDokumentFieldSpecified;
        
        private bool returnFilField;
        
        private bool returnFilFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool returnAvmot {
            get {
                return this.returnAvmotField;
            }
            set {
                this.returnAvmotField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool returnAvmotSpecified {
            get {
                return this.returnAvmotFieldSpecified;
            }
            set {
                this.returnAvmotFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool returnTilleggsinfo {
            get {
                return this.returnTilleggsinfoField;
            }
            set {
                this.returnTilleggsinfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool returnTilleggsinfoSpecified {
            get {
                return this.returnTilleggsinfoFieldSpecified;
            }
            set {
                this.returnTilleggsinfoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool returnDokument {
            get {
                return this.returnDokumentField;
            }
            set {
                this.returnDokumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool returnDokumentSpecified {
            get {
                return this.returnDokumentFieldSpecified;
            }
            set {
                this.returnDokumentFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool returnFil {
            get {
                return this.returnFilField;
            }
            set {
                this.returnFilField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool returnFilSpecified {
            get {
                return this.returnFilFieldSpecified;
            }
            set {
                this.returnFilFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.arkivverket.no/Noark4WS/types")]
    public partial class PutNoarksakResponseType {
        
        private StatusType statusField;
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.arkivverket.no/Noark4WS/types")]
    public partial class PutNoarksakRequestType {
        
        private NoarksakType noarksakField;
        
        private EksternDataType eksternDataField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public NoarksakType noarksak {
            get {
                return this.noarksakField;
            }
            set {
                this.noarksakField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saId {
            get {
                return this.saIdField;
            }
            set {
                this.saIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saSaar {
            get {
                return this.saSaarField;
            }
            set {
                this.saSaarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saSeknr {
            get {
                return this.saSeknrField;
            }
            set {
                this.saSeknrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saPapir {
            get {
                return this.saPapirField;
            }
            set {
                this.saPapirField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saDato {
            get {
                return this.saDatoField;
            }
            set {
                this.saDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saTittel {
            get {
                return this.saTittelField;
            }
            set {
                this.saTittelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saU1 {
            get {
                return this.saU1Field;
            }
            set {
                this.saU1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saStatus {
            get {
                return this.saStatusField;
            }
            set {
                this.saStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saArkdel {
            get {
                return this.saArkdelField;
            }
            set {
                this.saArkdelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saType {
            get {
                return this.saTypeField;
            }
            set {
                this.saTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saJenhet {
            get {
                return this.saJenhetField;
            }
            set {
                this.saJenhetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saTgkode {
            get {
                return this.saTgkodeField;
            }
            set {
                this.saTgkodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saUoff {
            get {
                return this.saUoffField;
            }
            set {
                this.saUoffField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saBevtid {
            get {
                return this.saBevtidField;
            }
            set {
                this.saBevtidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saKasskode {
            get {
                return this.saKasskodeField;
            }
            set {
                this.saKasskodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saKassdato {
            get {
                return this.saKassdatoField;
            }
            set {
                this.saKassdatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saProsjekt {
            get {
                return this.saProsjektField;
            }
            set {
                this.saProsjektField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saOfftittel {
            get {
                return this.saOfftittelField;
            }
            set {
                this.saOfftittelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saAdmkort {
            get {
                return this.saAdmkortField;
            }
            set {
                this.saAdmkortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saAdmbet {
            get {
                return this.saAdmbetField;
            }
            set {
                this.saAdmbetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saAnsvinit {
            get {
                return this.saAnsvinitField;
            }
            set {
                this.saAnsvinitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saAnsvnavn {
            get {
                return this.saAnsvnavnField;
            }
            set {
                this.saAnsvnavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saTggruppnavn {
            get {
                return this.saTggruppnavnField;
            }
            set {
                this.saTggruppnavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EksternNokkelType saEksternNokkel {
            get {
                return this.saEksternNokkelField;
            }
            set {
                this.saEksternNokkelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("klassering", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public KlasseringType[] klassering {
            get {
                return this.klasseringField;
            }
            set {
                this.klasseringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sakspart", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SakspartType[] sakspart {
            get {
                return this.sakspartField;
            }
            set {
                this.sakspartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("journpost", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public JournpostType[] journpost {
            get {
                return this.journpostField;
            }
            set {
                this.journpostField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.arkivverket.no/Noark4WS/types")]
    public partial class KlasseringType {
        
        private string klSortField;
        
        private string klOrdnpriField;
        
        private string klOrdnverField;
        
        private string klU1Field;
        
        private string klOpltekstField;
        
        private string klOvbeskField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string klSort {
            get {
                return this.klSortField;
            }
            set {
                this.klSortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string klOrdnpri {
            get {
                return this.klOrdnpriField;
            }
            set {
                this.klOrdnpriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string klOrdnver {
            get {
                return this.klOrdnverField;
            }
            set {
                this.klOrdnverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string klU1 {
            get {
                return this.klU1Field;
            }
            set {
                this.klU1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string klOpltekst {
            get {
                return this.klOpltekstField;
            }
            set {
                this.klOpltekstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string klOvbesk {
            get {
                return this.klOvbeskField;
            }
            set {
                this.klOvbeskField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.arkivverket.no/Noark4WS/types")]
    public partial class SakspartType {
        
        private string spIdField;
        
        private string spU1Field;
        
        private string spKortnavnField;
        
        private string spNavnField;
        
        private string spAdresseField;
        
        private string spPostnrField;
        
        private string spPoststedField;
        
        private string spUtlandField;
        
        private string spEpostadrField;
        
        private string spKontaktField;
        
        private string spRolleField;
        
        private string spFaksField;
        
        private string spTlfField;
        
        private string spMerknadField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string spId {
            get {
                return this.spIdField;
            }
            set {
                this.spIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string spU1 {
            get {
                return this.spU1Field;
            }
            set {
                this.spU1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string spKortnavn {
            get {
                return this.spKortnavnField;
            }
            set {
                this.spKortnavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string spNavn {
            get {
                return this.spNavnField;
            }
            set {
                this.spNavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string spAdresse {
            get {
                return this.spAdresseField;
            }
            set {
                this.spAdresseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string spPostnr {
            get {
                return this.spPostnrField;
            }
            set {
                this.spPostnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string spPoststed {
            get {
                return this.spPoststedField;
            }
            set {
                this.spPoststedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string spUtland {
            get {
                return this.spUtlandField;
            }
            set {
                this.spUtlandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string spEpostadr {
            get {
                return this.spEpostadrField;
            }
            set {
                this.spEpostadrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string spKontakt {
            get {
                return this.spKontaktField;
            }
            set {
                this.spKontaktField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string spRolle {
            get {
                return this.spRolleField;
            }
            set {
                this.spRolleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string spFaks {
            get {
                return this.spFaksField;
            }
            set {
                this.spFaksField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string spTlf {
            get {
                return this.spTlfField;
            }
            set {
                this.spTlfField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string spMerknad {
            get {
                return this.spMerknadField;
            }
            set {
                this.spMerknadField = value;
            }
        }
    }
}
