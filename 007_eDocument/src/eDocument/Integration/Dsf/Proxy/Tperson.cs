namespace eDocument.Integration.Dsf.Proxy
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/include/Detaljer.xsd")]
    public partial class Tperson {
        
        private string fODTField;
        
        private string pERSField;
        
        private string iNRField;
        
        private string fODTARField;
        
        private string sTATKDField;
        
        private string sTATField;
        
        private string sTATDField;
        
        private string dNRDField;
        
        private string nAVNSField;
        
        private string nAVNFField;
        
        private string nAVNMField;
        
        private string nAVNUField;
        
        private string nAVNField;
        
        private string nAVNDField;
        
        private string aDRRField;
        
        private string aDRFField;
        
        private string aDRField;
        
        private string pOSTNField;
        
        private string pOSTSField;
        
        private string aDRTField;
        
        private string kOMNRField;
        
        private string kOMNAField;
        
        private string rEKVNRField;
        
        private string rEKVNAVNField;
        
        private string gATEField;
        
        private string hUSField;
        
        private string bOKSField;
        
        private string gARDField;
        
        private string bRUKField;
        
        private string fESTField;
        
        private string uNDField;
        
        private string aDRTYPEField;
        
        private string bOLIGNRField;
        
        private string aDR1Field;
        
        private string aDR2Field;
        
        private string aDR3Field;
        
        private string aDRLKDField;
        
        private string aDRLField;
        
        private string pOSTADRDAField;
        
        private string iNVFField;
        
        private string iNVFNField;
        
        private string iNVFRField;
        
        private string iNVFFField;
        
        private string fKOMField;
        
        private string fKOMNField;
        
        private string fKOMRField;
        
        private string fKOMFField;
        
        private string uTVTField;
        
        private string uTVTNField;
        
        private string uTVTRField;
        
        private string uTVTFField;
        
        private string uTVTYPEField;
        
        private string aARSADRField;
        
        private string sPESKDField;
        
        private string sPESField;
        
        private string sPESDField;
        
        private string sKKRField;
        
        private string vAKRField;
        
        private string gRUNNKRField;
        
        private string mELDField;
        
        private string kFAMNRField;
        
        private string fAMNRDField;
        
        private string pERSKODEField;
        
        private string eKTFODTField;
        
        private string eKTPERSField;
        
        private string eKTINRField;
        
        private string eKTNAVField;
        
        private string eKTSTBKDField;
        
        private string eKTSTBField;
        
        private string eKTKJONNField;
        
        private Barn[] barnField;
        
        private string mORFODTField;
        
        private string mORPERSField;
        
        private string mORINRField;
        
        private string mORNAVField;
        
        private string mORSTBKDField;
        
        private string mORSTBField;
        
        private string mORKJONNField;
        
        private string fARFODTField;
        
        private string fARPERSField;
        
        private string fARINRField;
        
        private string fARNAVField;
        
        private string fARSTBKDField;
        
        private string fARSTBField;
        
        private string fARKJONNField;
        
        private string sIVSKDField;
        
        private string sIVSField;
        
        private string sIVSDField;
        
        private string aARSSIVField;
        
        private TpersonStatsborgerskap[] statsborgerskapField;
        
        private string kJONNField;
        
        private string aARSNVNField;
        
        private string fODKNRField;
        
        private string fODKField;
        
        private string fODSField;
        
        private string sAMEMTField;
        
        private string sAMEMTDField;
        
        private string uMYNDField;
        
        private string uMYNDDField;
        
        private string fORANKDField;
        
        private string fORANField;
        
        private string fORANDField;
        
        private string oPPHTKDField;
        
        private string oPPHTField;
        
        private string oPPHTDField;
        
        private string dUFNRField;
        
        private string tIDLFNRField;
        
        private string dNRFNRDField;
        
        private string nYTTFNRField;
        
        private string nYTTFNRDField;
        
        private string mEDLKField;
        
        private string tKNRField;
        
        private string hJEMLADR1Field;
        
        private string hJEMLADR2Field;
        
        private string hJEMLADR3Field;
        
        private string hJEMLKODEField;
        
        private string hJEMLANDField;
        
        private string hJEMLREGDField;
        
        private string vISTLEGField;
        
        private object bIBEHOLDField;
        
        private object bIBHREGDField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FODT {
            get {
                return this.fODTField;
            }
            set {
                this.fODTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PERS {
            get {
                return this.pERSField;
            }
            set {
                this.pERSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string INR {
            get {
                return this.iNRField;
            }
            set {
                this.iNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FODTAR {
            get {
                return this.fODTARField;
            }
            set {
                this.fODTARField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("STAT-KD", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string STATKD {
            get {
                return this.sTATKDField;
            }
            set {
                this.sTATKDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string STAT {
            get {
                return this.sTATField;
            }
            set {
                this.sTATField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("STAT-D", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string STATD {
            get {
                return this.sTATDField;
            }
            set {
                this.sTATDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DNR-D", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DNRD {
            get {
                return this.dNRDField;
            }
            set {
                this.dNRDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NAVN-S", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NAVNS {
            get {
                return this.nAVNSField;
            }
            set {
                this.nAVNSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NAVN-F", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NAVNF {
            get {
                return this.nAVNFField;
            }
            set {
                this.nAVNFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NAVN-M", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NAVNM {
            get {
                return this.nAVNMField;
            }
            set {
                this.nAVNMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NAVN-U", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NAVNU {
            get {
                return this.nAVNUField;
            }
            set {
                this.nAVNUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NAVN {
            get {
                return this.nAVNField;
            }
            set {
                this.nAVNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NAVN-D", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NAVND {
            get {
                return this.nAVNDField;
            }
            set {
                this.nAVNDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ADRR {
            get {
                return this.aDRRField;
            }
            set {
                this.aDRRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ADRF {
            get {
                return this.aDRFField;
            }
            set {
                this.aDRFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ADR {
            get {
                return this.aDRField;
            }
            set {
                this.aDRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string POSTN {
            get {
                return this.pOSTNField;
            }
            set {
                this.pOSTNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string POSTS {
            get {
                return this.pOSTSField;
            }
            set {
                this.pOSTSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ADR-T", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ADRT {
            get {
                return this.aDRTField;
            }
            set {
                this.aDRTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KOMNR {
            get {
                return this.kOMNRField;
            }
            set {
                this.kOMNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KOMNA {
            get {
                return this.kOMNAField;
            }
            set {
                this.kOMNAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string REKVNR {
            get {
                return this.rEKVNRField;
            }
            set {
                this.rEKVNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string REKVNAVN {
            get {
                return this.rEKVNAVNField;
            }
            set {
                this.rEKVNAVNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GATE {
            get {
                return this.gATEField;
            }
            set {
                this.gATEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HUS {
            get {
                return this.hUSField;
            }
            set {
                this.hUSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BOKS {
            get {
                return this.bOKSField;
            }
            set {
                this.bOKSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GARD {
            get {
                return this.gARDField;
            }
            set {
                this.gARDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BRUK {
            get {
                return this.bRUKField;
            }
            set {
                this.bRUKField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FEST {
            get {
                return this.fESTField;
            }
            set {
                this.fESTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UND {
            get {
                return this.uNDField;
            }
            set {
                this.uNDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ADRTYPE {
            get {
                return this.aDRTYPEField;
            }
            set {
                this.aDRTYPEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BOLIGNR {
            get {
                return this.bOLIGNRField;
            }
            set {
                this.bOLIGNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ADR1 {
            get {
                return this.aDR1Field;
            }
            set {
                this.aDR1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ADR2 {
            get {
                return this.aDR2Field;
            }
            set {
                this.aDR2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ADR3 {
            get {
                return this.aDR3Field;
            }
            set {
                this.aDR3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ADRL-KD", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ADRLKD {
            get {
                return this.aDRLKDField;
            }
            set {
                this.aDRLKDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ADRL {
            get {
                return this.aDRLField;
            }
            set {
                this.aDRLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string POSTADRDA {
            get {
                return this.pOSTADRDAField;
            }
            set {
                this.pOSTADRDAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string INVF {
            get {
                return this.iNVFField;
            }
            set {
                this.iNVFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("INVF-N", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string INVFN {
            get {
                return this.iNVFNField;
            }
            set {
                this.iNVFNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("INVF-R", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string INVFR {
            get {
                return this.iNVFRField;
            }
            set {
                this.iNVFRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("INVF-F", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string INVFF {
            get {
                return this.iNVFFField;
            }
            set {
                this.iNVFFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FKOM {
            get {
                return this.fKOMField;
            }
            set {
                this.fKOMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FKOM-N", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FKOMN {
            get {
                return this.fKOMNField;
            }
            set {
                this.fKOMNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FKOM-R", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FKOMR {
            get {
                return this.fKOMRField;
            }
            set {
                this.fKOMRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FKOM-F", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FKOMF {
            get {
                return this.fKOMFField;
            }
            set {
                this.fKOMFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UTVT {
            get {
                return this.uTVTField;
            }
            set {
                this.uTVTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UTVT-N", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UTVTN {
            get {
                return this.uTVTNField;
            }
            set {
                this.uTVTNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UTVT-R", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UTVTR {
            get {
                return this.uTVTRField;
            }
            set {
                this.uTVTRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UTVT-F", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UTVTF {
            get {
                return this.uTVTFField;
            }
            set {
                this.uTVTFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UTVTYPE {
            get {
                return this.uTVTYPEField;
            }
            set {
                this.uTVTYPEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AARSADR {
            get {
                return this.aARSADRField;
            }
            set {
                this.aARSADRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SPES-KD", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SPESKD {
            get {
                return this.sPESKDField;
            }
            set {
                this.sPESKDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SPES {
            get {
                return this.sPESField;
            }
            set {
                this.sPESField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SPES-D", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SPESD {
            get {
                return this.sPESDField;
            }
            set {
                this.sPESDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SKKR {
            get {
                return this.sKKRField;
            }
            set {
                this.sKKRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VAKR {
            get {
                return this.vAKRField;
            }
            set {
                this.vAKRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GRUNNKR {
            get {
                return this.gRUNNKRField;
            }
            set {
                this.gRUNNKRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MELD {
            get {
                return this.mELDField;
            }
            set {
                this.mELDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("K-FAMNR", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KFAMNR {
            get {
                return this.kFAMNRField;
            }
            set {
                this.kFAMNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAMNR-D", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FAMNRD {
            get {
                return this.fAMNRDField;
            }
            set {
                this.fAMNRDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PERSKODE {
            get {
                return this.pERSKODEField;
            }
            set {
                this.pERSKODEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EKT-FODT", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EKTFODT {
            get {
                return this.eKTFODTField;
            }
            set {
                this.eKTFODTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EKT-PERS", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EKTPERS {
            get {
                return this.eKTPERSField;
            }
            set {
                this.eKTPERSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EKT-INR", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EKTINR {
            get {
                return this.eKTINRField;
            }
            set {
                this.eKTINRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EKT-NAV", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EKTNAV {
            get {
                return this.eKTNAVField;
            }
            set {
                this.eKTNAVField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EKT-STBKD", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EKTSTBKD {
            get {
                return this.eKTSTBKDField;
            }
            set {
                this.eKTSTBKDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EKT-STB", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EKTSTB {
            get {
                return this.eKTSTBField;
            }
            set {
                this.eKTSTBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EKT-KJONN", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EKTKJONN {
            get {
                return this.eKTKJONNField;
            }
            set {
                this.eKTKJONNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Barn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Barn[] Barn {
            get {
                return this.barnField;
            }
            set {
                this.barnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MOR-FODT", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MORFODT {
            get {
                return this.mORFODTField;
            }
            set {
                this.mORFODTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MOR-PERS", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MORPERS {
            get {
                return this.mORPERSField;
            }
            set {
                this.mORPERSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MOR-INR", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MORINR {
            get {
                return this.mORINRField;
            }
            set {
                this.mORINRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MOR-NAV", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MORNAV {
            get {
                return this.mORNAVField;
            }
            set {
                this.mORNAVField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MOR-STBKD", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MORSTBKD {
            get {
                return this.mORSTBKDField;
            }
            set {
                this.mORSTBKDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MOR-STB", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MORSTB {
            get {
                return this.mORSTBField;
            }
            set {
                this.mORSTBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MOR-KJONN", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MORKJONN {
            get {
                return this.mORKJONNField;
            }
            set {
                this.mORKJONNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAR-FODT", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FARFODT {
            get {
                return this.fARFODTField;
            }
            set {
                this.fARFODTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAR-PERS", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FARPERS {
            get {
                return this.fARPERSField;
            }
            set {
                this.fARPERSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAR-INR", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FARINR {
            get {
                return this.fARINRField;
            }
            set {
                this.fARINRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAR-NAV", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FARNAV {
            get {
                return this.fARNAVField;
            }
            set {
                this.fARNAVField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAR-STBKD", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FARSTBKD {
            get {
                return this.fARSTBKDField;
            }
            set {
                this.fARSTBKDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAR-STB", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FARSTB {
            get {
                return this.fARSTBField;
            }
            set {
                this.fARSTBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAR-KJONN", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FARKJONN {
            get {
                return this.fARKJONNField;
            }
            set {
                this.fARKJONNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SIVS-KD", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SIVSKD {
            get {
                return this.sIVSKDField;
            }
            set {
                this.sIVSKDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SIVS {
            get {
                return this.sIVSField;
            }
            set {
                this.sIVSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SIVS-D", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SIVSD {
            get {
                return this.sIVSDField;
            }
            set {
                this.sIVSDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AARSSIV {
            get {
                return this.aARSSIVField;
            }
            set {
                this.aARSSIVField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Statsborgerskap", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TpersonStatsborgerskap[] Statsborgerskap {
            get {
                return this.statsborgerskapField;
            }
            set {
                this.statsborgerskapField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KJONN {
            get {
                return this.kJONNField;
            }
            set {
                this.kJONNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AARSNVN {
            get {
                return this.aARSNVNField;
            }
            set {
                this.aARSNVNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FODKNR {
            get {
                return this.fODKNRField;
            }
            set {
                this.fODKNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FODK {
            get {
                return this.fODKField;
            }
            set {
                this.fODKField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FODS {
            get {
                return this.fODSField;
            }
            set {
                this.fODSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SAMEMT {
            get {
                return this.sAMEMTField;
            }
            set {
                this.sAMEMTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SAMEMT-D", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SAMEMTD {
            get {
                return this.sAMEMTDField;
            }
            set {
                this.sAMEMTDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UMYND {
            get {
                return this.uMYNDField;
            }
            set {
                this.uMYNDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UMYNDD {
            get {
                return this.uMYNDDField;
            }
            set {
                this.uMYNDDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FORAN-KD", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FORANKD {
            get {
                return this.fORANKDField;
            }
            set {
                this.fORANKDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FORAN {
            get {
                return this.fORANField;
            }
            set {
                this.fORANField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FORAND {
            get {
                return this.fORANDField;
            }
            set {
                this.fORANDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OPPHT-KD", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OPPHTKD {
            get {
                return this.oPPHTKDField;
            }
            set {
                this.oPPHTKDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OPPHT {
            get {
                return this.oPPHTField;
            }
            set {
                this.oPPHTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OPPHT-D", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OPPHTD {
            get {
                return this.oPPHTDField;
            }
            set {
                this.oPPHTDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DUFNR {
            get {
                return this.dUFNRField;
            }
            set {
                this.dUFNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TIDLFNR {
            get {
                return this.tIDLFNRField;
            }
            set {
                this.tIDLFNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DNRFNR-D", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DNRFNRD {
            get {
                return this.dNRFNRDField;
            }
            set {
                this.dNRFNRDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NYTTFNR {
            get {
                return this.nYTTFNRField;
            }
            set {
                this.nYTTFNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NYTTFNR-D", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NYTTFNRD {
            get {
                return this.nYTTFNRDField;
            }
            set {
                this.nYTTFNRDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MEDLK {
            get {
                return this.mEDLKField;
            }
            set {
                this.mEDLKField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TK-NR", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TKNR {
            get {
                return this.tKNRField;
            }
            set {
                this.tKNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HJEMLADR1 {
            get {
                return this.hJEMLADR1Field;
            }
            set {
                this.hJEMLADR1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HJEMLADR2 {
            get {
                return this.hJEMLADR2Field;
            }
            set {
                this.hJEMLADR2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HJEMLADR3 {
            get {
                return this.hJEMLADR3Field;
            }
            set {
                this.hJEMLADR3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HJEMLKODE {
            get {
                return this.hJEMLKODEField;
            }
            set {
                this.hJEMLKODEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HJEMLAND {
            get {
                return this.hJEMLANDField;
            }
            set {
                this.hJEMLANDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HJEMLREGD {
            get {
                return this.hJEMLREGDField;
            }
            set {
                this.hJEMLREGDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VISTLEG {
            get {
                return this.vISTLEGField;
            }
            set {
                this.vISTLEGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public object BIBEHOLD {
            get {
                return this.bIBEHOLDField;
            }
            set {
                this.bIBEHOLDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public object BIBHREGD {
            get {
                return this.bIBHREGDField;
            }
            set {
                this.bIBHREGDField = value;
            }
        }
    }
}
