namespace eDocument.Integration.Oppad.Schemes
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://w3.valnotec.no/seres/ks/skjemaresultat/barnehage/preutfyll-person-v01")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://w3.valnotec.no/seres/ks/skjemaresultat/barnehage/preutfyll-person-v01", IsNullable=false)]
    public  class data {
        
        private Metadata metadataField;
        
        private Foresatt[] foresatteField;
        
        private EnkeltBarn[] barnlisteField;
        
        public Metadata metadata {
            get {
                return this.metadataField;
            }
            set {
                this.metadataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("foresatt", Namespace="http://w3.valnotec.no/seres/ks/skjemaresultat/barnehage/resultat-v01", IsNullable=false)]
        public Foresatt[] foresatte {
            get {
                return this.foresatteField;
            }
            set {
                this.foresatteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("barn", IsNullable=false)]
        [System.Xml.Serialization.XmlArray("barn-liste")]
        public EnkeltBarn[] barnliste {
            get {
                return this.barnlisteField;
            }
            set {
                this.barnlisteField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://w3.valnotec.no/seres/ks/skjemaresultat/barnehage/preutfyll-person-v01")]
    public  class Metadata {
        
        private string kildeField;
        
        private string kundeField;
        
        private string kommentarField;
        
        private System.DateTime opprettetField;
        
        public string kilde {
            get {
                return this.kildeField;
            }
            set {
                this.kildeField = value;
            }
        }
        
        public string kunde {
            get {
                return this.kundeField;
            }
            set {
                this.kundeField = value;
            }
        }
        
        public string kommentar {
            get {
                return this.kommentarField;
            }
            set {
                this.kommentarField = value;
            }
        }
        
        public System.DateTime opprettet {
            get {
                return this.opprettetField;
            }
            set {
                this.opprettetField = value;
            }
        }
    }
}
