namespace eDocument.Integration.Matrikkel.Services {
    using System;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FestegrunnIdent))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class MatrikkelenhetIdent : Ident {
        
        private KommuneIdent kommuneIdentField;
        
        private int gardsnummerField;
        
        private bool gardsnummerFieldSpecified;
        
        private int bruksnummerField;
        
        private bool bruksnummerFieldSpecified;
        
        private int festenummerField;
        
        private bool festenummerFieldSpecified;
        
        private int seksjonsnummerField;
        
        private bool seksjonsnummerFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public KommuneIdent kommuneIdent {
            get {
                return this.kommuneIdentField;
            }
            set {
                this.kommuneIdentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int gardsnummer {
            get {
                return this.gardsnummerField;
            }
            set {
                this.gardsnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool gardsnummerSpecified {
            get {
                return this.gardsnummerFieldSpecified;
            }
            set {
                this.gardsnummerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int bruksnummer {
            get {
                return this.bruksnummerField;
            }
            set {
                this.bruksnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bruksnummerSpecified {
            get {
                return this.bruksnummerFieldSpecified;
            }
            set {
                this.bruksnummerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int festenummer {
            get {
                return this.festenummerField;
            }
            set {
                this.festenummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool festenummerSpecified {
            get {
                return this.festenummerFieldSpecified;
            }
            set {
                this.festenummerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int seksjonsnummer {
            get {
                return this.seksjonsnummerField;
            }
            set {
                this.seksjonsnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool seksjonsnummerSpecified {
            get {
                return this.seksjonsnummerFieldSpecified;
            }
            set {
                this.seksjonsnummerFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune")]
    public partial class KommuneIdent : Ident {
        
        private string kommunenummerField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string kommunenummer {
            get {
                return this.kommunenummerField;
            }
            set {
                this.kommunenummerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BrukerIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ByggIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BygningsendringIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BygningIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KretsIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KirkesognIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VegIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdresseIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkeladresseIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VegadresseIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JuridiskPersonIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnnenPersonIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FysiskPersonIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KodeIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LandKodeIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonIdKodeIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BygningstypeKodeIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BygningsstatusKodeIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KretstypeKodeIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KommunalKretstypeKodeIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenerellKretstypeKodeIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TeigIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FestegrunnIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FylkeIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KommuneIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ForretningIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SefrakIdent))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain")]
    public abstract partial class Ident {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bruker")]
    public partial class BrukerIdent : Ident {
        
        private string brukernavnField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string brukernavn {
            get {
                return this.brukernavnField;
            }
            set {
                this.brukernavnField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BygningsendringIdent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BygningIdent))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning")]
    public partial class ByggIdent : Ident {
        
        private long bygningsnummerField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long bygningsnummer {
            get {
                return this.bygningsnummerField;
            }
            set {
                this.bygningsnummerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning")]
    public partial class BygningsendringIdent : ByggIdent {
        
        private int lopenummerField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int lopenummer {
            get {
                return this.lopenummerField;
            }
            set {
                this.lopenummerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning")]
    public partial class BygningIdent : ByggIdent {
    }
}
