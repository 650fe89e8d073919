namespace eDocument.Integration.Matrikkel.Services {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelsok")]
    public class KretssokModel {
        
        private string kommunenrField;
        
        private Kretstype kretstypeField;
        
        private SelectionPolygon selectionPolygonField;
        
        public string kommunenr {
            get {
                return this.kommunenrField;
            }
            set {
                this.kommunenrField = value;
            }
        }
        
        public Kretstype kretstype {
            get {
                return this.kretstypeField;
            }
            set {
                this.kretstypeField = value;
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
