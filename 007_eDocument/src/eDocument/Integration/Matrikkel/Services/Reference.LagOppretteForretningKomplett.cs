namespace eDocument.Integration.Matrikkel.Services {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VedlikeholdGrenseISjoForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RettingAvForretningForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KvalitetshevingForEksisterendeMatrikkelenhetForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FullforingAvMidlertidigForretningDLForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrinnIFullforingAvOppmalingsforretningForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FullforingAvIkkeFullfortOppmalingsForretningMLForretning))]
    public partial class EksisterendeMatrikkelenhetForretning : MatrikkelenhetGeometriForretning {
        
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EndreFestegrunnForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OmgjoringAvPunktfesteTilArealfesteForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArealoverforingMellomFestegrunnerForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArealoverforingMellomFestegrunnOgFestetPaForretning))]
    public partial class ArealoverforingForretning : MatrikkelenhetGeometriForretning {
        
        private bool unntakEtterML9fField;
        
        private bool unntakEtterML9fFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool unntakEtterML9f {
            get {
                return this.unntakEtterML9fField;
            }
            set {
                this.unntakEtterML9fField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unntakEtterML9fSpecified {
            get {
                return this.unntakEtterML9fFieldSpecified;
            }
            set {
                this.unntakEtterML9fFieldSpecified = value;
            }
        }
    }
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OmgjoringAvPunktfesteTilArealfesteForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArealoverforingMellomFestegrunnerForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArealoverforingMellomFestegrunnOgFestetPaForretning))]
    public partial class EndreFestegrunnForretning : ArealoverforingForretning {
    }
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak")]
    public partial class SefrakMinne : MatrikkelBubbleObjectWithHistory {
        
        private KommuneId kommuneIdField;
        
        private ObjektnummerRubrikk objektnummerRubrikkField;
        
        private NavnRubrikk objektnavnRubrikkField;
        
        private NavnRubrikk lokaltnavnRubrikkField;
        
        private VerdivurderingRubrikk verdivurderingRubrikkField;
        
        private EtasjetallRubrikk etasjetallRubrikkField;
        
        private HovedmalRubrikk hovedmalRubrikkField;
        
        private AntallSkorsteinerRubrikk antallSkorsteinerRubrikkField;
        
        private FunksjonRubrikk opprinneligFunksjonRubrikkField;
        
        private FunksjonRubrikk navarendeFunksjonRubrikkField;
        
        private OpprinneligSosialtMiljoRubrikk opprinneligSosialtMiljoRubrikkField;
        
        private ForholdAndreHusRubrikk forholdAndreHusRubrikkField;
        
        private FysiskMiljoRubrikk fysiskMiljoRubrikkField;
        
        private UnderbygningKonstrRubrikk underbygningKonstrRubrikkField;
        
        private KjellerRubrikk kjellerRubrikkField;
        
        private YtterveggRubrikk ytterveggRubrikkField;
        
        private FasadeRubrikk fasadeRubrikkField;
        
        private TakformRubrikk takformRubrikkField;
        
        private TaktekkingRubrikk taktekkingRubrikkField;
        
        private TidRubrikk byggeTidRubrikkField;
        
        private TiderRubrikk tilbyggingsTiderRubrikkField;
        
        private TiderRubrikk flyttingTiderRubrikkField;
        
        private TidRubrikk revetBrentTidRubrikkField;
        
        private VernevedtakRubrikk vernevedtakRubrikkField;
        
        private FredningRubrikk fredningRubrikkField;
        
        private MiljoOvervakingRubrikk miljoOvervakingRubrikkField;
        
        private RegistrertRubrikk feltregistrertRubrikkField;
        
        private SefrakRubrikk andreKilderRubrikkField;
        
        private SefrakRubrikk fotoTegningRubrikkField;
        
        private SefrakRubrikk inskripsjonerRubrikkField;
        
        private SefrakRubrikk byggherreRubrikkField;
        
        private SefrakRubrikk byggmesterArkitektRubrikkField;
        
        private SefrakRubrikk andreOpplysningerRubrikkField;
        
        private BygningerRubrikk bygningerRubrikkField;
        
        private FotohenvisningerRubrikk fotohenvisningerRubrikkField;
        
        private SefrakReferanserRubrikk sefrakReferanserRubrikkField;
        
        private UUID uuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public KommuneId kommuneId {
            get {
                return this.kommuneIdField;
            }
            set {
                this.kommuneIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ObjektnummerRubrikk objektnummerRubrikk {
            get {
                return this.objektnummerRubrikkField;
            }
            set {
                this.objektnummerRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public NavnRubrikk objektnavnRubrikk {
            get {
                return this.objektnavnRubrikkField;
            }
            set {
                this.objektnavnRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public NavnRubrikk lokaltnavnRubrikk {
            get {
                return this.lokaltnavnRubrikkField;
            }
            set {
                this.lokaltnavnRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public VerdivurderingRubrikk verdivurderingRubrikk {
            get {
                return this.verdivurderingRubrikkField;
            }
            set {
                this.verdivurderingRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public EtasjetallRubrikk etasjetallRubrikk {
            get {
                return this.etasjetallRubrikkField;
            }
            set {
                this.etasjetallRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public HovedmalRubrikk hovedmalRubrikk {
            get {
                return this.hovedmalRubrikkField;
            }
            set {
                this.hovedmalRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public AntallSkorsteinerRubrikk antallSkorsteinerRubrikk {
            get {
                return this.antallSkorsteinerRubrikkField;
            }
            set {
                this.antallSkorsteinerRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public FunksjonRubrikk opprinneligFunksjonRubrikk {
            get {
                return this.opprinneligFunksjonRubrikkField;
            }
            set {
                this.opprinneligFunksjonRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public FunksjonRubrikk navarendeFunksjonRubrikk {
            get {
                return this.navarendeFunksjonRubrikkField;
            }
            set {
                this.navarendeFunksjonRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public OpprinneligSosialtMiljoRubrikk opprinneligSosialtMiljoRubrikk {
            get {
                return this.opprinneligSosialtMiljoRubrikkField;
            }
            set {
                this.opprinneligSosialtMiljoRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public ForholdAndreHusRubrikk forholdAndreHusRubrikk {
            get {
                return this.forholdAndreHusRubrikkField;
            }
            set {
                this.forholdAndreHusRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public FysiskMiljoRubrikk fysiskMiljoRubrikk {
            get {
                return this.fysiskMiljoRubrikkField;
            }
            set {
                this.fysiskMiljoRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public UnderbygningKonstrRubrikk underbygningKonstrRubrikk {
            get {
                return this.underbygningKonstrRubrikkField;
            }
            set {
                this.underbygningKonstrRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public KjellerRubrikk kjellerRubrikk {
            get {
                return this.kjellerRubrikkField;
            }
            set {
                this.kjellerRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public YtterveggRubrikk ytterveggRubrikk {
            get {
                return this.ytterveggRubrikkField;
            }
            set {
                this.ytterveggRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public FasadeRubrikk fasadeRubrikk {
            get {
                return this.fasadeRubrikkField;
            }
            set {
                this.fasadeRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public TakformRubrikk takformRubrikk {
            get {
                return this.takformRubrikkField;
            }
            set {
                this.takformRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public TaktekkingRubrikk taktekkingRubrikk {
            get {
                return this.taktekkingRubrikkField;
            }
            set {
                this.taktekkingRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public TidRubrikk byggeTidRubrikk {
            get {
                return this.byggeTidRubrikkField;
            }
            set {
                this.byggeTidRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public TiderRubrikk tilbyggingsTiderRubrikk {
            get {
                return this.tilbyggingsTiderRubrikkField;
            }
            set {
                this.tilbyggingsTiderRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public TiderRubrikk flyttingTiderRubrikk {
            get {
                return this.flyttingTiderRubrikkField;
            }
            set {
                this.flyttingTiderRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public TidRubrikk revetBrentTidRubrikk {
            get {
                return this.revetBrentTidRubrikkField;
            }
            set {
                this.revetBrentTidRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public VernevedtakRubrikk vernevedtakRubrikk {
            get {
                return this.vernevedtakRubrikkField;
            }
            set {
                this.vernevedtakRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public FredningRubrikk fredningRubrikk {
            get {
                return this.fredningRubrikkField;
            }
            set {
                this.fredningRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public MiljoOvervakingRubrikk miljoOvervakingRubrikk {
            get {
                return this.miljoOvervakingRubrikkField;
            }
            set {
                this.miljoOvervakingRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public RegistrertRubrikk feltregistrertRubrikk {
            get {
                return this.feltregistrertRubrikkField;
            }
            set {
                this.feltregistrertRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public SefrakRubrikk andreKilderRubrikk {
            get {
                return this.andreKilderRubrikkField;
            }
            set {
                this.andreKilderRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public SefrakRubrikk fotoTegningRubrikk {
            get {
                return this.fotoTegningRubrikkField;
            }
            set {
                this.fotoTegningRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public SefrakRubrikk inskripsjonerRubrikk {
            get {
                return this.inskripsjonerRubrikkField;
            }
            set {
                this.inskripsjonerRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public SefrakRubrikk byggherreRubrikk {
            get {
                return this.byggherreRubrikkField;
            }
            set {
                this.byggherreRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public SefrakRubrikk byggmesterArkitektRubrikk {
            get {
                return this.byggmesterArkitektRubrikkField;
            }
            set {
                this.byggmesterArkitektRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public SefrakRubrikk andreOpplysningerRubrikk {
            get {
                return this.andreOpplysningerRubrikkField;
            }
            set {
                this.andreOpplysningerRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public BygningerRubrikk bygningerRubrikk {
            get {
                return this.bygningerRubrikkField;
            }
            set {
                this.bygningerRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public FotohenvisningerRubrikk fotohenvisningerRubrikk {
            get {
                return this.fotohenvisningerRubrikkField;
            }
            set {
                this.fotohenvisningerRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public SefrakReferanserRubrikk sefrakReferanserRubrikk {
            get {
                return this.sefrakReferanserRubrikkField;
            }
            set {
                this.sefrakReferanserRubrikkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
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
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/person")]
    public partial class JuridiskPerson : Person {
        
        private MottakerAdresse forretningsadresseField;
        
        private OrganisasjonsformKode organisasjonsformKodeField;
        
        private LocalDate slettetDatoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public MottakerAdresse forretningsadresse {
            get {
                return this.forretningsadresseField;
            }
            set {
                this.forretningsadresseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public OrganisasjonsformKode organisasjonsformKode {
            get {
                return this.organisasjonsformKodeField;
            }
            set {
                this.organisasjonsformKodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public LocalDate slettetDato {
            get {
                return this.slettetDatoField;
            }
            set {
                this.slettetDatoField = value;
            }
        }
    }
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/person/koder")]
    public partial class OrganisasjonsformKode {
        
        private string orgformNavnField;
        
        private string orgformKodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string orgformNavn {
            get {
                return this.orgformNavnField;
            }
            set {
                this.orgformNavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string orgformKode {
            get {
                return this.orgformKodeField;
            }
            set {
                this.orgformKodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/person")]
    public partial class AnnenPerson : Person {
        
        private PersonKategoriKodeId personKategoriKodeIdField;
        
        private PersonIdKodeId personIdKodeIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PersonKategoriKodeId personKategoriKodeId {
            get {
                return this.personKategoriKodeIdField;
            }
            set {
                this.personKategoriKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PersonIdKodeId personIdKodeId {
            get {
                return this.personIdKodeIdField;
            }
            set {
                this.personIdKodeIdField = value;
            }
        }
    }
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/elektronisktinglysing")]
    public partial class RekvirentUlikHjemmelshaver : AbstractIkkeElektroniskTinglysningGrunn {
        
        private PersonId[] rekvirenterField;
        
        private MatrikkelBubbleId[] hjemmelshavereField;
        
        private MatrikkelenhetIdent matrikkelenhetIdentField;
        
        [System.Xml.Serialization.XmlElementAttribute("rekvirenter", Order=0)]
        public PersonId[] rekvirenter {
            get {
                return this.rekvirenterField;
            }
            set {
                this.rekvirenterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hjemmelshavere", Order=1)]
        public MatrikkelBubbleId[] hjemmelshavere {
            get {
                return this.hjemmelshavereField;
            }
            set {
                this.hjemmelshavereField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public MatrikkelenhetIdent matrikkelenhetIdent {
            get {
                return this.matrikkelenhetIdentField;
            }
            set {
                this.matrikkelenhetIdentField = value;
            }
        }
    }
}
