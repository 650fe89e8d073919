namespace eDocument.Integration.Matrikkel.Services
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain")]
    public partial class MatrikkelContext {
        
        private string localeField;
        
        private bool brukOriginaleKoordinaterField;
        
        private KoordinatsystemKodeId koordinatsystemKodeIdField;
        
        private string systemVersionField;
        
        private string klientIdentifikasjonField;
        
        private Timestamp snapshotVersionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string locale {
            get {
                return this.localeField;
            }
            set {
                this.localeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool brukOriginaleKoordinater {
            get {
                return this.brukOriginaleKoordinaterField;
            }
            set {
                this.brukOriginaleKoordinaterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public KoordinatsystemKodeId koordinatsystemKodeId {
            get {
                return this.koordinatsystemKodeIdField;
            }
            set {
                this.koordinatsystemKodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string systemVersion {
            get {
                return this.systemVersionField;
            }
            set {
                this.systemVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string klientIdentifikasjon {
            get {
                return this.klientIdentifikasjonField;
            }
            set {
                this.klientIdentifikasjonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public Timestamp snapshotVersion {
            get {
                return this.snapshotVersionField;
            }
            set {
                this.snapshotVersionField = value;
            }
        }
    }
}
