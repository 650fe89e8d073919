namespace eDocument.Integration.Matrikkel.Services {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning")]
    public partial class Forretning : MatrikkelBubbleObjectWithHistory {
        
        private ForretningstypeKodeId forretningstypeKodeIdField;
        
        private long lopenummerField;
        
        private bool lopenummerFieldSpecified;
        
        private LocalDate forretningsdokumentdatoField;
        
        private LocalDate matrikkelforingsdatoField;
        
        private string kommunalSaksreferanseField;
        
        private string annenReferanseField;
        
        private string signaturField;
        
        private ForretningsklasseKodeId forretningsklasseKodeIdField;
        
        private UUID uuidField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ForretningstypeKodeId forretningstypeKodeId {
            get {
                return this.forretningstypeKodeIdField;
            }
            set {
                this.forretningstypeKodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long lopenummer {
            get {
                return this.lopenummerField;
            }
            set {
                this.lopenummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lopenummerSpecified {
            get {
                return this.lopenummerFieldSpecified;
            }
            set {
                this.lopenummerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public LocalDate forretningsdokumentdato {
            get {
                return this.forretningsdokumentdatoField;
            }
            set {
                this.forretningsdokumentdatoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public LocalDate matrikkelforingsdato {
            get {
                return this.matrikkelforingsdatoField;
            }
            set {
                this.matrikkelforingsdatoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string kommunalSaksreferanse {
            get {
                return this.kommunalSaksreferanseField;
            }
            set {
                this.kommunalSaksreferanseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string annenReferanse {
            get {
                return this.annenReferanseField;
            }
            set {
                this.annenReferanseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string signatur {
            get {
                return this.signaturField;
            }
            set {
                this.signaturField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public ForretningsklasseKodeId forretningsklasseKodeId {
            get {
                return this.forretningsklasseKodeIdField;
            }
            set {
                this.forretningsklasseKodeIdField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning")]
    public partial class MatrikkelenhetForretning : Forretning {
        
        private ArsakTilFeilrettingKodeId arsakTilFeilrettingKodeIdField;
        
        private ArealIForretning[] arealIForretningerField;
        
        private TinglysingsstatusKodeId tinglysingsstatusKodeIdField;
        
        private LocalDate tinglysingsstatusEndretDatoField;
        
        private string meldingTilTinglysingsIdField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ArsakTilFeilrettingKodeId arsakTilFeilrettingKodeId {
            get {
                return this.arsakTilFeilrettingKodeIdField;
            }
            set {
                this.arsakTilFeilrettingKodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public ArealIForretning[] arealIForretninger {
            get {
                return this.arealIForretningerField;
            }
            set {
                this.arealIForretningerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TinglysingsstatusKodeId tinglysingsstatusKodeId {
            get {
                return this.tinglysingsstatusKodeIdField;
            }
            set {
                this.tinglysingsstatusKodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public LocalDate tinglysingsstatusEndretDato {
            get {
                return this.tinglysingsstatusEndretDatoField;
            }
            set {
                this.tinglysingsstatusEndretDatoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string meldingTilTinglysingsId {
            get {
                return this.meldingTilTinglysingsIdField;
            }
            set {
                this.meldingTilTinglysingsIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning")]
    public partial class RettingAvForretningsdataForretning : MatrikkelenhetForretning {
        
        private ForretningId[] forretningerIForretningField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public ForretningId[] forretningerIForretning {
            get {
                return this.forretningerIForretningField;
            }
            set {
                this.forretningerIForretningField = value;
            }
        }
    }
}
