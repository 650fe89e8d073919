namespace eDocument.Integration.Matrikkel.Services {
    
    
    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak/koder")]
    public partial class FasadeKode : MatrikkelEnumKode {
        private FasadeKodeId hovedtypeIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FasadeKodeId hovedtypeId {
            get {
                return this.hovedtypeIdField;
            }
            set {
                this.hovedtypeIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet/koder")]
    public partial class TerrengdetaljKode : MatrikkelEnumKode {
        private string sosi34Field;
        private string kodeverdiSosi45Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string sosi34 {
            get {
                return this.sosi34Field;
            }
            set {
                this.sosi34Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string kodeverdiSosi45 {
            get {
                return this.kodeverdiSosi45Field;
            }
            set {
                this.kodeverdiSosi45Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet/koder")]
    public partial class HjelpelinjetypeKode : MatrikkelEnumKode {
        private string sosiKodeField;
        private string objTypeField;
        private string kodeverdiSosi45Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string sosiKode {
            get {
                return this.sosiKodeField;
            }
            set {
                this.sosiKodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string objType {
            get {
                return this.objTypeField;
            }
            set {
                this.objTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string kodeverdiSosi45 {
            get {
                return this.kodeverdiSosi45Field;
            }
            set {
                this.kodeverdiSosi45Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet/koder")]
    public partial class GrensepunkttypeKode : MatrikkelEnumKode {
        private int sosiKodeField;

        private bool sosiKodeFieldSpecified;

        private string kodeverdiSosi45Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int sosiKode {
            get {
                return this.sosiKodeField;
            }
            set {
                this.sosiKodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sosiKodeSpecified {
            get {
                return this.sosiKodeFieldSpecified;
            }
            set {
                this.sosiKodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string kodeverdiSosi45 {
            get {
                return this.kodeverdiSosi45Field;
            }
            set {
                this.kodeverdiSosi45Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet/koder")]
    public partial class GrensemerkeNedsattIKode : MatrikkelEnumKode {
        private string kodeverdiSosi45Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string kodeverdiSosi45 {
            get {
                return this.kodeverdiSosi45Field;
            }
            set {
                this.kodeverdiSosi45Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet/koder")]
    public partial class ForretningsklasseKode : MatrikkelEnumKode {
        private ForretningstypeKodeId[] lovligeForretningstypeIdsField;

        private ForretningstypeKodeId[] utgatteForretningstypeIdsField;

        private ArsakTilFeilrettingKodeId[] muligeArsakerTilFeilrettingIdsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public ForretningstypeKodeId[] lovligeForretningstypeIds {
            get {
                return this.lovligeForretningstypeIdsField;
            }
            set {
                this.lovligeForretningstypeIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public ForretningstypeKodeId[] utgatteForretningstypeIds {
            get {
                return this.utgatteForretningstypeIdsField;
            }
            set {
                this.utgatteForretningstypeIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public ArsakTilFeilrettingKodeId[] muligeArsakerTilFeilrettingIds {
            get {
                return this.muligeArsakerTilFeilrettingIdsField;
            }
            set {
                this.muligeArsakerTilFeilrettingIdsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet/koder")]
    public partial class AdministrativGrenseKode : MatrikkelEnumKode {
        private string kodeverdiSosi45Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string kodeverdiSosi45 {
            get {
                return this.kodeverdiSosi45Field;
            }
            set {
                this.kodeverdiSosi45Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri/koder")]
    public partial class NoyaktighetsklasseKode : MatrikkelEnumKode {
        private string sosiNavnField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string sosiNavn {
            get {
                return this.sosiNavnField;
            }
            set {
                this.sosiNavnField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri/koder")]
    public partial class MalemetodeKode : MatrikkelEnumKode {
        private int sosiKodeField;

        private bool sosiKodeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int sosiKode {
            get {
                return this.sosiKodeField;
            }
            set {
                this.sosiKodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sosiKodeSpecified {
            get {
                return this.sosiKodeFieldSpecified;
            }
            set {
                this.sosiKodeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri/koder")]
    public partial class KoordinatsystemKode : MatrikkelEnumKode {
        private int sosiKodeField;

        private bool sosiKodeFieldSpecified;

        private int epsgKodeField;

        private bool epsgKodeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int sosiKode {
            get {
                return this.sosiKodeField;
            }
            set {
                this.sosiKodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sosiKodeSpecified {
            get {
                return this.sosiKodeFieldSpecified;
            }
            set {
                this.sosiKodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int epsgKode {
            get {
                return this.epsgKodeField;
            }
            set {
                this.epsgKodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool epsgKodeSpecified {
            get {
                return this.epsgKodeFieldSpecified;
            }
            set {
                this.epsgKodeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KonsesjonsfrihetEgenerklaringKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VedtakstypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PavirkningsgradKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MyndighetKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VernetypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KulturminnekategoriKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KulturminneArtKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnkeltminneArtKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KretstypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KommunalKretstypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenerellKretstypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LandKode))]
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kodeliste")]
    public partial class MatrikkelDbKode : MatrikkelKode {
        private Timestamp oppdateringsdatoField;

        private Timestamp sluttdatoField;

        private long versjonIdField;

        private bool versjonIdFieldSpecified;

        private string oppdatertAvField;

        private string avsluttetAvField;

        private long versjonField;

        private bool versjonFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Timestamp oppdateringsdato {
            get {
                return this.oppdateringsdatoField;
            }
            set {
                this.oppdateringsdatoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Timestamp sluttdato {
            get {
                return this.sluttdatoField;
            }
            set {
                this.sluttdatoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long versjonId {
            get {
                return this.versjonIdField;
            }
            set {
                this.versjonIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versjonIdSpecified {
            get {
                return this.versjonIdFieldSpecified;
            }
            set {
                this.versjonIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string oppdatertAv {
            get {
                return this.oppdatertAvField;
            }
            set {
                this.oppdatertAvField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string avsluttetAv {
            get {
                return this.avsluttetAvField;
            }
            set {
                this.avsluttetAvField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public long versjon {
            get {
                return this.versjonField;
            }
            set {
                this.versjonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versjonSpecified {
            get {
                return this.versjonFieldSpecified;
            }
            set {
                this.versjonFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KommunalKretstypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenerellKretstypeKode))]
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse/koder")]
    public partial class KretstypeKode : MatrikkelDbKode {
    }
}
