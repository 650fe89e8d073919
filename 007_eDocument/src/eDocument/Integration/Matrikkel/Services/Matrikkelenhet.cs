namespace eDocument.Integration.Matrikkel.Services {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public class Teiggrensepunkt : MatrikkelBubbleObjectWithHistory {
        
        private KoordinatsystemKodeId koordinatsystemKodeIdField;
        
        private KoordinatsystemKodeId originalKoordinatsystemKodeIdField;
        
        private Position posisjonField;
        
        private GrensemerkeNedsattIKodeId grensemerkeNedsattIIdField;
        
        private GrensepunkttypeKodeId grensepunkttypeIdField;
        
        private Posisjonskvalitet kvalitetField;
        
        private TeiggrensepunktTillegg kommunalTilleggsdelField;
        
        private LocalDate datafangstdatoField;
        
        private UUID uuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public KoordinatsystemKodeId koordinatsystemKodeId {
            get {
                return this.koordinatsystemKodeIdField;
            }
            set {
                this.koordinatsystemKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public KoordinatsystemKodeId originalKoordinatsystemKodeId {
            get {
                return this.originalKoordinatsystemKodeIdField;
            }
            set {
                this.originalKoordinatsystemKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Position posisjon {
            get {
                return this.posisjonField;
            }
            set {
                this.posisjonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public GrensemerkeNedsattIKodeId grensemerkeNedsattIId {
            get {
                return this.grensemerkeNedsattIIdField;
            }
            set {
                this.grensemerkeNedsattIIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public GrensepunkttypeKodeId grensepunkttypeId {
            get {
                return this.grensepunkttypeIdField;
            }
            set {
                this.grensepunkttypeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public Posisjonskvalitet kvalitet {
            get {
                return this.kvalitetField;
            }
            set {
                this.kvalitetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public TeiggrensepunktTillegg kommunalTilleggsdel {
            get {
                return this.kommunalTilleggsdelField;
            }
            set {
                this.kommunalTilleggsdelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public LocalDate datafangstdato {
            get {
                return this.datafangstdatoField;
            }
            set {
                this.datafangstdatoField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public class Teiggrense : MatrikkelBubbleObjectWithHistory {
        
        private CurveSegment kurveField;
        
        private HjelpelinjetypeKodeId hjelpelinjetypeIdField;
        
        private bool omtvistetField;
        
        private bool omtvistetFieldSpecified;
        
        private TerrengdetaljKodeId folgerTerrengdetaljIdField;
        
        private AdministrativGrenseKodeId administrativGrenseKodeIdField;
        
        private Posisjonskvalitet kvalitetField;
        
        private TeiggrenseTillegg kommunalTilleggsdelField;
        
        private LocalDate datafangstdatoField;
        
        private UUID uuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CurveSegment kurve {
            get {
                return this.kurveField;
            }
            set {
                this.kurveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public HjelpelinjetypeKodeId hjelpelinjetypeId {
            get {
                return this.hjelpelinjetypeIdField;
            }
            set {
                this.hjelpelinjetypeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool omtvistet {
            get {
                return this.omtvistetField;
            }
            set {
                this.omtvistetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool omtvistetSpecified {
            get {
                return this.omtvistetFieldSpecified;
            }
            set {
                this.omtvistetFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public TerrengdetaljKodeId folgerTerrengdetaljId {
            get {
                return this.folgerTerrengdetaljIdField;
            }
            set {
                this.folgerTerrengdetaljIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public AdministrativGrenseKodeId administrativGrenseKodeId {
            get {
                return this.administrativGrenseKodeIdField;
            }
            set {
                this.administrativGrenseKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public Posisjonskvalitet kvalitet {
            get {
                return this.kvalitetField;
            }
            set {
                this.kvalitetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public TeiggrenseTillegg kommunalTilleggsdel {
            get {
                return this.kommunalTilleggsdelField;
            }
            set {
                this.kommunalTilleggsdelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public LocalDate datafangstdato {
            get {
                return this.datafangstdatoField;
            }
            set {
                this.datafangstdatoField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public class Teig : MatrikkelBubbleObjectWithHistory {
        
        private bool uregistrertJordsameieField;
        
        private bool uregistrertJordsameieFieldSpecified;
        
        private bool avklartEiereField;
        
        private bool avklartEiereFieldSpecified;
        
        private bool teigMedFlereMatrikkelenheterField;
        
        private bool teigMedFlereMatrikkelenheterFieldSpecified;
        
        private bool tvistField;
        
        private bool tvistFieldSpecified;
        
        private ArealmerknadKodeId[] teigarealmerknadIdsField;
        
        private double lagretBeregnetArealField;
        
        private bool lagretBeregnetArealFieldSpecified;
        
        private ComplexSurface flateField;
        
        private Representasjonspunkt representasjonspunktField;
        
        private TeigTillegg kommunalTilleggsdelField;
        
        private LocalDate datafangstdatoField;
        
        private UUID uuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool uregistrertJordsameie {
            get {
                return this.uregistrertJordsameieField;
            }
            set {
                this.uregistrertJordsameieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool uregistrertJordsameieSpecified {
            get {
                return this.uregistrertJordsameieFieldSpecified;
            }
            set {
                this.uregistrertJordsameieFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool avklartEiere {
            get {
                return this.avklartEiereField;
            }
            set {
                this.avklartEiereField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool avklartEiereSpecified {
            get {
                return this.avklartEiereFieldSpecified;
            }
            set {
                this.avklartEiereFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool teigMedFlereMatrikkelenheter {
            get {
                return this.teigMedFlereMatrikkelenheterField;
            }
            set {
                this.teigMedFlereMatrikkelenheterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool teigMedFlereMatrikkelenheterSpecified {
            get {
                return this.teigMedFlereMatrikkelenheterFieldSpecified;
            }
            set {
                this.teigMedFlereMatrikkelenheterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool tvist {
            get {
                return this.tvistField;
            }
            set {
                this.tvistField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tvistSpecified {
            get {
                return this.tvistFieldSpecified;
            }
            set {
                this.tvistFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet/ko" +
            "der", IsNullable=false)]
        public ArealmerknadKodeId[] teigarealmerknadIds {
            get {
                return this.teigarealmerknadIdsField;
            }
            set {
                this.teigarealmerknadIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public double lagretBeregnetAreal {
            get {
                return this.lagretBeregnetArealField;
            }
            set {
                this.lagretBeregnetArealField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lagretBeregnetArealSpecified {
            get {
                return this.lagretBeregnetArealFieldSpecified;
            }
            set {
                this.lagretBeregnetArealFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public ComplexSurface flate {
            get {
                return this.flateField;
            }
            set {
                this.flateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public Representasjonspunkt representasjonspunkt {
            get {
                return this.representasjonspunktField;
            }
            set {
                this.representasjonspunktField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public TeigTillegg kommunalTilleggsdel {
            get {
                return this.kommunalTilleggsdelField;
            }
            set {
                this.kommunalTilleggsdelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public LocalDate datafangstdato {
            get {
                return this.datafangstdatoField;
            }
            set {
                this.datafangstdatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public class SamlaFastEiendom : MatrikkelBubbleObjectWithHistory {
        
        private LocalDate samlaFastEiendomFortDatoField;
        
        private string samlaFastEiendomReferanseField;
        
        private MatrenhForSamlaFastEdm[] samlaFastEdmMatrikkelenheterField;
        
        private UUID uuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public LocalDate samlaFastEiendomFortDato {
            get {
                return this.samlaFastEiendomFortDatoField;
            }
            set {
                this.samlaFastEiendomFortDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string samlaFastEiendomReferanse {
            get {
                return this.samlaFastEiendomReferanseField;
            }
            set {
                this.samlaFastEiendomReferanseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public MatrenhForSamlaFastEdm[] samlaFastEdmMatrikkelenheter {
            get {
                return this.samlaFastEdmMatrikkelenheterField;
            }
            set {
                this.samlaFastEdmMatrikkelenheterField = value;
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
}
