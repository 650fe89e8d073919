namespace eDocument.Integration.Matrikkel.Services {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class Anleggsprojeksjonsgrense : MatrikkelBubbleObjectWithHistory {
        
        private Posisjonskvalitet kvalitetField;
        
        private LocalDate datafangstdatoField;
        
        private AnleggsprojeksjonsgrenseTillegg kommunalTilleggsdelField;
        
        private bool signedField;
        
        private bool signedFieldSpecified;
        
        private AnleggsprojeksjonsCurveSegment kurveField;
        
        private UUID uuidField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Posisjonskvalitet kvalitet {
            get {
                return this.kvalitetField;
            }
            set {
                this.kvalitetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public LocalDate datafangstdato {
            get {
                return this.datafangstdatoField;
            }
            set {
                this.datafangstdatoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public AnleggsprojeksjonsgrenseTillegg kommunalTilleggsdel {
            get {
                return this.kommunalTilleggsdelField;
            }
            set {
                this.kommunalTilleggsdelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool signed {
            get {
                return this.signedField;
            }
            set {
                this.signedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool signedSpecified {
            get {
                return this.signedFieldSpecified;
            }
            set {
                this.signedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public AnleggsprojeksjonsCurveSegment kurve {
            get {
                return this.kurveField;
            }
            set {
                this.kurveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class Anleggsprojeksjonsflate : MatrikkelBubbleObjectWithHistory {
        
        private double lagretBeregnetArealField;
        
        private bool lagretBeregnetArealFieldSpecified;
        
        private LocalDate datafangstdatoField;
        
        private string kommentarField;
        
        private MediumId mediumIdField;
        
        private AnleggsprojeksjonsComplexSurface flateField;
        
        private AnleggsprojeksjonsflateTillegg kommunalTilleggsdelField;
        
        private Representasjonspunkt representasjonspunktField;
        
        private double oppgittVolumField;
        
        private bool oppgittVolumFieldSpecified;
        
        private UUID uuidField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public double lagretBeregnetAreal {
            get {
                return this.lagretBeregnetArealField;
            }
            set {
                this.lagretBeregnetArealField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lagretBeregnetArealSpecified {
            get {
                return this.lagretBeregnetArealFieldSpecified;
            }
            set {
                this.lagretBeregnetArealFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public LocalDate datafangstdato {
            get {
                return this.datafangstdatoField;
            }
            set {
                this.datafangstdatoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string kommentar {
            get {
                return this.kommentarField;
            }
            set {
                this.kommentarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public MediumId mediumId {
            get {
                return this.mediumIdField;
            }
            set {
                this.mediumIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public AnleggsprojeksjonsComplexSurface flate {
            get {
                return this.flateField;
            }
            set {
                this.flateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public AnleggsprojeksjonsflateTillegg kommunalTilleggsdel {
            get {
                return this.kommunalTilleggsdelField;
            }
            set {
                this.kommunalTilleggsdelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public Representasjonspunkt representasjonspunkt {
            get {
                return this.representasjonspunktField;
            }
            set {
                this.representasjonspunktField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public double oppgittVolum {
            get {
                return this.oppgittVolumField;
            }
            set {
                this.oppgittVolumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool oppgittVolumSpecified {
            get {
                return this.oppgittVolumFieldSpecified;
            }
            set {
                this.oppgittVolumFieldSpecified = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune")]
    public partial class Fylke : MatrikkelBubbleObjectWithHistory {
        
        private string fylkesnummerField;
        
        private string fylkesnavnField;
        
        private LocalDate gyldigTilDatoField;
        
        private FylkeId nyFylkeIdField;
        
        private KommuneId[] kommuneIdsField;
        
        private UUID uuidField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string fylkesnummer {
            get {
                return this.fylkesnummerField;
            }
            set {
                this.fylkesnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string fylkesnavn {
            get {
                return this.fylkesnavnField;
            }
            set {
                this.fylkesnavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public LocalDate gyldigTilDato {
            get {
                return this.gyldigTilDatoField;
            }
            set {
                this.gyldigTilDatoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public FylkeId nyFylkeId {
            get {
                return this.nyFylkeIdField;
            }
            set {
                this.nyFylkeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public KommuneId[] kommuneIds {
            get {
                return this.kommuneIdsField;
            }
            set {
                this.kommuneIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune")]
    public partial class FylkeId : MatrikkelBubbleId {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune")]
    public partial class Kommune : MatrikkelBubbleObjectWithHistory {
        
        private string kommunenummerField;
        
        private string kommunenavnField;
        
        private FylkeId fylkeIdField;
        
        private LocalDate gyldigTilDatoField;
        
        private KommuneId nyKommuneIdField;
        
        private KoordinatsystemKodeId koordinatsystemKodeIdField;
        
        private string konverteringStatusField;
        
        private bool lastField;

        private bool lastFieldSpecified;
        
        private Position senterpunktField;
        
        private Representasjonspunkt representasjonspunktField;
        
        private MottakerAdresse postadresseField;
        
        private JuridiskPersonId standardRekvirentTinglysingIdField;
        
        private SprakformId sprakformIdField;
        
        private KommuneId[] naboKommuneIdsField;
        
        private string eksklusivBrukerField;
        
        private bool nedsattKonsesjonsgrenseField;
        
        private bool nedsattKonsesjonsgrenseFieldSpecified;
        
        private string brukteGardsnummerField;
        
        private UUID uuidField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string kommunenummer {
            get {
                return this.kommunenummerField;
            }
            set {
                this.kommunenummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string kommunenavn {
            get {
                return this.kommunenavnField;
            }
            set {
                this.kommunenavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public FylkeId fylkeId {
            get {
                return this.fylkeIdField;
            }
            set {
                this.fylkeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public LocalDate gyldigTilDato {
            get {
                return this.gyldigTilDatoField;
            }
            set {
                this.gyldigTilDatoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public KommuneId nyKommuneId {
            get {
                return this.nyKommuneIdField;
            }
            set {
                this.nyKommuneIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public KoordinatsystemKodeId koordinatsystemKodeId {
            get {
                return this.koordinatsystemKodeIdField;
            }
            set {
                this.koordinatsystemKodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string konverteringStatus {
            get {
                return this.konverteringStatusField;
            }
            set {
                this.konverteringStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool last {
            get {
                return this.lastField;
            }
            set {
                this.lastField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastSpecified {
            get {
                return this.lastFieldSpecified;
            }
            set {
                this.lastFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public Position senterpunkt {
            get {
                return this.senterpunktField;
            }
            set {
                this.senterpunktField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public Representasjonspunkt representasjonspunkt {
            get {
                return this.representasjonspunktField;
            }
            set {
                this.representasjonspunktField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public MottakerAdresse postadresse {
            get {
                return this.postadresseField;
            }
            set {
                this.postadresseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public JuridiskPersonId standardRekvirentTinglysingId {
            get {
                return this.standardRekvirentTinglysingIdField;
            }
            set {
                this.standardRekvirentTinglysingIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public SprakformId sprakformId {
            get {
                return this.sprakformIdField;
            }
            set {
                this.sprakformIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=13)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public KommuneId[] naboKommuneIds {
            get {
                return this.naboKommuneIdsField;
            }
            set {
                this.naboKommuneIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string eksklusivBruker {
            get {
                return this.eksklusivBrukerField;
            }
            set {
                this.eksklusivBrukerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool nedsattKonsesjonsgrense {
            get {
                return this.nedsattKonsesjonsgrenseField;
            }
            set {
                this.nedsattKonsesjonsgrenseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nedsattKonsesjonsgrenseSpecified {
            get {
                return this.nedsattKonsesjonsgrenseFieldSpecified;
            }
            set {
                this.nedsattKonsesjonsgrenseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string brukteGardsnummer {
            get {
                return this.brukteGardsnummerField;
            }
            set {
                this.brukteGardsnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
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
