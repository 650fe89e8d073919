namespace eDocument.Integration.Matrikkel.Services {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/sefrak")]
    public class SefraksokModel {
        
        private SefrakIntervallIdent sefrakIdentField;
        
        private BygningsIntervallIdent byggIdentField;
        
        private string aktivKommunenrField;

        private bool helKommuneField;

        private bool helKommuneFieldSpecified;

        private SelectionPolygon selectionPolygonField;
        
        public SefrakIntervallIdent sefrakIdent {
            get {
                return this.sefrakIdentField;
            }
            set {
                this.sefrakIdentField = value;
            }
        }
        
        public BygningsIntervallIdent byggIdent {
            get {
                return this.byggIdentField;
            }
            set {
                this.byggIdentField = value;
            }
        }
        
        public string aktivKommunenr {
            get {
                return this.aktivKommunenrField;
            }
            set {
                this.aktivKommunenrField = value;
            }
        }

        public bool helKommune {
            get {
                return this.helKommuneField;
            }
            set {
                this.helKommuneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool helKommuneSpecified {
            get {
                return this.helKommuneFieldSpecified;
            }
            set {
                this.helKommuneFieldSpecified = value;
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
    }
}
