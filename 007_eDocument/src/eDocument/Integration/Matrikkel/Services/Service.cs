namespace eDocument.Integration.Matrikkel.Services {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning")]
    public partial class ReverserOmnummereringForretning : MatrikkelenhetForretning {
        
        private MatrikkelenhetForretningId forretningSomGrunnlagIdField;
        
        private MatrikkelenhetId eksisterendeMatrikkelenhetIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public MatrikkelenhetForretningId forretningSomGrunnlagId {
            get {
                return this.forretningSomGrunnlagIdField;
            }
            set {
                this.forretningSomGrunnlagIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public MatrikkelenhetId eksisterendeMatrikkelenhetId {
            get {
                return this.eksisterendeMatrikkelenhetIdField;
            }
            set {
                this.eksisterendeMatrikkelenhetIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning")]
    public partial class OmnummereringKommuneendringForretning : MatrikkelenhetForretning {
        
        private MatrikkelenhetId matrikkelenhetForOmnummereringIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public MatrikkelenhetId matrikkelenhetForOmnummereringId {
            get {
                return this.matrikkelenhetForOmnummereringIdField;
            }
            set {
                this.matrikkelenhetForOmnummereringIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning")]
    public partial class OmnummereringForretning : MatrikkelenhetForretning {
        
        private MatrikkelenhetId matrikkelenhetForOmnummereringIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public MatrikkelenhetId matrikkelenhetForOmnummereringId {
            get {
                return this.matrikkelenhetForOmnummereringIdField;
            }
            set {
                this.matrikkelenhetForOmnummereringIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JordskifteForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SkylddelingForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SeksjoneringAvGrunnForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SlettSeksjoneringForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SeksjoneringForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReseksjoneringForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FeilrettingAvSeksjonerForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpphevSlettetSeksjoneringForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SammenslaingForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpprettNyttJordsameieForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpplosRegistrertJordsameieForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OmregistrerGrunneiendomTilAnleggseiendomForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NymatrikuleringForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NymatrikulerAnleggseiendomForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KonvJordskifteForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GrunneiendomFraFesteForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GrensejusteringForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FradelingForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NymatrikulerFraMatrikulertGrunnForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FradelAnleggseiendomForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EtablereFesteForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SplittingAvFesteForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikulerEksisterendeFesteForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EksisterendeMatrikkelenhetForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VedlikeholdGrenseISjoForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RettingAvForretningForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KvalitetshevingForEksisterendeMatrikkelenhetForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FullforingAvMidlertidigForretningDLForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrinnIFullforingAvOppmalingsforretningForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FullforingAvIkkeFullfortOppmalingsForretningMLForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArealoverforingForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EndreFestegrunnForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OmgjoringAvPunktfesteTilArealfesteForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArealoverforingMellomFestegrunnerForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArealoverforingMellomFestegrunnOgFestetPaForretning))]
    public partial class MatrikkelenhetGeometriForretning : MatrikkelenhetForretning {
        
        private TeigId[] teigIdsField;
        
        private TeiggrenseId[] teiggrenseIdsField;
        
        private TeiggrensepunktId[] teiggrensepunktIdsField;
        
        private AnleggsprojeksjonsflateId[] anleggsprojeksjonsflateIdsField;
        
        private AnleggsprojeksjonsgrenseId[] anleggsprojeksjonsgrenseIdsField;
        
        private AnleggsprojeksjonspunktId[] anleggsprojeksjonspunktIdsField;

        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public TeigId[] teigIds {
            get {
                return this.teigIdsField;
            }
            set {
                this.teigIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public TeiggrenseId[] teiggrenseIds {
            get {
                return this.teiggrenseIdsField;
            }
            set {
                this.teiggrenseIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public TeiggrensepunktId[] teiggrensepunktIds {
            get {
                return this.teiggrensepunktIdsField;
            }
            set {
                this.teiggrensepunktIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public AnleggsprojeksjonsflateId[] anleggsprojeksjonsflateIds {
            get {
                return this.anleggsprojeksjonsflateIdsField;
            }
            set {
                this.anleggsprojeksjonsflateIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public AnleggsprojeksjonsgrenseId[] anleggsprojeksjonsgrenseIds {
            get {
                return this.anleggsprojeksjonsgrenseIdsField;
            }
            set {
                this.anleggsprojeksjonsgrenseIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public AnleggsprojeksjonspunktId[] anleggsprojeksjonspunktIds {
            get {
                return this.anleggsprojeksjonspunktIdsField;
            }
            set {
                this.anleggsprojeksjonspunktIdsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning")]
    public partial class JordskifteForretning : MatrikkelenhetGeometriForretning {
        
        private JordskifteKrevdId jordskifteKrevdIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public JordskifteKrevdId jordskifteKrevdId {
            get {
                return this.jordskifteKrevdIdField;
            }
            set {
                this.jordskifteKrevdIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SlettSeksjoneringForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SeksjoneringForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReseksjoneringForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FeilrettingAvSeksjonerForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpphevSlettetSeksjoneringForretning))]
    public partial class SeksjoneringAvGrunnForretning : MatrikkelenhetGeometriForretning {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FeilrettingAvSeksjonerForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpphevSlettetSeksjoneringForretning))]
    public partial class ReseksjoneringForretning : SeksjoneringAvGrunnForretning {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpphevSlettetSeksjoneringForretning))]
    public partial class FeilrettingAvSeksjonerForretning : ReseksjoneringForretning {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning")]
    public partial class SammenslaingForretning : MatrikkelenhetGeometriForretning {
        
        private TinglystDokumentIdent tinglystDokumentIdentField;
        
        private SammenslaReseksjonering[] sammenslaReseksjoneringerField;
        
        private SammenslaOmmatrikuleringFestegrunn[] sammenslaOmmatrikuleringFestegrunnerField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TinglystDokumentIdent tinglystDokumentIdent {
            get {
                return this.tinglystDokumentIdentField;
            }
            set {
                this.tinglystDokumentIdentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public SammenslaReseksjonering[] sammenslaReseksjoneringer {
            get {
                return this.sammenslaReseksjoneringerField;
            }
            set {
                this.sammenslaReseksjoneringerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public SammenslaOmmatrikuleringFestegrunn[] sammenslaOmmatrikuleringFestegrunner {
            get {
                return this.sammenslaOmmatrikuleringFestegrunnerField;
            }
            set {
                this.sammenslaOmmatrikuleringFestegrunnerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning")]
    public partial class TinglystDokumentIdent {
        
        private int embeteField;
        
        private bool embeteFieldSpecified;
        
        private int dokumentArField;
        
        private bool dokumentArFieldSpecified;
        
        private int dokumentNummerField;
        
        private bool dokumentNummerFieldSpecified;
        
        private int dokumentRnummerField;
        
        private bool dokumentRnummerFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int embete {
            get {
                return this.embeteField;
            }
            set {
                this.embeteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool embeteSpecified {
            get {
                return this.embeteFieldSpecified;
            }
            set {
                this.embeteFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int dokumentAr {
            get {
                return this.dokumentArField;
            }
            set {
                this.dokumentArField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dokumentArSpecified {
            get {
                return this.dokumentArFieldSpecified;
            }
            set {
                this.dokumentArFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int dokumentNummer {
            get {
                return this.dokumentNummerField;
            }
            set {
                this.dokumentNummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dokumentNummerSpecified {
            get {
                return this.dokumentNummerFieldSpecified;
            }
            set {
                this.dokumentNummerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int dokumentRnummer {
            get {
                return this.dokumentRnummerField;
            }
            set {
                this.dokumentRnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dokumentRnummerSpecified {
            get {
                return this.dokumentRnummerFieldSpecified;
            }
            set {
                this.dokumentRnummerFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NymatrikulerFraMatrikulertGrunnForretning))]
    public partial class FradelingForretning : MatrikkelenhetGeometriForretning {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SplittingAvFesteForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikulerEksisterendeFesteForretning))]
    public partial class EtablereFesteForretning : MatrikkelenhetGeometriForretning {
    }
}
