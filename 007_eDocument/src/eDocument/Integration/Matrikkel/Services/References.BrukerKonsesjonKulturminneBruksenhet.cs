namespace eDocument.Integration.Matrikkel.Services {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bruker")]
    public class Bruker : MatrikkelBubbleObjectWithHistory {
        
        private string brukernavnField;
        
        private string navnField;
        
        private string adresseField;
        
        private string postadresseField;
        
        private string epostField;
        
        private string telefonnummerField;
        
        private bool endrePassordVedInnloggingField;
        
        private bool endrePassordVedInnloggingFieldSpecified;
        
        private SprakformId sprakformIdField;
        
        private int standardMalestokkField;
        
        private bool standardMalestokkFieldSpecified;
        
        private double pekeRadiusField;
        
        private bool pekeRadiusFieldSpecified;
        
        private double snappetoleranseField;
        
        private bool snappetoleranseFieldSpecified;
        
        private string standardStiForBakgrunnskartField;
        
        private KommuneId aktuellKommuneIdField;
        
        private bool brukStoreKnapperField;
        
        private bool brukStoreKnapperFieldSpecified;
        
        private DataForWMS[] dataForWMSerField;
        
        private bool ndBrukerField;
        
        private bool ndBrukerFieldSpecified;
        
        private bool baatBrukerField;
        
        private bool baatBrukerFieldSpecified;
        
        private BrukerId opprettetAvIdField;
        
        private Timestamp opprettetDatoField;
        
        private BrukerId adgangSlettetAvIdField;
        
        private Timestamp adgangSlettetDatoField;
        
        private BrukerId sistOppdatertAvIdField;
        
        private Timestamp sistOppdatertDatoField;
        
        private string merknadField;
        
        private bool programvareBrukerField;
        
        private bool programvareBrukerFieldSpecified;
        
        private BrukergruppeKodeId brukergruppeIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string brukernavn {
            get {
                return this.brukernavnField;
            }
            set {
                this.brukernavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string navn {
            get {
                return this.navnField;
            }
            set {
                this.navnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string postadresse {
            get {
                return this.postadresseField;
            }
            set {
                this.postadresseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string epost {
            get {
                return this.epostField;
            }
            set {
                this.epostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string telefonnummer {
            get {
                return this.telefonnummerField;
            }
            set {
                this.telefonnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool endrePassordVedInnlogging {
            get {
                return this.endrePassordVedInnloggingField;
            }
            set {
                this.endrePassordVedInnloggingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endrePassordVedInnloggingSpecified {
            get {
                return this.endrePassordVedInnloggingFieldSpecified;
            }
            set {
                this.endrePassordVedInnloggingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public SprakformId sprakformId {
            get {
                return this.sprakformIdField;
            }
            set {
                this.sprakformIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int standardMalestokk {
            get {
                return this.standardMalestokkField;
            }
            set {
                this.standardMalestokkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool standardMalestokkSpecified {
            get {
                return this.standardMalestokkFieldSpecified;
            }
            set {
                this.standardMalestokkFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public double pekeRadius {
            get {
                return this.pekeRadiusField;
            }
            set {
                this.pekeRadiusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pekeRadiusSpecified {
            get {
                return this.pekeRadiusFieldSpecified;
            }
            set {
                this.pekeRadiusFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public double snappetoleranse {
            get {
                return this.snappetoleranseField;
            }
            set {
                this.snappetoleranseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool snappetoleranseSpecified {
            get {
                return this.snappetoleranseFieldSpecified;
            }
            set {
                this.snappetoleranseFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string standardStiForBakgrunnskart {
            get {
                return this.standardStiForBakgrunnskartField;
            }
            set {
                this.standardStiForBakgrunnskartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public KommuneId aktuellKommuneId {
            get {
                return this.aktuellKommuneIdField;
            }
            set {
                this.aktuellKommuneIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool brukStoreKnapper {
            get {
                return this.brukStoreKnapperField;
            }
            set {
                this.brukStoreKnapperField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool brukStoreKnapperSpecified {
            get {
                return this.brukStoreKnapperFieldSpecified;
            }
            set {
                this.brukStoreKnapperFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=14)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public DataForWMS[] dataForWMSer {
            get {
                return this.dataForWMSerField;
            }
            set {
                this.dataForWMSerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool ndBruker {
            get {
                return this.ndBrukerField;
            }
            set {
                this.ndBrukerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ndBrukerSpecified {
            get {
                return this.ndBrukerFieldSpecified;
            }
            set {
                this.ndBrukerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool baatBruker {
            get {
                return this.baatBrukerField;
            }
            set {
                this.baatBrukerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool baatBrukerSpecified {
            get {
                return this.baatBrukerFieldSpecified;
            }
            set {
                this.baatBrukerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public BrukerId opprettetAvId {
            get {
                return this.opprettetAvIdField;
            }
            set {
                this.opprettetAvIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public Timestamp opprettetDato {
            get {
                return this.opprettetDatoField;
            }
            set {
                this.opprettetDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public BrukerId adgangSlettetAvId {
            get {
                return this.adgangSlettetAvIdField;
            }
            set {
                this.adgangSlettetAvIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public Timestamp adgangSlettetDato {
            get {
                return this.adgangSlettetDatoField;
            }
            set {
                this.adgangSlettetDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public BrukerId sistOppdatertAvId {
            get {
                return this.sistOppdatertAvIdField;
            }
            set {
                this.sistOppdatertAvIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public Timestamp sistOppdatertDato {
            get {
                return this.sistOppdatertDatoField;
            }
            set {
                this.sistOppdatertDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string merknad {
            get {
                return this.merknadField;
            }
            set {
                this.merknadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public bool programvareBruker {
            get {
                return this.programvareBrukerField;
            }
            set {
                this.programvareBrukerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool programvareBrukerSpecified {
            get {
                return this.programvareBrukerFieldSpecified;
            }
            set {
                this.programvareBrukerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public BrukergruppeKodeId brukergruppeId {
            get {
                return this.brukergruppeIdField;
            }
            set {
                this.brukergruppeIdField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/konsesjon")]
    public class KonsesjonsforholdUtskrift : MatrikkelBubbleObjectWithHistory {
        
        private KonsesjonsforholdId[] konsesjonsforholdIdsField;
        
        private Timestamp registreringsdatoField;
        
        private string signaturField;
        
        private UUID uuidField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public KonsesjonsforholdId[] konsesjonsforholdIds {
            get {
                return this.konsesjonsforholdIdsField;
            }
            set {
                this.konsesjonsforholdIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Timestamp registreringsdato {
            get {
                return this.registreringsdatoField;
            }
            set {
                this.registreringsdatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string signatur {
            get {
                return this.signaturField;
            }
            set {
                this.signaturField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public UUID uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }

    [System.Serializable()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KonsesjonsfrihetFraEgenerklaringId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KonsesjonsvedtakId))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/konsesjon")]
    public class KonsesjonsforholdId : MatrikkelBubbleId {
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/konsesjon")]
    public class KonsesjonsfrihetFraEgenerklaringId : KonsesjonsforholdId {
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/konsesjon")]
    public class KonsesjonsvedtakId : KonsesjonsforholdId {
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KonsesjonsfrihetFraEgenerklaring))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Konsesjonsvedtak))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/konsesjon")]
    public class Konsesjonsforhold : MatrikkelBubbleObjectWithHistory {
        
        private LocalDate gyldigTilField;
        
        private MatrikkelenhetId[] matrikkelenhetIdsField;
        
        private PersonMedAndelForKonsesjonsforhold[] personerMedAndelForKonsesjonsforholdField;
        
        private KonsesjonsforholdUtskriftId konsesjonsforholdUtskriftIdField;
        
        private UUID uuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public LocalDate gyldigTil {
            get {
                return this.gyldigTilField;
            }
            set {
                this.gyldigTilField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public MatrikkelenhetId[] matrikkelenhetIds {
            get {
                return this.matrikkelenhetIdsField;
            }
            set {
                this.matrikkelenhetIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public PersonMedAndelForKonsesjonsforhold[] personerMedAndelForKonsesjonsforhold {
            get {
                return this.personerMedAndelForKonsesjonsforholdField;
            }
            set {
                this.personerMedAndelForKonsesjonsforholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public KonsesjonsforholdUtskriftId konsesjonsforholdUtskriftId {
            get {
                return this.konsesjonsforholdUtskriftIdField;
            }
            set {
                this.konsesjonsforholdUtskriftIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public UUID uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/konsesjon")]
    public class KonsesjonsforholdUtskriftId : MatrikkelBubbleId {
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/konsesjon")]
    public class KonsesjonsfrihetFraEgenerklaring : Konsesjonsforhold {
        
        private KonsesjonsfrihetEgenerklaringKodeId konsesjonsfrihetEgenerklaringKodeIdField;
        
        private KonsesjonsfrihetLedetekstId konsesjonsfrihetLedetekstIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public KonsesjonsfrihetEgenerklaringKodeId konsesjonsfrihetEgenerklaringKodeId {
            get {
                return this.konsesjonsfrihetEgenerklaringKodeIdField;
            }
            set {
                this.konsesjonsfrihetEgenerklaringKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public KonsesjonsfrihetLedetekstId konsesjonsfrihetLedetekstId {
            get {
                return this.konsesjonsfrihetLedetekstIdField;
            }
            set {
                this.konsesjonsfrihetLedetekstIdField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/konsesjon")]
    public class KonsesjonsfrihetLedetekstId : MatrikkelBubbleId {
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/konsesjon")]
    public class Konsesjonsvedtak : Konsesjonsforhold {
        
        private decimal kjopesumField;
        
        private bool kjopesumFieldSpecified;
        
        private string kommunalSaksreferanseField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public decimal kjopesum {
            get {
                return this.kjopesumField;
            }
            set {
                this.kjopesumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kjopesumSpecified {
            get {
                return this.kjopesumFieldSpecified;
            }
            set {
                this.kjopesumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string kommunalSaksreferanse {
            get {
                return this.kommunalSaksreferanseField;
            }
            set {
                this.kommunalSaksreferanseField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kulturminne")]
    public class Kulturminne : MatrikkelBubbleObjectWithHistory {
        
        private string lokalitetsnummerField;
        
        private KulturminneArtKodeId kulturminneArtKodeIdField;
        
        private VernetypeKodeId vernetypeKodeIdField;
        
        private KulturminnekategoriKodeId kulturminnekategoriIdField;
        
        private LocalDate matrikkelforingsdatoField;
        
        private LocalDate sistOppdatertDatoField;
        
        private MatrikkelenhetId[] matrikkelenhetIdsField;
        
        private FredetBygning[] enkeltminnerField;
        
        private UUID uuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string lokalitetsnummer {
            get {
                return this.lokalitetsnummerField;
            }
            set {
                this.lokalitetsnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public KulturminneArtKodeId kulturminneArtKodeId {
            get {
                return this.kulturminneArtKodeIdField;
            }
            set {
                this.kulturminneArtKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VernetypeKodeId vernetypeKodeId {
            get {
                return this.vernetypeKodeIdField;
            }
            set {
                this.vernetypeKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public KulturminnekategoriKodeId kulturminnekategoriId {
            get {
                return this.kulturminnekategoriIdField;
            }
            set {
                this.kulturminnekategoriIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public LocalDate matrikkelforingsdato {
            get {
                return this.matrikkelforingsdatoField;
            }
            set {
                this.matrikkelforingsdatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public LocalDate sistOppdatertDato {
            get {
                return this.sistOppdatertDatoField;
            }
            set {
                this.sistOppdatertDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public MatrikkelenhetId[] matrikkelenhetIds {
            get {
                return this.matrikkelenhetIdsField;
            }
            set {
                this.matrikkelenhetIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public FredetBygning[] enkeltminner {
            get {
                return this.enkeltminnerField;
            }
            set {
                this.enkeltminnerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public UUID uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning")]
    public class Bruksenhet : MatrikkelBubbleObjectWithHistory {
        
        private ByggId byggIdField;
        
        private EtasjeplanKodeId etasjeplanKodeIdField;
        
        private int etasjenummerField;
        
        private bool etasjenummerFieldSpecified;
        
        private int lopenummerField;
        
        private bool lopenummerFieldSpecified;
        
        private AdresseId adresseIdField;
        
        private MatrikkelenhetId matrikkelenhetIdField;
        
        private BruksenhetstypeKodeId bruksenhetstypeKodeIdField;
        
        private int antallRomField;
        
        private bool antallRomFieldSpecified;
        
        private int antallBadField;
        
        private bool antallBadFieldSpecified;
        
        private int antallWCField;
        
        private bool antallWCFieldSpecified;
        
        private double bruksarealField;
        
        private bool bruksarealFieldSpecified;
        
        private KjokkentilgangKodeId kjokkentilgangIdField;
        
        private bool skalUtgaField;
        
        private bool skalUtgaFieldSpecified;
        
        private bool byggSkjermingsverdigField;
        
        private bool byggSkjermingsverdigFieldSpecified;
        
        private UUID uuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ByggId byggId {
            get {
                return this.byggIdField;
            }
            set {
                this.byggIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public EtasjeplanKodeId etasjeplanKodeId {
            get {
                return this.etasjeplanKodeIdField;
            }
            set {
                this.etasjeplanKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int etasjenummer {
            get {
                return this.etasjenummerField;
            }
            set {
                this.etasjenummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool etasjenummerSpecified {
            get {
                return this.etasjenummerFieldSpecified;
            }
            set {
                this.etasjenummerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int lopenummer {
            get {
                return this.lopenummerField;
            }
            set {
                this.lopenummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lopenummerSpecified {
            get {
                return this.lopenummerFieldSpecified;
            }
            set {
                this.lopenummerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public AdresseId adresseId {
            get {
                return this.adresseIdField;
            }
            set {
                this.adresseIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public MatrikkelenhetId matrikkelenhetId {
            get {
                return this.matrikkelenhetIdField;
            }
            set {
                this.matrikkelenhetIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public BruksenhetstypeKodeId bruksenhetstypeKodeId {
            get {
                return this.bruksenhetstypeKodeIdField;
            }
            set {
                this.bruksenhetstypeKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int antallRom {
            get {
                return this.antallRomField;
            }
            set {
                this.antallRomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool antallRomSpecified {
            get {
                return this.antallRomFieldSpecified;
            }
            set {
                this.antallRomFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int antallBad {
            get {
                return this.antallBadField;
            }
            set {
                this.antallBadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool antallBadSpecified {
            get {
                return this.antallBadFieldSpecified;
            }
            set {
                this.antallBadFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int antallWC {
            get {
                return this.antallWCField;
            }
            set {
                this.antallWCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool antallWCSpecified {
            get {
                return this.antallWCFieldSpecified;
            }
            set {
                this.antallWCFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public double bruksareal {
            get {
                return this.bruksarealField;
            }
            set {
                this.bruksarealField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bruksarealSpecified {
            get {
                return this.bruksarealFieldSpecified;
            }
            set {
                this.bruksarealFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public KjokkentilgangKodeId kjokkentilgangId {
            get {
                return this.kjokkentilgangIdField;
            }
            set {
                this.kjokkentilgangIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool skalUtga {
            get {
                return this.skalUtgaField;
            }
            set {
                this.skalUtgaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool skalUtgaSpecified {
            get {
                return this.skalUtgaFieldSpecified;
            }
            set {
                this.skalUtgaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool byggSkjermingsverdig {
            get {
                return this.byggSkjermingsverdigField;
            }
            set {
                this.byggSkjermingsverdigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool byggSkjermingsverdigSpecified {
            get {
                return this.byggSkjermingsverdigFieldSpecified;
            }
            set {
                this.byggSkjermingsverdigFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public UUID uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }
}
