namespace eDocument.Integration.Matrikkel.Services {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Polygon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Multipolygon))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri")]
    public partial class Geometri {
        
        private KoordinatsystemKodeId koordinatsystemKodeIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public KoordinatsystemKodeId koordinatsystemKodeId {
            get {
                return this.koordinatsystemKodeIdField;
            }
            set {
                this.koordinatsystemKodeIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri")]
    public partial class Multipolygon : Geometri {
        
        private Polygon[] polygonerField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public Polygon[] polygoner {
            get {
                return this.polygonerField;
            }
            set {
                this.polygonerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri")]
    public partial class Polygon : Geometri {
        
        private Ring[] indreAvgrensningField;
        
        private Ring ytreAvgrensningField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public Ring[] indreAvgrensning {
            get {
                return this.indreAvgrensningField;
            }
            set {
                this.indreAvgrensningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Ring ytreAvgrensning {
            get {
                return this.ytreAvgrensningField;
            }
            set {
                this.ytreAvgrensningField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri")]
    public partial class Ring {
        
        private Point[] positionsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public Point[] positions {
            get {
                return this.positionsField;
            }
            set {
                this.positionsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KretsMedFlereKommuner))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Tettsted))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Postnummeromrade))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KretsMedEnKommune))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Svalbardomrade))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Valgkrets))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KommunalKrets))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Kirkesogn))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Grunnkrets))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse")]
    public partial class Krets : MatrikkelBubbleObjectWithHistory {
        
        private Multipolygon geometriField;
        
        private KommuneId[] kommuneIdsField;
        
        private int kretsnummerField;
        
        private bool kretsnummerFieldSpecified;
        
        private string kretsnavnField;
        
        private KretstypeKodeId kretstypeKodeIdField;
        
        private KretsTillegg kommunalTilleggsdelField;
        
        private KretsflateId kretsflateIdField;
        
        private UUID uuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Multipolygon geometri {
            get {
                return this.geometriField;
            }
            set {
                this.geometriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune", IsNullable=false)]
        public KommuneId[] kommuneIds {
            get {
                return this.kommuneIdsField;
            }
            set {
                this.kommuneIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int kretsnummer {
            get {
                return this.kretsnummerField;
            }
            set {
                this.kretsnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kretsnummerSpecified {
            get {
                return this.kretsnummerFieldSpecified;
            }
            set {
                this.kretsnummerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string kretsnavn {
            get {
                return this.kretsnavnField;
            }
            set {
                this.kretsnavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public KretstypeKodeId kretstypeKodeId {
            get {
                return this.kretstypeKodeIdField;
            }
            set {
                this.kretstypeKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public KretsTillegg kommunalTilleggsdel {
            get {
                return this.kommunalTilleggsdelField;
            }
            set {
                this.kommunalTilleggsdelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public KretsflateId kretsflateId {
            get {
                return this.kretsflateIdField;
            }
            set {
                this.kretsflateIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public UUID uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Tettsted))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Postnummeromrade))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse")]
    public partial class KretsMedFlereKommuner : Krets {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Svalbardomrade))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Valgkrets))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KommunalKrets))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Kirkesogn))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Grunnkrets))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse")]
    public partial class KretsMedEnKommune : Krets {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse")]
    public partial class Kirkesogn : KretsMedEnKommune {
        
        private int bispedommeField;
        
        private bool bispedommeFieldSpecified;
        
        private int prostiField;
        
        private bool prostiFieldSpecified;
        
        private int prestegjeldField;
        
        private bool prestegjeldFieldSpecified;
        
        private int sognField;
        
        private bool sognFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int bispedomme {
            get {
                return this.bispedommeField;
            }
            set {
                this.bispedommeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bispedommeSpecified {
            get {
                return this.bispedommeFieldSpecified;
            }
            set {
                this.bispedommeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int prosti {
            get {
                return this.prostiField;
            }
            set {
                this.prostiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prostiSpecified {
            get {
                return this.prostiFieldSpecified;
            }
            set {
                this.prostiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int prestegjeld {
            get {
                return this.prestegjeldField;
            }
            set {
                this.prestegjeldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prestegjeldSpecified {
            get {
                return this.prestegjeldFieldSpecified;
            }
            set {
                this.prestegjeldFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int sogn {
            get {
                return this.sognField;
            }
            set {
                this.sognField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sognSpecified {
            get {
                return this.sognFieldSpecified;
            }
            set {
                this.sognFieldSpecified = value;
            }
        }
    }
}
