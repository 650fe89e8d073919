namespace eDocument.Integration.Matrikkel.Services {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/grunnforurensing")]
    public class Grunnforurensing : MatrikkelBubbleObjectWithHistory {
        
        private string lokalitetsnummerField;
        
        private string lokalitetsnavnField;
        
        private PavirkningsgradKodeId pavirkningsgradKodeIdField;
        
        private MyndighetKodeId myndighetKodeIdField;
        
        private LocalDate matrikkelforingsdatoField;
        
        private LocalDate sistOppdatertDatoField;
        
        private bool forsvarsbyggField;
        
        private bool forsvarsbyggFieldSpecified;
        
        private Vedtak[] vedtakField;
        
        private MatrikkelenhetId[] matrikkelenhetIdsField;
        
        private UUID uuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string lokalitetsnummer {
            get {
                return this.lokalitetsnummerField;
            }
            set {
                this.lokalitetsnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string lokalitetsnavn {
            get {
                return this.lokalitetsnavnField;
            }
            set {
                this.lokalitetsnavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PavirkningsgradKodeId pavirkningsgradKodeId {
            get {
                return this.pavirkningsgradKodeIdField;
            }
            set {
                this.pavirkningsgradKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public MyndighetKodeId myndighetKodeId {
            get {
                return this.myndighetKodeIdField;
            }
            set {
                this.myndighetKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public LocalDate matrikkelforingsdato {
            get {
                return this.matrikkelforingsdatoField;
            }
            set {
                this.matrikkelforingsdatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public LocalDate sistOppdatertDato {
            get {
                return this.sistOppdatertDatoField;
            }
            set {
                this.sistOppdatertDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool forsvarsbygg {
            get {
                return this.forsvarsbyggField;
            }
            set {
                this.forsvarsbyggField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forsvarsbyggSpecified {
            get {
                return this.forsvarsbyggFieldSpecified;
            }
            set {
                this.forsvarsbyggFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public Vedtak[] vedtak {
            get {
                return this.vedtakField;
            }
            set {
                this.vedtakField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public MatrikkelenhetId[] matrikkelenhetIds {
            get {
                return this.matrikkelenhetIdsField;
            }
            set {
                this.matrikkelenhetIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public UUID uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }
}
