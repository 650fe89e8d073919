namespace eDocument.Integration.Matrikkel.Services {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
    public class GrunnboksutskriftUtvalg {
        
        private MatrikkelenhetIdent matrikkelNrField;

        private bool medHjemmelsinformasjonField;

        private bool medPengeheftelserField;

        private bool medServitutterField;

        private bool medGrunndataField;

        private bool allGrunnboksinformasjonField;

        private bool aktivField;

        private bool historiskField;

        private bool medServitutterForAvgivereField;

        private bool medPersonnummerField;

        private bool medPersonnummerFieldSpecified;
        
        public MatrikkelenhetIdent matrikkelNr {
            get {
                return this.matrikkelNrField;
            }
            set {
                this.matrikkelNrField = value;
            }
        }

        public bool medHjemmelsinformasjon {
            get {
                return this.medHjemmelsinformasjonField;
            }
            set {
                this.medHjemmelsinformasjonField = value;
            }
        }

        public bool medPengeheftelser {
            get {
                return this.medPengeheftelserField;
            }
            set {
                this.medPengeheftelserField = value;
            }
        }

        public bool medServitutter {
            get {
                return this.medServitutterField;
            }
            set {
                this.medServitutterField = value;
            }
        }

        public bool medGrunndata {
            get {
                return this.medGrunndataField;
            }
            set {
                this.medGrunndataField = value;
            }
        }

        public bool allGrunnboksinformasjon {
            get {
                return this.allGrunnboksinformasjonField;
            }
            set {
                this.allGrunnboksinformasjonField = value;
            }
        }

        public bool aktiv {
            get {
                return this.aktivField;
            }
            set {
                this.aktivField = value;
            }
        }

        public bool historisk {
            get {
                return this.historiskField;
            }
            set {
                this.historiskField = value;
            }
        }

        public bool medServitutterForAvgivere {
            get {
                return this.medServitutterForAvgivereField;
            }
            set {
                this.medServitutterForAvgivereField = value;
            }
        }

        public bool medPersonnummer {
            get {
                return this.medPersonnummerField;
            }
            set {
                this.medPersonnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool medPersonnummerSpecified {
            get {
                return this.medPersonnummerFieldSpecified;
            }
            set {
                this.medPersonnummerFieldSpecified = value;
            }
        }
    }
}
