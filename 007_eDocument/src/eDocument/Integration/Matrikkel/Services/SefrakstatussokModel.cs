namespace eDocument.Integration.Matrikkel.Services {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/sefrak")]
    public class SefrakstatussokModel {
        
        private string kommunenrField;
        
        private System.DateTime fraDatoField;

        private bool fraDatoFieldSpecified;

        private System.DateTime tilDatoField;

        private bool tilDatoFieldSpecified;

        private bool kunObjMedEndretStatusField;

        private bool kunObjMedEndretStatusFieldSpecified;

        private bool revetBrentField;

        private bool revetBrentFieldSpecified;

        private bool utgattField;

        private bool utgattFieldSpecified;

        private bool flyttetField;

        private bool flyttetFieldSpecified;
        
        public string kommunenr {
            get {
                return this.kommunenrField;
            }
            set {
                this.kommunenrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime fraDato {
            get {
                return this.fraDatoField;
            }
            set {
                this.fraDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fraDatoSpecified {
            get {
                return this.fraDatoFieldSpecified;
            }
            set {
                this.fraDatoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime tilDato {
            get {
                return this.tilDatoField;
            }
            set {
                this.tilDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tilDatoSpecified {
            get {
                return this.tilDatoFieldSpecified;
            }
            set {
                this.tilDatoFieldSpecified = value;
            }
        }

        public bool kunObjMedEndretStatus {
            get {
                return this.kunObjMedEndretStatusField;
            }
            set {
                this.kunObjMedEndretStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kunObjMedEndretStatusSpecified {
            get {
                return this.kunObjMedEndretStatusFieldSpecified;
            }
            set {
                this.kunObjMedEndretStatusFieldSpecified = value;
            }
        }

        public bool revetBrent {
            get {
                return this.revetBrentField;
            }
            set {
                this.revetBrentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool revetBrentSpecified {
            get {
                return this.revetBrentFieldSpecified;
            }
            set {
                this.revetBrentFieldSpecified = value;
            }
        }

        public bool utgatt {
            get {
                return this.utgattField;
            }
            set {
                this.utgattField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool utgattSpecified {
            get {
                return this.utgattFieldSpecified;
            }
            set {
                this.utgattFieldSpecified = value;
            }
        }

        public bool flyttet {
            get {
                return this.flyttetField;
            }
            set {
                this.flyttetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool flyttetSpecified {
            get {
                return this.flyttetFieldSpecified;
            }
            set {
                this.flyttetFieldSpecified = value;
            }
        }
    }
}
