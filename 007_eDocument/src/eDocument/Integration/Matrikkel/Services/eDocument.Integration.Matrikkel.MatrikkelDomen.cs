namespace eDocument.Integration.Matrikkel.Services {
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public class AnleggsprojeksjonsflateInfoTransfer {
        
        private AnleggsprojeksjonsflateId flateIdField;
        
        private MatrikkelenhetId[] matrikkelenhetIdsField;
        
        private MatrikkelenhetForretningId[] forretningIdsField;
        
        private GrunnervervId[] grunnervervIdsField;
        
        private JordskifteKrevdId[] jordskifteKrevdIdsField;
        
        private KlageId[] klageIdsField;
        
        private SamlaFastEiendomId[] samlaFastEiendomIdsField;
        
        private MatrikkelenhetIdTilAdresseIdsMapEntry[] adresserField;

        private MatrikkelenhetIdTilByggIdsMapEntry[] bygningerField;

        private MatrikkelenhetIdTilForretningIdsMapEntry[] forretningerField;

        private MatrikkelenhetIdTilGrunnervervIdsMapEntry[] grunnervervField;

        private MatrikkelenhetIdTilJordskifteKrevdIdsMapEntry[] jordskifteKrevdField;

        private MatrikkelenhetIdTilKlageIdsMapEntry[] klagerField;

        private MatrikkelenhetIdTilSamlaFastEiendomIdsMapEntry[] samlaFastEiendommerField;
        
        private MatrikkelBubbleObject[] bubbleObjectsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AnleggsprojeksjonsflateId flateId {
            get {
                return this.flateIdField;
            }
            set {
                this.flateIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public MatrikkelenhetId[] matrikkelenhetIds {
            get {
                return this.matrikkelenhetIdsField;
            }
            set {
                this.matrikkelenhetIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning", IsNullable=false)]
        public MatrikkelenhetForretningId[] forretningIds {
            get {
                return this.forretningIdsField;
            }
            set {
                this.forretningIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public GrunnervervId[] grunnervervIds {
            get {
                return this.grunnervervIdsField;
            }
            set {
                this.grunnervervIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public JordskifteKrevdId[] jordskifteKrevdIds {
            get {
                return this.jordskifteKrevdIdsField;
            }
            set {
                this.jordskifteKrevdIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public KlageId[] klageIds {
            get {
                return this.klageIdsField;
            }
            set {
                this.klageIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public SamlaFastEiendomId[] samlaFastEiendomIds {
            get {
                return this.samlaFastEiendomIdsField;
            }
            set {
                this.samlaFastEiendomIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable=false)]
        public MatrikkelenhetIdTilAdresseIdsMapEntry[] adresser {
            get {
                return this.adresserField;
            }
            set {
                this.adresserField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public MatrikkelenhetIdTilByggIdsMapEntry[] bygninger {
            get {
                return this.bygningerField;
            }
            set {
                this.bygningerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=9)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning", IsNullable=false)]
        public MatrikkelenhetIdTilForretningIdsMapEntry[] forretninger {
            get {
                return this.forretningerField;
            }
            set {
                this.forretningerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=10)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", IsNullable=false)]
        public MatrikkelenhetIdTilGrunnervervIdsMapEntry[] grunnerverv {
            get {
                return this.grunnervervField;
            }
            set {
                this.grunnervervField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", IsNullable=false)]
        public MatrikkelenhetIdTilJordskifteKrevdIdsMapEntry[] jordskifteKrevd {
            get {
                return this.jordskifteKrevdField;
            }
            set {
                this.jordskifteKrevdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=12)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", IsNullable=false)]
        public MatrikkelenhetIdTilKlageIdsMapEntry[] klager {
            get {
                return this.klagerField;
            }
            set {
                this.klagerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=13)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", IsNullable=false)]
        public MatrikkelenhetIdTilSamlaFastEiendomIdsMapEntry[] samlaFastEiendommer {
            get {
                return this.samlaFastEiendommerField;
            }
            set {
                this.samlaFastEiendommerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=14)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain", IsNullable=false)]
        public MatrikkelBubbleObject[] bubbleObjects {
            get {
                return this.bubbleObjectsField;
            }
            set {
                this.bubbleObjectsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SeksjonId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JordsameieId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GrunneiendomId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FestegrunnId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnnenMatrikkelenhetId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnleggseiendomId))]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public class MatrikkelenhetId : MatrikkelBubbleId {
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RettingAvForretningsdataForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReverserOmnummereringForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReseksjoneringGABForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegistrerUregistrertJordsameieForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegistrerAktuellEierForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PlanlagtFradelingForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OmnummereringKommuneendringForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OmnummereringForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OmmatrikuleringKommunesammenslForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OmmatrikuleringKommuneendringForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OmmatrikuleringForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetUtgarForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetGeometriForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JordskifteForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SkylddelingForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SeksjoneringAvGrunnForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SlettSeksjoneringForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SeksjoneringForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReseksjoneringForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FeilrettingAvSeksjonerForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpphevSlettetSeksjoneringForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SammenslaingForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpprettNyttJordsameieForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpplosRegistrertJordsameieForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OmregistrerGrunneiendomTilAnleggseiendomForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NymatrikuleringForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NymatrikulerAnleggseiendomForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KonvJordskifteForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GrunneiendomFraFesteForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GrensejusteringForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FradelingForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NymatrikulerFraMatrikulertGrunnForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FradelAnleggseiendomForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EtablereFesteForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SplittingAvFesteForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikulerEksisterendeFesteForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EksisterendeMatrikkelenhetForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VedlikeholdGrenseISjoForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RettingAvForretningForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KvalitetshevingForEksisterendeMatrikkelenhetForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FullforingAvMidlertidigForretningDLForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrinnIFullforingAvOppmalingsforretningForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FullforingAvIkkeFullfortOppmalingsForretningMLForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArealoverforingForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EndreFestegrunnForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OmgjoringAvPunktfesteTilArealfesteForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArealoverforingMellomFestegrunnerForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArealoverforingMellomFestegrunnOgFestetPaForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KartForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GrensejustUmatrGrunnForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GrensegangUArealendringForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EndreMatrikkelenhetstypeForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EndreEgenskapForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DigitaliseringAvKoordinatForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArealmalingForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AktiverUtgattMatrikkelenhetForretningId))]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning")]
    public class MatrikkelenhetForretningId : ForretningId {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RettingAvForretningsdataForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReverserOmnummereringForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReseksjoneringGABForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegistrerUregistrertJordsameieForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegistrerAktuellEierForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PlanlagtFradelingForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OmnummereringKommuneendringForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OmnummereringForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OmmatrikuleringKommunesammenslForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OmmatrikuleringKommuneendringForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OmmatrikuleringForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetUtgarForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetGeometriForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JordskifteForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SkylddelingForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SeksjoneringAvGrunnForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SlettSeksjoneringForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SeksjoneringForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReseksjoneringForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FeilrettingAvSeksjonerForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpphevSlettetSeksjoneringForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SammenslaingForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpprettNyttJordsameieForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpplosRegistrertJordsameieForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OmregistrerGrunneiendomTilAnleggseiendomForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NymatrikuleringForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NymatrikulerAnleggseiendomForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KonvJordskifteForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GrunneiendomFraFesteForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GrensejusteringForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FradelingForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NymatrikulerFraMatrikulertGrunnForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FradelAnleggseiendomForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EtablereFesteForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SplittingAvFesteForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikulerEksisterendeFesteForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EksisterendeMatrikkelenhetForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VedlikeholdGrenseISjoForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RettingAvForretningForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KvalitetshevingForEksisterendeMatrikkelenhetForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FullforingAvMidlertidigForretningDLForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrinnIFullforingAvOppmalingsforretningForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FullforingAvIkkeFullfortOppmalingsForretningMLForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArealoverforingForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EndreFestegrunnForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OmgjoringAvPunktfesteTilArealfesteForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArealoverforingMellomFestegrunnerForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArealoverforingMellomFestegrunnOgFestetPaForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KartForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GrensejustUmatrGrunnForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GrensegangUArealendringForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EndreMatrikkelenhetstypeForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EndreEgenskapForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DigitaliseringAvKoordinatForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArealmalingForretningId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AktiverUtgattMatrikkelenhetForretningId))]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/forretning")]
    public class ForretningId : MatrikkelBubbleId {
    }
}
