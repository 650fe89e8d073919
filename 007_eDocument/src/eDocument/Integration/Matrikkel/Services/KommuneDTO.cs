#pragma warning disable 1591

namespace eDocument.Integration.Matrikkel.Services {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune")]
    public partial class KommuneDTO {
        
        private KommuneId kommuneIdField;
        
        private string kommunenrField;
        
        private string kommunenavnField;
        
        private string eksklusivBrukerField;
        
        private LocalDate gyldigTilDatoField;
        
        private string konverteringStatusField;
        
        private bool laastField;
        
        private bool laastFieldSpecified;
        
        private FylkeId fylkeIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public KommuneId kommuneId {
            get {
                return this.kommuneIdField;
            }
            set {
                this.kommuneIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string kommunenr {
            get {
                return this.kommunenrField;
            }
            set {
                this.kommunenrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string kommunenavn {
            get {
                return this.kommunenavnField;
            }
            set {
                this.kommunenavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string eksklusivBruker {
            get {
                return this.eksklusivBrukerField;
            }
            set {
                this.eksklusivBrukerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public LocalDate gyldigTilDato {
            get {
                return this.gyldigTilDatoField;
            }
            set {
                this.gyldigTilDatoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string konverteringStatus {
            get {
                return this.konverteringStatusField;
            }
            set {
                this.konverteringStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool laast {
            get {
                return this.laastField;
            }
            set {
                this.laastField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool laastSpecified {
            get {
                return this.laastFieldSpecified;
            }
            set {
                this.laastFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public FylkeId fylkeId {
            get {
                return this.fylkeIdField;
            }
            set {
                this.fylkeIdField = value;
            }
        }
    }
}
