namespace eDocument.Integration.Matrikkel.Services {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak")]
    public partial class MiljoOvervakingRubrikk : SefrakRubrikk {
        
        private Endringsvurdering[] endringsvurderingerField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public Endringsvurdering[] endringsvurderinger {
            get {
                return this.endringsvurderingerField;
            }
            set {
                this.endringsvurderingerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak")]
    public partial class HovedmalRubrikk : SefrakRubrikk {
        
        private int lengdeField;
        
        private bool lengdeFieldSpecified;
        
        private int breddeField;
        
        private bool breddeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int lengde {
            get {
                return this.lengdeField;
            }
            set {
                this.lengdeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lengdeSpecified {
            get {
                return this.lengdeFieldSpecified;
            }
            set {
                this.lengdeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int bredde {
            get {
                return this.breddeField;
            }
            set {
                this.breddeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool breddeSpecified {
            get {
                return this.breddeFieldSpecified;
            }
            set {
                this.breddeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak")]
    public partial class FredningRubrikk : SefrakRubrikk {
        
        private FredningKodeId fredningKodeIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FredningKodeId fredningKodeId {
            get {
                return this.fredningKodeIdField;
            }
            set {
                this.fredningKodeIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak")]
    public partial class FotohenvisningerRubrikk : SefrakRubrikk {
        
        private Fotohenvisning[] fotohenvisningerField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public Fotohenvisning[] fotohenvisninger {
            get {
                return this.fotohenvisningerField;
            }
            set {
                this.fotohenvisningerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak")]
    public partial class EtasjetallRubrikk : SefrakRubrikk {
        
        private EtasjetallKodeId etasjetallKodeIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public EtasjetallKodeId etasjetallKodeId {
            get {
                return this.etasjetallKodeIdField;
            }
            set {
                this.etasjetallKodeIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak")]
    public partial class BygningerRubrikk : SefrakRubrikk {
        
        private ByggId[] bygningerIdsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public ByggId[] bygningerIds {
            get {
                return this.bygningerIdsField;
            }
            set {
                this.bygningerIdsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak")]
    public partial class AntallSkorsteinerRubrikk : SefrakRubrikk {
        
        private int antallSkorsteinerField;
        
        private bool antallSkorsteinerFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int antallSkorsteiner {
            get {
                return this.antallSkorsteinerField;
            }
            set {
                this.antallSkorsteinerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool antallSkorsteinerSpecified {
            get {
                return this.antallSkorsteinerFieldSpecified;
            }
            set {
                this.antallSkorsteinerFieldSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FysiskPerson))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JuridiskPerson))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnnenPerson))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/person")]
    public partial class Person : MatrikkelBubbleObjectWithHistory {
        
        private string nummerField;
        
        private string navnField;
        
        private MottakerAdresse postadresseField;
        
        private UUID uuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string nummer {
            get {
                return this.nummerField;
            }
            set {
                this.nummerField = value;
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
        public MottakerAdresse postadresse {
            get {
                return this.postadresseField;
            }
            set {
                this.postadresseField = value;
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
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Grunnforurensing))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Teiggrensepunkt))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Teiggrense))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Teig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SamlaFastEiendom))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Matrikkelenhet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Seksjon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Jordsameie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Grunneiendom))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Festegrunn))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnnenMatrikkelenhet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Anleggseiendom))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Klage))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JordskifteKrevd))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Grunnerverv))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Anleggsprojeksjonspunkt))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Anleggsprojeksjonsgrense))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Anleggsprojeksjonsflate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Fylke))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Kommune))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Forretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Kurs))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Kommuneliste))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BrukerRettighetListe))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BrukerHistorikkListe))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Bruker))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KonsesjonsforholdUtskrift))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Konsesjonsforhold))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KonsesjonsfrihetFraEgenerklaring))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Konsesjonsvedtak))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Kulturminne))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Bruksenhet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Bygg))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Bygningsendring))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Bygning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Veg))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Kretsflate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Krets))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KretsMedFlereKommuner))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Tettsted))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Postnummeromrade))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KretsMedEnKommune))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Svalbardomrade))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Valgkrets))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KommunalKrets))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Kirkesogn))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Grunnkrets))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Adresse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Vegadresse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Matrikkeladresse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Person))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FysiskPerson))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JuridiskPerson))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnnenPerson))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RettingAvForretningsdataForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReverserOmnummereringForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReseksjoneringGABForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegistrerUregistrertJordsameieForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegistrerAktuellEierForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PlanlagtFradelingForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OmnummereringKommuneendringForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OmnummereringForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OmmatrikuleringKommunesammenslForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OmmatrikuleringKommuneendringForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OmmatrikuleringForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetUtgarForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetGeometriForretning))]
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KartForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GrensejustUmatrGrunnForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GrensegangUArealendringForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EndreMatrikkelenhetstypeForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EndreEgenskapForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DigitaliseringAvKoordinatForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArealmalingForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AktiverUtgattMatrikkelenhetForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SefrakMinne))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain")]
    public abstract partial class MatrikkelBubbleObjectWithHistory : MatrikkelBubbleObject {
        
        private Timestamp oppdateringsdatoField;
        
        private Timestamp sluttdatoField;
        
        private long versjonIdField;
        
        private string oppdatertAvField;
        
        private string avsluttetAvField;
        
        private long versjonField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public Timestamp oppdateringsdato {
            get {
                return this.oppdateringsdatoField;
            }
            set {
                this.oppdateringsdatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Timestamp sluttdato {
            get {
                return this.sluttdatoField;
            }
            set {
                this.sluttdatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long versjonId {
            get {
                return this.versjonIdField;
            }
            set {
                this.versjonIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string oppdatertAv {
            get {
                return this.oppdatertAvField;
            }
            set {
                this.oppdatertAvField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string avsluttetAv {
            get {
                return this.avsluttetAvField;
            }
            set {
                this.avsluttetAvField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public long versjon {
            get {
                return this.versjonField;
            }
            set {
                this.versjonField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bruker")]
    public partial class Kurs : MatrikkelBubbleObjectWithHistory {
        
        private string kursnavnField;
        
        private LocalDate kursdatoField;
        
        private int kursvarighetField;
        
        private bool kursvarighetFieldSpecified;
        
        private string kursstedField;
        
        private BrukerId kursansvarligIdField;
        
        private string kursmerknadField;
        
        private KursForBruker[] kursdeltakereField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string kursnavn {
            get {
                return this.kursnavnField;
            }
            set {
                this.kursnavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public LocalDate kursdato {
            get {
                return this.kursdatoField;
            }
            set {
                this.kursdatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int kursvarighet {
            get {
                return this.kursvarighetField;
            }
            set {
                this.kursvarighetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kursvarighetSpecified {
            get {
                return this.kursvarighetFieldSpecified;
            }
            set {
                this.kursvarighetFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string kurssted {
            get {
                return this.kursstedField;
            }
            set {
                this.kursstedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public BrukerId kursansvarligId {
            get {
                return this.kursansvarligIdField;
            }
            set {
                this.kursansvarligIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string kursmerknad {
            get {
                return this.kursmerknadField;
            }
            set {
                this.kursmerknadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public KursForBruker[] kursdeltakere {
            get {
                return this.kursdeltakereField;
            }
            set {
                this.kursdeltakereField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bruker")]
    public partial class Kommuneliste : MatrikkelBubbleObjectWithHistory {
        
        private KommuneId[] kommuneIdsField;
        
        private string navnField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune", IsNullable=false)]
        public KommuneId[] kommuneIds {
            get {
                return this.kommuneIdsField;
            }
            set {
                this.kommuneIdsField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bruker")]
    public partial class BrukerRettighetListe : MatrikkelBubbleObjectWithHistory {
        
        private BrukerRettighet[] rettigheterField;
        
        private BrukerId brukerIdField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public BrukerRettighet[] rettigheter {
            get {
                return this.rettigheterField;
            }
            set {
                this.rettigheterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public BrukerId brukerId {
            get {
                return this.brukerIdField;
            }
            set {
                this.brukerIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bruker")]
    public partial class BrukerHistorikkListe : MatrikkelBubbleObjectWithHistory {
        
        private BrukerHistorikk[] historikkerField;
        
        private BrukerId brukerIdField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public BrukerHistorikk[] historikker {
            get {
                return this.historikkerField;
            }
            set {
                this.historikkerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public BrukerId brukerId {
            get {
                return this.brukerIdField;
            }
            set {
                this.brukerIdField = value;
            }
        }
    }
}
