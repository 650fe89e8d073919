#pragma warning disable 1591

namespace eDocument.Integration.Matrikkel.Services {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class MatrikkelenhetInfoTransfer {
        
        private MatrikkelenhetId matrikkelenhetIdField;
        
        private ByggId[] bygningIdsField;
        
        private AdresseId[] adresseIdsField;
        
        private MatrikkelenhetForretningId[] forretningIdsField;
        
        private GrunnervervId[] grunnervervIdsField;
        
        private JordskifteKrevdId[] jordskifteKrevdIdsField;
        
        private KlageId[] klageIdsField;
        
        private SamlaFastEiendomId[] samlaFastEiendomIdsField;
        
        private GrunnforurensingId[] grunnforurensingIdsField;
        
        private KulturminneId[] kulturminneIdsField;
        
        private BygningId[] bygningForKulturminneIdsField;
        
        private MatrikkelBubbleObject[] bubbleObjectsField;
        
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
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public ByggId[] bygningIds {
            get {
                return this.bygningIdsField;
            }
            set {
                this.bygningIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable=false)]
        public AdresseId[] adresseIds {
            get {
                return this.adresseIdsField;
            }
            set {
                this.adresseIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning", IsNullable=false)]
        public MatrikkelenhetForretningId[] forretningIds {
            get {
                return this.forretningIdsField;
            }
            set {
                this.forretningIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public GrunnervervId[] grunnervervIds {
            get {
                return this.grunnervervIdsField;
            }
            set {
                this.grunnervervIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public JordskifteKrevdId[] jordskifteKrevdIds {
            get {
                return this.jordskifteKrevdIdsField;
            }
            set {
                this.jordskifteKrevdIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public KlageId[] klageIds {
            get {
                return this.klageIdsField;
            }
            set {
                this.klageIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public SamlaFastEiendomId[] samlaFastEiendomIds {
            get {
                return this.samlaFastEiendomIdsField;
            }
            set {
                this.samlaFastEiendomIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/grunnforurensing", IsNullable=false)]
        public GrunnforurensingId[] grunnforurensingIds {
            get {
                return this.grunnforurensingIdsField;
            }
            set {
                this.grunnforurensingIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=9)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kulturminne", IsNullable=false)]
        public KulturminneId[] kulturminneIds {
            get {
                return this.kulturminneIdsField;
            }
            set {
                this.kulturminneIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=10)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public BygningId[] bygningForKulturminneIds {
            get {
                return this.bygningForKulturminneIdsField;
            }
            set {
                this.bygningForKulturminneIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain", IsNullable=false)]
        public MatrikkelBubbleObject[] bubbleObjects {
            get {
                return this.bubbleObjectsField;
            }
            set {
                this.bubbleObjectsField = value;
            }
        }
    }
}
