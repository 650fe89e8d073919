namespace eDocument.Integration.Matrikkel.Services {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/service/workaround")]
    public class GetAlleObjektTyperResponse {
        
        private string matrikkelversjonField;
        
        private Veg adresse_VegField;
        
        private VegIdent adresse_VegIdentField;
        
        private Vegadresse adresse_VegadresseField;
        
        private VegadresseIdent adresse_VegadresseIdentField;
        
        private Krets adresse_KretsField;
        
        private KretsIdent adresse_KretsIdentField;
        
        private Kretstype adresse_KretstypeField;
        
        private GenerellKretstypeKode adresse_GenerellKretstypeKodeField;
        
        private KommunalKretstypeKode adresse_KommunalKretstypeKodeField;
        
        private AdressetilleggsnavnKildeKode adresse_AdressetilleggsnavnKildeKodeField;
        
        private Matrikkeladresse adresse_MatrikkeladresseField;
        
        private MatrikkeladresseIdent adresse_MatrikkeladresseIdentField;
        
        private AvlopsKode bygning_AvlopsKodeField;
        
        private Bruksenhet bygning_BruksenhetField;
        
        private BruksenhetIdent bygning_BruksenhetIdentField;
        
        private BruksenhetstypeKode bygning_BruksenhetstypeKodeField;
        
        private Bygg bygning_ByggField;
        
        private Kontaktperson bygning_KontaktpersonField;
        
        private BygningstatusHistorikk bygning_BygningstatusHistorikkField;
        
        private BygningstatusKode bygning_BygningstatusKodeField;
        
        private BygningstypeKode bygning_BygningstypeKodeField;
        
        private EnergikildeKode bygning_EnergikildeKodeField;
        
        private NaringsgruppeKode bygning_NaringsgruppeKodeField;
        
        private KontaktpersonKode bygning_KontaktpersonKodeField;
        
        private OpprinnelsesKode bygning_OpprinnelsesKodeField;
        
        private EtasjeplanKode bygning_EtasjeplanKodeField;
        
        private Bygning bygning_BygningField;
        
        private BygningIdent bygning_BygningIdentField;
        
        private KjokkenKode bygning_KjokkenKodeField;
        
        private OppvarmingsKode bygning_OppvarmingsKodeField;
        
        private Bygningsendring bygning_BygningsendringField;
        
        private BygningsendringsKode bygning_BygningsendringsKodeField;
        
        private BygningsendringIdent bygning_BygningsendringIdentField;
        
        private VannforsyningsKode bygning_VannforsyningsKodeField;
        
        private Eierforhold eierforhold_EierforholdField;
        
        private PersonTinglystEierforhold eierforhold_PersonTinglystEierforholdField;
        
        private MatrikkelenhetTinglystEierforhold eierforhold_MatrikkelenhetTinglystEierforholdField;
        
        private IkkeTinglystEierforhold eierforhold_IkkeTinglystEierforholdField;
        
        private PersonIkkeTinglystEierforhold eierforhold_PersonIkkeTinglystEierforholdField;
        
        private MatrikkelenhetIkkeTinglystEierforhold eierforhold_MatrikkelenhetIkkeTinglystEierforholdField;
        
        private Kontaktinstans eierforhold_KontaktinstansField;
        
        private EierforholdKode eierforhold_EierforholdKodeField;
        
        private Representasjonspunkt felles_RepresentasjonspunktField;
        
        private BrukerIdent felles_BrukerIdentField;
        
        private Andel felles_AndelField;
        
        private Kvalitet felles_KvalitetField;
        
        private MalemetodeKode felles_MalemetodeKodeField;
        
        private NoyaktighetsKlasseKode felles_NoyaktighetsKlasseKodeField;
        
        private KoordinatsystemKode felles_KoordinatsystemKodeField;
        
        private EndringsKildeKode felles_EndringsKildeKodeField;
        
        private MatrikkelContext felles_MatrikkelContextField;
        
        private SelectionPolygon felles_SelectionPolygonField;
        
        private ImplementationException felles_ImplementationExceptionField;
        
        private PointType felles_PointTypeField;
        
        private CoordinatesType felles_CoordinatesTypeField;
        
        private Grunnforurensing grunnforurensing_GrunnforurensingField;
        
        private GrunnforurensingIdent grunnforurensing_GrunnforurensingIdentField;
        
        private MyndighetKode grunnforurensing_MyndighetKodeField;
        
        private PavirkningsgradKode grunnforurensing_PavirkningsgradKodeField;
        
        private VedtakstypeKode grunnforurensing_VedtakstypeKodeField;
        
        private Kommune kommune_KommuneField;
        
        private KommuneIdent kommune_KommuneIdentField;
        
        private AdresseReferanseKode kommunetillegg_AdresseReferanseKodeField;
        
        private BygningReferanseKode kommunetillegg_BygningReferanseKodeField;
        
        private BygningsReferanse kommunetillegg_BygningsReferanseField;
        
        private EtatsKode kommunetillegg_EtatsKodeField;
        
        private FundamenteringsKode kommunetillegg_FundamenteringsKodeField;
        
        private VegReferanseKode kommunetillegg_VegReferanseKodeField;
        
        private HorisontalBarekonstrKode kommunetillegg_HorisontalBarekonstrKodeField;
        
        private KildePrivatVannforsyningKode kommunetillegg_KildePrivatVannforsyningKodeField;
        
        private KommentarTypeKode kommunetillegg_KommentarTypeKodeField;
        
        private MaterialeIYtterveggKode kommunetillegg_MaterialeIYtterveggKodeField;
        
        private MatrikkelenhetReferanseKode kommunetillegg_MatrikkelenhetReferanseKodeField;
        
        private PrivatKloakkRensingsKode kommunetillegg_PrivatKloakkRensingsKodeField;
        
        private RenovasjonsKode kommunetillegg_RenovasjonsKodeField;
        
        private VertikalBarekonstrKode kommunetillegg_VertikalBarekonstrKodeField;
        
        private BrukAvGrunnKode kommunetillegg_BrukAvGrunnKodeField;
        
        private KretsReferanseKode kommunetillegg_KretsReferanseKodeField;
        
        private Kulturminne kulturminne_KulturminneField;
        
        private KulturminneIdent kulturminne_KulturminneIdentField;
        
        private EnkeltminneArtKode kulturminne_EnkeltminneArtKodeField;
        
        private KategoriKode kulturminne_KategoriKodeField;
        
        private KulturminneArtKode kulturminne_KulturminneArtKodeField;
        
        private VernetypeKode kulturminne_VernetypeKodeField;
        
        private RolleIForretningKode matrikkelenhet_RolleIForretningKodeField;
        
        private ArealkildeKode matrikkelenhet_ArealkildeKodeField;
        
        private EiendomsTypeKode matrikkelenhet_EiendomsTypeKodeField;
        
        private JordskifteKrevd matrikkelenhet_JordskifteKrevdField;
        
        private SamlaFastEiendom matrikkelenhet_SamlaFastEiendomField;
        
        private Klage matrikkelenhet_KlageField;
        
        private Grunnerverv matrikkelenhet_GrunnervervField;
        
        private Forretning matrikkelenhet_ForretningField;
        
        private ForretningIdent matrikkelenhet_ForretningIdentField;
        
        private ForretningsTypeKode matrikkelenhet_ForretningsTypeKodeField;
        
        private ArsakTilFeilrettingKode matrikkelenhet_ArsakTilFeilrettingKodeField;
        
        private TinglysingsstatusKode matrikkelenhet_TinglysingsstatusKodeField;
        
        private Matrikkelenhet matrikkelenhet_MatrikkelenhetField;
        
        private MatrikkelenhetIdent matrikkelenhet_MatrikkelenhetIdentField;
        
        private ArealmerknadKode matrikkelenhet_ArealmerknadKodeField;
        
        private HjelpelinjetypeKode matrikkelenhet_HjelpelinjetypeKodeField;
        
        private GrensepunktmerkeKode matrikkelenhet_GrensepunktmerkeKodeField;
        
        private GrensepunkttypeKode matrikkelenhet_GrensepunkttypeKodeField;
        
        private FormalSeksjonKode matrikkelenhet_FormalSeksjonKodeField;
        
        private AnleggsTypeKode matrikkelenhet_AnleggsTypeKodeField;
        
        private Person person_PersonField;
        
        private PersonKategoriKode person_PersonKategoriKodeField;
        
        private PersonStatusKode person_PersonStatusKodeField;
        
        private LandKode person_LandKodeField;
        
        private JuridiskPersonIdent person_JuridiskPersonIdentField;
        
        private JobbIdent rapport_JobbIdentField;
        
        private JobbStatusKode rapport_JobbStatusKodeField;
        
        private JobbTypeKode rapport_JobbTypeKodeField;
        
        private Jobb rapport_JobbField;
        
        private RapportStatusKode rapport_RapportStatusKodeField;
        
        private SefrakIdent sefrak_SefrakIdentField;
        
        private SefrakMinne sefrak_SefrakMinneField;
        
        private VerdivurderingKode sefrak_VerdivurderingKodeField;
        
        private EtasjetallKode sefrak_EtasjetallKodeField;
        
        private ForholdAndreHusKode sefrak_ForholdAndreHusKodeField;
        
        private FunksjonKode sefrak_FunksjonKodeField;
        
        private OpprinneligSosialtMiljoKode sefrak_OpprinneligSosialtMiljoKodeField;
        
        private FysiskMiljoKode sefrak_FysiskMiljoKodeField;
        
        private UnderbygningKonstrKode sefrak_UnderbygningKonstrKodeField;
        
        private KjellerKode sefrak_KjellerKodeField;
        
        private YtterveggKode sefrak_YtterveggKodeField;
        
        private FasadeKode sefrak_FasadeKodeField;
        
        private TakformKode sefrak_TakformKodeField;
        
        private TaktekkingKode sefrak_TaktekkingKodeField;
        
        private TidsKode sefrak_TidsKodeField;
        
        private VernevedtakKode sefrak_VernevedtakKodeField;
        
        private FredningKode sefrak_FredningKodeField;
        
        private SefrakReferanseKode sefrak_SefrakReferanseKodeField;
        
        private EndringsgradKode sefrak_EndringsgradKodeField;
        
        private SefrakIntervallIdent sefrak_SefrakIntervallIdentField;
        
        public string matrikkelversjon {
            get {
                return this.matrikkelversjonField;
            }
            set {
                this.matrikkelversjonField = value;
            }
        }
        
        public Veg adresse_Veg {
            get {
                return this.adresse_VegField;
            }
            set {
                this.adresse_VegField = value;
            }
        }
        
        public VegIdent adresse_VegIdent {
            get {
                return this.adresse_VegIdentField;
            }
            set {
                this.adresse_VegIdentField = value;
            }
        }
        
        public Vegadresse adresse_Vegadresse {
            get {
                return this.adresse_VegadresseField;
            }
            set {
                this.adresse_VegadresseField = value;
            }
        }
        
        public VegadresseIdent adresse_VegadresseIdent {
            get {
                return this.adresse_VegadresseIdentField;
            }
            set {
                this.adresse_VegadresseIdentField = value;
            }
        }
        
        public Krets adresse_Krets {
            get {
                return this.adresse_KretsField;
            }
            set {
                this.adresse_KretsField = value;
            }
        }
        
        public KretsIdent adresse_KretsIdent {
            get {
                return this.adresse_KretsIdentField;
            }
            set {
                this.adresse_KretsIdentField = value;
            }
        }
        
        public Kretstype adresse_Kretstype {
            get {
                return this.adresse_KretstypeField;
            }
            set {
                this.adresse_KretstypeField = value;
            }
        }
        
        public GenerellKretstypeKode adresse_GenerellKretstypeKode {
            get {
                return this.adresse_GenerellKretstypeKodeField;
            }
            set {
                this.adresse_GenerellKretstypeKodeField = value;
            }
        }
        
        public KommunalKretstypeKode adresse_KommunalKretstypeKode {
            get {
                return this.adresse_KommunalKretstypeKodeField;
            }
            set {
                this.adresse_KommunalKretstypeKodeField = value;
            }
        }
        
        public AdressetilleggsnavnKildeKode adresse_AdressetilleggsnavnKildeKode {
            get {
                return this.adresse_AdressetilleggsnavnKildeKodeField;
            }
            set {
                this.adresse_AdressetilleggsnavnKildeKodeField = value;
            }
        }
        
        public Matrikkeladresse adresse_Matrikkeladresse {
            get {
                return this.adresse_MatrikkeladresseField;
            }
            set {
                this.adresse_MatrikkeladresseField = value;
            }
        }
        
        public MatrikkeladresseIdent adresse_MatrikkeladresseIdent {
            get {
                return this.adresse_MatrikkeladresseIdentField;
            }
            set {
                this.adresse_MatrikkeladresseIdentField = value;
            }
        }
        
        public AvlopsKode bygning_AvlopsKode {
            get {
                return this.bygning_AvlopsKodeField;
            }
            set {
                this.bygning_AvlopsKodeField = value;
            }
        }
        
        public Bruksenhet bygning_Bruksenhet {
            get {
                return this.bygning_BruksenhetField;
            }
            set {
                this.bygning_BruksenhetField = value;
            }
        }
        
        public BruksenhetIdent bygning_BruksenhetIdent {
            get {
                return this.bygning_BruksenhetIdentField;
            }
            set {
                this.bygning_BruksenhetIdentField = value;
            }
        }
        
        public BruksenhetstypeKode bygning_BruksenhetstypeKode {
            get {
                return this.bygning_BruksenhetstypeKodeField;
            }
            set {
                this.bygning_BruksenhetstypeKodeField = value;
            }
        }
        
        public Bygg bygning_Bygg {
            get {
                return this.bygning_ByggField;
            }
            set {
                this.bygning_ByggField = value;
            }
        }
        
        public Kontaktperson bygning_Kontaktperson {
            get {
                return this.bygning_KontaktpersonField;
            }
            set {
                this.bygning_KontaktpersonField = value;
            }
        }
        
        public BygningstatusHistorikk bygning_BygningstatusHistorikk {
            get {
                return this.bygning_BygningstatusHistorikkField;
            }
            set {
                this.bygning_BygningstatusHistorikkField = value;
            }
        }
        
        public BygningstatusKode bygning_BygningstatusKode {
            get {
                return this.bygning_BygningstatusKodeField;
            }
            set {
                this.bygning_BygningstatusKodeField = value;
            }
        }
        
        public BygningstypeKode bygning_BygningstypeKode {
            get {
                return this.bygning_BygningstypeKodeField;
            }
            set {
                this.bygning_BygningstypeKodeField = value;
            }
        }
        
        public EnergikildeKode bygning_EnergikildeKode {
            get {
                return this.bygning_EnergikildeKodeField;
            }
            set {
                this.bygning_EnergikildeKodeField = value;
            }
        }
        
        public NaringsgruppeKode bygning_NaringsgruppeKode {
            get {
                return this.bygning_NaringsgruppeKodeField;
            }
            set {
                this.bygning_NaringsgruppeKodeField = value;
            }
        }
        
        public KontaktpersonKode bygning_KontaktpersonKode {
            get {
                return this.bygning_KontaktpersonKodeField;
            }
            set {
                this.bygning_KontaktpersonKodeField = value;
            }
        }
        
        public OpprinnelsesKode bygning_OpprinnelsesKode {
            get {
                return this.bygning_OpprinnelsesKodeField;
            }
            set {
                this.bygning_OpprinnelsesKodeField = value;
            }
        }
        
        public EtasjeplanKode bygning_EtasjeplanKode {
            get {
                return this.bygning_EtasjeplanKodeField;
            }
            set {
                this.bygning_EtasjeplanKodeField = value;
            }
        }
        
        public Bygning bygning_Bygning {
            get {
                return this.bygning_BygningField;
            }
            set {
                this.bygning_BygningField = value;
            }
        }
        
        public BygningIdent bygning_BygningIdent {
            get {
                return this.bygning_BygningIdentField;
            }
            set {
                this.bygning_BygningIdentField = value;
            }
        }
        
        public KjokkenKode bygning_KjokkenKode {
            get {
                return this.bygning_KjokkenKodeField;
            }
            set {
                this.bygning_KjokkenKodeField = value;
            }
        }
        
        public OppvarmingsKode bygning_OppvarmingsKode {
            get {
                return this.bygning_OppvarmingsKodeField;
            }
            set {
                this.bygning_OppvarmingsKodeField = value;
            }
        }
        
        public Bygningsendring bygning_Bygningsendring {
            get {
                return this.bygning_BygningsendringField;
            }
            set {
                this.bygning_BygningsendringField = value;
            }
        }
        
        public BygningsendringsKode bygning_BygningsendringsKode {
            get {
                return this.bygning_BygningsendringsKodeField;
            }
            set {
                this.bygning_BygningsendringsKodeField = value;
            }
        }
        
        public BygningsendringIdent bygning_BygningsendringIdent {
            get {
                return this.bygning_BygningsendringIdentField;
            }
            set {
                this.bygning_BygningsendringIdentField = value;
            }
        }
        
        public VannforsyningsKode bygning_VannforsyningsKode {
            get {
                return this.bygning_VannforsyningsKodeField;
            }
            set {
                this.bygning_VannforsyningsKodeField = value;
            }
        }
        
        public Eierforhold eierforhold_Eierforhold {
            get {
                return this.eierforhold_EierforholdField;
            }
            set {
                this.eierforhold_EierforholdField = value;
            }
        }
        
        public PersonTinglystEierforhold eierforhold_PersonTinglystEierforhold {
            get {
                return this.eierforhold_PersonTinglystEierforholdField;
            }
            set {
                this.eierforhold_PersonTinglystEierforholdField = value;
            }
        }
        
        public MatrikkelenhetTinglystEierforhold eierforhold_MatrikkelenhetTinglystEierforhold {
            get {
                return this.eierforhold_MatrikkelenhetTinglystEierforholdField;
            }
            set {
                this.eierforhold_MatrikkelenhetTinglystEierforholdField = value;
            }
        }
        
        public IkkeTinglystEierforhold eierforhold_IkkeTinglystEierforhold {
            get {
                return this.eierforhold_IkkeTinglystEierforholdField;
            }
            set {
                this.eierforhold_IkkeTinglystEierforholdField = value;
            }
        }
        
        public PersonIkkeTinglystEierforhold eierforhold_PersonIkkeTinglystEierforhold {
            get {
                return this.eierforhold_PersonIkkeTinglystEierforholdField;
            }
            set {
                this.eierforhold_PersonIkkeTinglystEierforholdField = value;
            }
        }
        
        public MatrikkelenhetIkkeTinglystEierforhold eierforhold_MatrikkelenhetIkkeTinglystEierforhold {
            get {
                return this.eierforhold_MatrikkelenhetIkkeTinglystEierforholdField;
            }
            set {
                this.eierforhold_MatrikkelenhetIkkeTinglystEierforholdField = value;
            }
        }
        
        public Kontaktinstans eierforhold_Kontaktinstans {
            get {
                return this.eierforhold_KontaktinstansField;
            }
            set {
                this.eierforhold_KontaktinstansField = value;
            }
        }
        
        public EierforholdKode eierforhold_EierforholdKode {
            get {
                return this.eierforhold_EierforholdKodeField;
            }
            set {
                this.eierforhold_EierforholdKodeField = value;
            }
        }
        
        public Representasjonspunkt felles_Representasjonspunkt {
            get {
                return this.felles_RepresentasjonspunktField;
            }
            set {
                this.felles_RepresentasjonspunktField = value;
            }
        }
        
        public BrukerIdent felles_BrukerIdent {
            get {
                return this.felles_BrukerIdentField;
            }
            set {
                this.felles_BrukerIdentField = value;
            }
        }
        
        public Andel felles_Andel {
            get {
                return this.felles_AndelField;
            }
            set {
                this.felles_AndelField = value;
            }
        }
        
        public Kvalitet felles_Kvalitet {
            get {
                return this.felles_KvalitetField;
            }
            set {
                this.felles_KvalitetField = value;
            }
        }
        
        public MalemetodeKode felles_MalemetodeKode {
            get {
                return this.felles_MalemetodeKodeField;
            }
            set {
                this.felles_MalemetodeKodeField = value;
            }
        }
        
        public NoyaktighetsKlasseKode felles_NoyaktighetsKlasseKode {
            get {
                return this.felles_NoyaktighetsKlasseKodeField;
            }
            set {
                this.felles_NoyaktighetsKlasseKodeField = value;
            }
        }
        
        public KoordinatsystemKode felles_KoordinatsystemKode {
            get {
                return this.felles_KoordinatsystemKodeField;
            }
            set {
                this.felles_KoordinatsystemKodeField = value;
            }
        }
        
        public EndringsKildeKode felles_EndringsKildeKode {
            get {
                return this.felles_EndringsKildeKodeField;
            }
            set {
                this.felles_EndringsKildeKodeField = value;
            }
        }
        
        public MatrikkelContext felles_MatrikkelContext {
            get {
                return this.felles_MatrikkelContextField;
            }
            set {
                this.felles_MatrikkelContextField = value;
            }
        }
        
        public SelectionPolygon felles_SelectionPolygon {
            get {
                return this.felles_SelectionPolygonField;
            }
            set {
                this.felles_SelectionPolygonField = value;
            }
        }
        
        public ImplementationException felles_ImplementationException {
            get {
                return this.felles_ImplementationExceptionField;
            }
            set {
                this.felles_ImplementationExceptionField = value;
            }
        }
        
        public PointType felles_PointType {
            get {
                return this.felles_PointTypeField;
            }
            set {
                this.felles_PointTypeField = value;
            }
        }
        
        public CoordinatesType felles_CoordinatesType {
            get {
                return this.felles_CoordinatesTypeField;
            }
            set {
                this.felles_CoordinatesTypeField = value;
            }
        }
        
        public Grunnforurensing grunnforurensing_Grunnforurensing {
            get {
                return this.grunnforurensing_GrunnforurensingField;
            }
            set {
                this.grunnforurensing_GrunnforurensingField = value;
            }
        }
        
        public GrunnforurensingIdent grunnforurensing_GrunnforurensingIdent {
            get {
                return this.grunnforurensing_GrunnforurensingIdentField;
            }
            set {
                this.grunnforurensing_GrunnforurensingIdentField = value;
            }
        }
        
        public MyndighetKode grunnforurensing_MyndighetKode {
            get {
                return this.grunnforurensing_MyndighetKodeField;
            }
            set {
                this.grunnforurensing_MyndighetKodeField = value;
            }
        }
        
        public PavirkningsgradKode grunnforurensing_PavirkningsgradKode {
            get {
                return this.grunnforurensing_PavirkningsgradKodeField;
            }
            set {
                this.grunnforurensing_PavirkningsgradKodeField = value;
            }
        }
        
        public VedtakstypeKode grunnforurensing_VedtakstypeKode {
            get {
                return this.grunnforurensing_VedtakstypeKodeField;
            }
            set {
                this.grunnforurensing_VedtakstypeKodeField = value;
            }
        }
        
        public Kommune kommune_Kommune {
            get {
                return this.kommune_KommuneField;
            }
            set {
                this.kommune_KommuneField = value;
            }
        }
        
        public KommuneIdent kommune_KommuneIdent {
            get {
                return this.kommune_KommuneIdentField;
            }
            set {
                this.kommune_KommuneIdentField = value;
            }
        }
        
        public AdresseReferanseKode kommunetillegg_AdresseReferanseKode {
            get {
                return this.kommunetillegg_AdresseReferanseKodeField;
            }
            set {
                this.kommunetillegg_AdresseReferanseKodeField = value;
            }
        }
        
        public BygningReferanseKode kommunetillegg_BygningReferanseKode {
            get {
                return this.kommunetillegg_BygningReferanseKodeField;
            }
            set {
                this.kommunetillegg_BygningReferanseKodeField = value;
            }
        }
        
        public BygningsReferanse kommunetillegg_BygningsReferanse {
            get {
                return this.kommunetillegg_BygningsReferanseField;
            }
            set {
                this.kommunetillegg_BygningsReferanseField = value;
            }
        }
        
        public EtatsKode kommunetillegg_EtatsKode {
            get {
                return this.kommunetillegg_EtatsKodeField;
            }
            set {
                this.kommunetillegg_EtatsKodeField = value;
            }
        }
        
        public FundamenteringsKode kommunetillegg_FundamenteringsKode {
            get {
                return this.kommunetillegg_FundamenteringsKodeField;
            }
            set {
                this.kommunetillegg_FundamenteringsKodeField = value;
            }
        }
        
        public VegReferanseKode kommunetillegg_VegReferanseKode {
            get {
                return this.kommunetillegg_VegReferanseKodeField;
            }
            set {
                this.kommunetillegg_VegReferanseKodeField = value;
            }
        }
        
        public HorisontalBarekonstrKode kommunetillegg_HorisontalBarekonstrKode {
            get {
                return this.kommunetillegg_HorisontalBarekonstrKodeField;
            }
            set {
                this.kommunetillegg_HorisontalBarekonstrKodeField = value;
            }
        }
        
        public KildePrivatVannforsyningKode kommunetillegg_KildePrivatVannforsyningKode {
            get {
                return this.kommunetillegg_KildePrivatVannforsyningKodeField;
            }
            set {
                this.kommunetillegg_KildePrivatVannforsyningKodeField = value;
            }
        }
        
        public KommentarTypeKode kommunetillegg_KommentarTypeKode {
            get {
                return this.kommunetillegg_KommentarTypeKodeField;
            }
            set {
                this.kommunetillegg_KommentarTypeKodeField = value;
            }
        }
        
        public MaterialeIYtterveggKode kommunetillegg_MaterialeIYtterveggKode {
            get {
                return this.kommunetillegg_MaterialeIYtterveggKodeField;
            }
            set {
                this.kommunetillegg_MaterialeIYtterveggKodeField = value;
            }
        }
        
        public MatrikkelenhetReferanseKode kommunetillegg_MatrikkelenhetReferanseKode {
            get {
                return this.kommunetillegg_MatrikkelenhetReferanseKodeField;
            }
            set {
                this.kommunetillegg_MatrikkelenhetReferanseKodeField = value;
            }
        }
        
        public PrivatKloakkRensingsKode kommunetillegg_PrivatKloakkRensingsKode {
            get {
                return this.kommunetillegg_PrivatKloakkRensingsKodeField;
            }
            set {
                this.kommunetillegg_PrivatKloakkRensingsKodeField = value;
            }
        }
        
        public RenovasjonsKode kommunetillegg_RenovasjonsKode {
            get {
                return this.kommunetillegg_RenovasjonsKodeField;
            }
            set {
                this.kommunetillegg_RenovasjonsKodeField = value;
            }
        }
        
        public VertikalBarekonstrKode kommunetillegg_VertikalBarekonstrKode {
            get {
                return this.kommunetillegg_VertikalBarekonstrKodeField;
            }
            set {
                this.kommunetillegg_VertikalBarekonstrKodeField = value;
            }
        }
        
        public BrukAvGrunnKode kommunetillegg_BrukAvGrunnKode {
            get {
                return this.kommunetillegg_BrukAvGrunnKodeField;
            }
            set {
                this.kommunetillegg_BrukAvGrunnKodeField = value;
            }
        }
        
        public KretsReferanseKode kommunetillegg_KretsReferanseKode {
            get {
                return this.kommunetillegg_KretsReferanseKodeField;
            }
            set {
                this.kommunetillegg_KretsReferanseKodeField = value;
            }
        }
        
        public Kulturminne kulturminne_Kulturminne {
            get {
                return this.kulturminne_KulturminneField;
            }
            set {
                this.kulturminne_KulturminneField = value;
            }
        }
        
        public KulturminneIdent kulturminne_KulturminneIdent {
            get {
                return this.kulturminne_KulturminneIdentField;
            }
            set {
                this.kulturminne_KulturminneIdentField = value;
            }
        }
        
        public EnkeltminneArtKode kulturminne_EnkeltminneArtKode {
            get {
                return this.kulturminne_EnkeltminneArtKodeField;
            }
            set {
                this.kulturminne_EnkeltminneArtKodeField = value;
            }
        }
        
        public KategoriKode kulturminne_KategoriKode {
            get {
                return this.kulturminne_KategoriKodeField;
            }
            set {
                this.kulturminne_KategoriKodeField = value;
            }
        }
        
        public KulturminneArtKode kulturminne_KulturminneArtKode {
            get {
                return this.kulturminne_KulturminneArtKodeField;
            }
            set {
                this.kulturminne_KulturminneArtKodeField = value;
            }
        }
        
        public VernetypeKode kulturminne_VernetypeKode {
            get {
                return this.kulturminne_VernetypeKodeField;
            }
            set {
                this.kulturminne_VernetypeKodeField = value;
            }
        }
        
        public RolleIForretningKode matrikkelenhet_RolleIForretningKode {
            get {
                return this.matrikkelenhet_RolleIForretningKodeField;
            }
            set {
                this.matrikkelenhet_RolleIForretningKodeField = value;
            }
        }
        
        public ArealkildeKode matrikkelenhet_ArealkildeKode {
            get {
                return this.matrikkelenhet_ArealkildeKodeField;
            }
            set {
                this.matrikkelenhet_ArealkildeKodeField = value;
            }
        }
        
        public EiendomsTypeKode matrikkelenhet_EiendomsTypeKode {
            get {
                return this.matrikkelenhet_EiendomsTypeKodeField;
            }
            set {
                this.matrikkelenhet_EiendomsTypeKodeField = value;
            }
        }
        
        public JordskifteKrevd matrikkelenhet_JordskifteKrevd {
            get {
                return this.matrikkelenhet_JordskifteKrevdField;
            }
            set {
                this.matrikkelenhet_JordskifteKrevdField = value;
            }
        }
        
        public SamlaFastEiendom matrikkelenhet_SamlaFastEiendom {
            get {
                return this.matrikkelenhet_SamlaFastEiendomField;
            }
            set {
                this.matrikkelenhet_SamlaFastEiendomField = value;
            }
        }
        
        public Klage matrikkelenhet_Klage {
            get {
                return this.matrikkelenhet_KlageField;
            }
            set {
                this.matrikkelenhet_KlageField = value;
            }
        }
        
        public Grunnerverv matrikkelenhet_Grunnerverv {
            get {
                return this.matrikkelenhet_GrunnervervField;
            }
            set {
                this.matrikkelenhet_GrunnervervField = value;
            }
        }
        
        public Forretning matrikkelenhet_Forretning {
            get {
                return this.matrikkelenhet_ForretningField;
            }
            set {
                this.matrikkelenhet_ForretningField = value;
            }
        }
        
        public ForretningIdent matrikkelenhet_ForretningIdent {
            get {
                return this.matrikkelenhet_ForretningIdentField;
            }
            set {
                this.matrikkelenhet_ForretningIdentField = value;
            }
        }
        
        public ForretningsTypeKode matrikkelenhet_ForretningsTypeKode {
            get {
                return this.matrikkelenhet_ForretningsTypeKodeField;
            }
            set {
                this.matrikkelenhet_ForretningsTypeKodeField = value;
            }
        }
        
        public ArsakTilFeilrettingKode matrikkelenhet_ArsakTilFeilrettingKode {
            get {
                return this.matrikkelenhet_ArsakTilFeilrettingKodeField;
            }
            set {
                this.matrikkelenhet_ArsakTilFeilrettingKodeField = value;
            }
        }
        
        public TinglysingsstatusKode matrikkelenhet_TinglysingsstatusKode {
            get {
                return this.matrikkelenhet_TinglysingsstatusKodeField;
            }
            set {
                this.matrikkelenhet_TinglysingsstatusKodeField = value;
            }
        }
        
        public Matrikkelenhet matrikkelenhet_Matrikkelenhet {
            get {
                return this.matrikkelenhet_MatrikkelenhetField;
            }
            set {
                this.matrikkelenhet_MatrikkelenhetField = value;
            }
        }
        
        public MatrikkelenhetIdent matrikkelenhet_MatrikkelenhetIdent {
            get {
                return this.matrikkelenhet_MatrikkelenhetIdentField;
            }
            set {
                this.matrikkelenhet_MatrikkelenhetIdentField = value;
            }
        }
        
        public ArealmerknadKode matrikkelenhet_ArealmerknadKode {
            get {
                return this.matrikkelenhet_ArealmerknadKodeField;
            }
            set {
                this.matrikkelenhet_ArealmerknadKodeField = value;
            }
        }
        
        public HjelpelinjetypeKode matrikkelenhet_HjelpelinjetypeKode {
            get {
                return this.matrikkelenhet_HjelpelinjetypeKodeField;
            }
            set {
                this.matrikkelenhet_HjelpelinjetypeKodeField = value;
            }
        }
        
        public GrensepunktmerkeKode matrikkelenhet_GrensepunktmerkeKode {
            get {
                return this.matrikkelenhet_GrensepunktmerkeKodeField;
            }
            set {
                this.matrikkelenhet_GrensepunktmerkeKodeField = value;
            }
        }
        
        public GrensepunkttypeKode matrikkelenhet_GrensepunkttypeKode {
            get {
                return this.matrikkelenhet_GrensepunkttypeKodeField;
            }
            set {
                this.matrikkelenhet_GrensepunkttypeKodeField = value;
            }
        }
        
        public FormalSeksjonKode matrikkelenhet_FormalSeksjonKode {
            get {
                return this.matrikkelenhet_FormalSeksjonKodeField;
            }
            set {
                this.matrikkelenhet_FormalSeksjonKodeField = value;
            }
        }
        
        public AnleggsTypeKode matrikkelenhet_AnleggsTypeKode {
            get {
                return this.matrikkelenhet_AnleggsTypeKodeField;
            }
            set {
                this.matrikkelenhet_AnleggsTypeKodeField = value;
            }
        }
        
        public Person person_Person {
            get {
                return this.person_PersonField;
            }
            set {
                this.person_PersonField = value;
            }
        }
        
        public PersonKategoriKode person_PersonKategoriKode {
            get {
                return this.person_PersonKategoriKodeField;
            }
            set {
                this.person_PersonKategoriKodeField = value;
            }
        }
        
        public PersonStatusKode person_PersonStatusKode {
            get {
                return this.person_PersonStatusKodeField;
            }
            set {
                this.person_PersonStatusKodeField = value;
            }
        }
        
        public LandKode person_LandKode {
            get {
                return this.person_LandKodeField;
            }
            set {
                this.person_LandKodeField = value;
            }
        }
        
        public JuridiskPersonIdent person_JuridiskPersonIdent {
            get {
                return this.person_JuridiskPersonIdentField;
            }
            set {
                this.person_JuridiskPersonIdentField = value;
            }
        }
        
        public JobbIdent rapport_JobbIdent {
            get {
                return this.rapport_JobbIdentField;
            }
            set {
                this.rapport_JobbIdentField = value;
            }
        }
        
        public JobbStatusKode rapport_JobbStatusKode {
            get {
                return this.rapport_JobbStatusKodeField;
            }
            set {
                this.rapport_JobbStatusKodeField = value;
            }
        }
        
        public JobbTypeKode rapport_JobbTypeKode {
            get {
                return this.rapport_JobbTypeKodeField;
            }
            set {
                this.rapport_JobbTypeKodeField = value;
            }
        }
        
        public Jobb rapport_Jobb {
            get {
                return this.rapport_JobbField;
            }
            set {
                this.rapport_JobbField = value;
            }
        }
        
        public RapportStatusKode rapport_RapportStatusKode {
            get {
                return this.rapport_RapportStatusKodeField;
            }
            set {
                this.rapport_RapportStatusKodeField = value;
            }
        }
        
        public SefrakIdent sefrak_SefrakIdent {
            get {
                return this.sefrak_SefrakIdentField;
            }
            set {
                this.sefrak_SefrakIdentField = value;
            }
        }
        
        public SefrakMinne sefrak_SefrakMinne {
            get {
                return this.sefrak_SefrakMinneField;
            }
            set {
                this.sefrak_SefrakMinneField = value;
            }
        }
        
        public VerdivurderingKode sefrak_VerdivurderingKode {
            get {
                return this.sefrak_VerdivurderingKodeField;
            }
            set {
                this.sefrak_VerdivurderingKodeField = value;
            }
        }
        
        public EtasjetallKode sefrak_EtasjetallKode {
            get {
                return this.sefrak_EtasjetallKodeField;
            }
            set {
                this.sefrak_EtasjetallKodeField = value;
            }
        }
        
        public ForholdAndreHusKode sefrak_ForholdAndreHusKode {
            get {
                return this.sefrak_ForholdAndreHusKodeField;
            }
            set {
                this.sefrak_ForholdAndreHusKodeField = value;
            }
        }
        
        public FunksjonKode sefrak_FunksjonKode {
            get {
                return this.sefrak_FunksjonKodeField;
            }
            set {
                this.sefrak_FunksjonKodeField = value;
            }
        }
        
        public OpprinneligSosialtMiljoKode sefrak_OpprinneligSosialtMiljoKode {
            get {
                return this.sefrak_OpprinneligSosialtMiljoKodeField;
            }
            set {
                this.sefrak_OpprinneligSosialtMiljoKodeField = value;
            }
        }
        
        public FysiskMiljoKode sefrak_FysiskMiljoKode {
            get {
                return this.sefrak_FysiskMiljoKodeField;
            }
            set {
                this.sefrak_FysiskMiljoKodeField = value;
            }
        }
        
        public UnderbygningKonstrKode sefrak_UnderbygningKonstrKode {
            get {
                return this.sefrak_UnderbygningKonstrKodeField;
            }
            set {
                this.sefrak_UnderbygningKonstrKodeField = value;
            }
        }
        
        public KjellerKode sefrak_KjellerKode {
            get {
                return this.sefrak_KjellerKodeField;
            }
            set {
                this.sefrak_KjellerKodeField = value;
            }
        }
        
        public YtterveggKode sefrak_YtterveggKode {
            get {
                return this.sefrak_YtterveggKodeField;
            }
            set {
                this.sefrak_YtterveggKodeField = value;
            }
        }
        
        public FasadeKode sefrak_FasadeKode {
            get {
                return this.sefrak_FasadeKodeField;
            }
            set {
                this.sefrak_FasadeKodeField = value;
            }
        }
        
        public TakformKode sefrak_TakformKode {
            get {
                return this.sefrak_TakformKodeField;
            }
            set {
                this.sefrak_TakformKodeField = value;
            }
        }
        
        public TaktekkingKode sefrak_TaktekkingKode {
            get {
                return this.sefrak_TaktekkingKodeField;
            }
            set {
                this.sefrak_TaktekkingKodeField = value;
            }
        }
        
        public TidsKode sefrak_TidsKode {
            get {
                return this.sefrak_TidsKodeField;
            }
            set {
                this.sefrak_TidsKodeField = value;
            }
        }
        
        public VernevedtakKode sefrak_VernevedtakKode {
            get {
                return this.sefrak_VernevedtakKodeField;
            }
            set {
                this.sefrak_VernevedtakKodeField = value;
            }
        }
        
        public FredningKode sefrak_FredningKode {
            get {
                return this.sefrak_FredningKodeField;
            }
            set {
                this.sefrak_FredningKodeField = value;
            }
        }
        
        public SefrakReferanseKode sefrak_SefrakReferanseKode {
            get {
                return this.sefrak_SefrakReferanseKodeField;
            }
            set {
                this.sefrak_SefrakReferanseKodeField = value;
            }
        }
        
        public EndringsgradKode sefrak_EndringsgradKode {
            get {
                return this.sefrak_EndringsgradKodeField;
            }
            set {
                this.sefrak_EndringsgradKodeField = value;
            }
        }
        
        public SefrakIntervallIdent sefrak_SefrakIntervallIdent {
            get {
                return this.sefrak_SefrakIntervallIdentField;
            }
            set {
                this.sefrak_SefrakIntervallIdentField = value;
            }
        }
    }
}
