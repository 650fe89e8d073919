#pragma warning disable 1591

namespace eDocument.Integration.Matrikkel.Services {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class EnkelNaboSokModel {
        
        private MatrikkelenhetId matrikkelenhetIdField;
        
        private int maxAvstandField;
        
        private bool maxAvstandFieldSpecified;
        
        private bool medFestetPaField;
        
        private bool medFestetPaFieldSpecified;
        
        private bool medFesterField;
        
        private bool medFesterFieldSpecified;
        
        private bool medSeksjonerField;
        
        private bool medSeksjonerFieldSpecified;
        
        private bool medAnleggsprojeksjonsflaterField;
        
        private bool medAnleggsprojeksjonsflaterFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public MatrikkelenhetId matrikkelenhetId {
            get {
                return this.matrikkelenhetIdField;
            }
            set {
                this.matrikkelenhetIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int maxAvstand {
            get {
                return this.maxAvstandField;
            }
            set {
                this.maxAvstandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxAvstandSpecified {
            get {
                return this.maxAvstandFieldSpecified;
            }
            set {
                this.maxAvstandFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool medFestetPa {
            get {
                return this.medFestetPaField;
            }
            set {
                this.medFestetPaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool medFestetPaSpecified {
            get {
                return this.medFestetPaFieldSpecified;
            }
            set {
                this.medFestetPaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool medFester {
            get {
                return this.medFesterField;
            }
            set {
                this.medFesterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool medFesterSpecified {
            get {
                return this.medFesterFieldSpecified;
            }
            set {
                this.medFesterFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool medSeksjoner {
            get {
                return this.medSeksjonerField;
            }
            set {
                this.medSeksjonerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool medSeksjonerSpecified {
            get {
                return this.medSeksjonerFieldSpecified;
            }
            set {
                this.medSeksjonerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool medAnleggsprojeksjonsflater {
            get {
                return this.medAnleggsprojeksjonsflaterField;
            }
            set {
                this.medAnleggsprojeksjonsflaterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool medAnleggsprojeksjonsflaterSpecified {
            get {
                return this.medAnleggsprojeksjonsflaterFieldSpecified;
            }
            set {
                this.medAnleggsprojeksjonsflaterFieldSpecified = value;
            }
        }
    }
}
