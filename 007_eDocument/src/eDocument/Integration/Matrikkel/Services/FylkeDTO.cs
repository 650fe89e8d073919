#pragma warning disable 1591

namespace eDocument.Integration.Matrikkel.Services {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune")]
    public partial class FylkeDTO {
        
        private FylkeId fylkeIdField;
        
        private string fylkesnrField;
        
        private string navnField;
        
        private LocalDate gyldigTilDatoField;
        
        private KommuneDTO[] kommuneDTOsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FylkeId fylkeId {
            get {
                return this.fylkeIdField;
            }
            set {
                this.fylkeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string fylkesnr {
            get {
                return this.fylkesnrField;
            }
            set {
                this.fylkesnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string navn {
            get {
                return this.navnField;
            }
            set {
                this.navnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public LocalDate gyldigTilDato {
            get {
                return this.gyldigTilDatoField;
            }
            set {
                this.gyldigTilDatoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public KommuneDTO[] kommuneDTOs {
            get {
                return this.kommuneDTOsField;
            }
            set {
                this.kommuneDTOsField = value;
            }
        }
    }
}
