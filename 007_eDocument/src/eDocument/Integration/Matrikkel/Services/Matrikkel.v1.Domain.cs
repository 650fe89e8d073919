using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace eDocument.Integration.Matrikkel.Services {
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RolleMatrikkelenhetMelding))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Etasjedata))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Representasjonspunkt))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Posisjonskvalitet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CurveSegment))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Polyline))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Arc))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ComplexSurface))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnleggsprojeksjonsCurveSegment))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnleggsprojeksjonsPolyline))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnleggsprojeksjonsArc))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnleggsprojeksjonsComplexSurface))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MottakerAdresse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Bostedsadresse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Hjemlandsadresse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VegTillegg))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TeigTillegg))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TeiggrenseTillegg))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetTillegg))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KretsTillegg))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TeiggrensepunktTillegg))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BygningTillegg))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnleggsprojeksjonspunktTillegg))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnleggsprojeksjonsgrenseTillegg))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnleggsprojeksjonsflateTillegg))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdresseTillegg))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Position))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Matrikkelnummer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelComponentWithHistory))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KursForBruker))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LagForWMS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DataForWMS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Forvaltningsomrade))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LandForvaltningsomrade))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KommuneForvaltningsomrade))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BrukerRettighet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BrukerHistorikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonMedAndelForKonsesjonsforhold))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetadataFelt))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FredetBygning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Kontaktperson))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JuridiskKontaktperson))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BygningsstatusHistorikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Etasje))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Atkomst))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CurveDirection))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Boundary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnleggsprojeksjonsBoundary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Vedtak))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TeigForMatrikkelenhet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrenhForSamlaFastEdm))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Eierforhold))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TinglystEierforhold))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonTinglystEierforhold))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JuridiskPersonTinglystEierforhold))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetTinglystEierforhold))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Kontaktinstans))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IkkeTinglystEierforhold))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonIkkeTinglystEierforhold))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JuridiskPersonIkkeTinglystEierforhold))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetIkkeTinglystEierforhold))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnleggsprojeksjonsflateForMatrikkelenhet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VegReferanse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Referanse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TeigReferanse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TeiggrenseReferanse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TeiggrensepunktReferanse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetReferanse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnleggsprojeksjonspunktReferanse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnleggsprojeksjonsgrenseReferanse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnleggsprojeksjonsflateReferanse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KretsReferanse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Kommentar))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BygningsReferanse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdresseReferanse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SammenslaReseksjonering))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SammenslaOmmatrikuleringFestegrunn))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KommuneendringOmadressering))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArealIForretning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SefrakReferanse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Fotohenvisning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Endringsvurdering))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Ajourforing))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SefrakRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VernevedtakRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SefrakReferanserRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SefrakKodeRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VerdivurderingRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TidRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ForholdAndreHusRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SefrakKodelisteRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(YtterveggRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnderbygningKonstrRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TiderRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaktekkingRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TakformRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpprinneligSosialtMiljoRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KjellerRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FysiskMiljoRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FunksjonRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FasadeRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegistrertRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjektnummerRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NavnRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MiljoOvervakingRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HovedmalRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FredningRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FotohenvisningerRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EtasjetallRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BygningerRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AntallSkorsteinerRubrikk))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain")]
    public partial class MatrikkelComponent {
        
        private string[] metadataField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public string[] metadata {
            get {
                return this.metadataField;
            }
            set {
                this.metadataField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/aktivitetsliste")]
    public partial class RolleMatrikkelenhetMelding : MatrikkelComponent {
        
        private long idField;
        
        private bool idFieldSpecified;
        
        private MatrikkelenhetId matrikkelenhetIdField;
        
        private RolleIMeldingId rolleIMeldingIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public MatrikkelenhetId matrikkelenhetId {
            get {
                return this.matrikkelenhetIdField;
            }
            set {
                this.matrikkelenhetIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public RolleIMeldingId rolleIMeldingId {
            get {
                return this.rolleIMeldingIdField;
            }
            set {
                this.rolleIMeldingIdField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning")]
    public partial class Etasjedata : MatrikkelComponent {
        
        private int antallBoenheterField;
        
        private bool antallBoenheterFieldSpecified;
        
        private double bruksarealTilBoligField;
        
        private bool bruksarealTilBoligFieldSpecified;
        
        private double bruksarealTilAnnetField;
        
        private bool bruksarealTilAnnetFieldSpecified;
        
        private double bruksarealTotaltField;
        
        private bool bruksarealTotaltFieldSpecified;
        
        private double alternativtArealField;
        
        private bool alternativtArealFieldSpecified;
        
        private double alternativtAreal2Field;
        
        private bool alternativtAreal2FieldSpecified;
        
        private double bruttoarealTilBoligField;
        
        private bool bruttoarealTilBoligFieldSpecified;
        
        private double bruttoarealTilAnnetField;
        
        private bool bruttoarealTilAnnetFieldSpecified;
        
        private double bruttoarealTotaltField;
        
        private bool bruttoarealTotaltFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int antallBoenheter {
            get {
                return this.antallBoenheterField;
            }
            set {
                this.antallBoenheterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool antallBoenheterSpecified {
            get {
                return this.antallBoenheterFieldSpecified;
            }
            set {
                this.antallBoenheterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public double bruksarealTilBolig {
            get {
                return this.bruksarealTilBoligField;
            }
            set {
                this.bruksarealTilBoligField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bruksarealTilBoligSpecified {
            get {
                return this.bruksarealTilBoligFieldSpecified;
            }
            set {
                this.bruksarealTilBoligFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public double bruksarealTilAnnet {
            get {
                return this.bruksarealTilAnnetField;
            }
            set {
                this.bruksarealTilAnnetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bruksarealTilAnnetSpecified {
            get {
                return this.bruksarealTilAnnetFieldSpecified;
            }
            set {
                this.bruksarealTilAnnetFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public double bruksarealTotalt {
            get {
                return this.bruksarealTotaltField;
            }
            set {
                this.bruksarealTotaltField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bruksarealTotaltSpecified {
            get {
                return this.bruksarealTotaltFieldSpecified;
            }
            set {
                this.bruksarealTotaltFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public double alternativtAreal {
            get {
                return this.alternativtArealField;
            }
            set {
                this.alternativtArealField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alternativtArealSpecified {
            get {
                return this.alternativtArealFieldSpecified;
            }
            set {
                this.alternativtArealFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public double alternativtAreal2 {
            get {
                return this.alternativtAreal2Field;
            }
            set {
                this.alternativtAreal2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alternativtAreal2Specified {
            get {
                return this.alternativtAreal2FieldSpecified;
            }
            set {
                this.alternativtAreal2FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public double bruttoarealTilBolig {
            get {
                return this.bruttoarealTilBoligField;
            }
            set {
                this.bruttoarealTilBoligField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bruttoarealTilBoligSpecified {
            get {
                return this.bruttoarealTilBoligFieldSpecified;
            }
            set {
                this.bruttoarealTilBoligFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public double bruttoarealTilAnnet {
            get {
                return this.bruttoarealTilAnnetField;
            }
            set {
                this.bruttoarealTilAnnetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bruttoarealTilAnnetSpecified {
            get {
                return this.bruttoarealTilAnnetFieldSpecified;
            }
            set {
                this.bruttoarealTilAnnetFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public double bruttoarealTotalt {
            get {
                return this.bruttoarealTotaltField;
            }
            set {
                this.bruttoarealTotaltField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bruttoarealTotaltSpecified {
            get {
                return this.bruttoarealTotaltFieldSpecified;
            }
            set {
                this.bruttoarealTotaltFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri")]
    public partial class Representasjonspunkt : MatrikkelComponent {
        
        private KoordinatsystemKodeId koordinatsystemKodeIdField;
        
        private KoordinatsystemKodeId originalKoordinatsystemKodeIdField;
        
        private Position positionField;
        
        private Posisjonskvalitet kvalitetField;
        
        private KoordinatkvalitetKodeId koordinatkvalitetKodeIdField;
        
        private bool stedfestingVerifisertField;
        
        private bool stedfestingVerifisertFieldSpecified;
        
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
        public Position position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public Posisjonskvalitet kvalitet {
            get {
                return this.kvalitetField;
            }
            set {
                this.kvalitetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public KoordinatkvalitetKodeId koordinatkvalitetKodeId {
            get {
                return this.koordinatkvalitetKodeIdField;
            }
            set {
                this.koordinatkvalitetKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool stedfestingVerifisert {
            get {
                return this.stedfestingVerifisertField;
            }
            set {
                this.stedfestingVerifisertField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stedfestingVerifisertSpecified {
            get {
                return this.stedfestingVerifisertFieldSpecified;
            }
            set {
                this.stedfestingVerifisertFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri")]
    public partial class Position : MatrikkelComponent {
        
        private double xField;
        
        private bool xFieldSpecified;
        
        private double yField;
        
        private bool yFieldSpecified;
        
        private double zField;
        
        private bool zFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public double x {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xSpecified {
            get {
                return this.xFieldSpecified;
            }
            set {
                this.xFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public double y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ySpecified {
            get {
                return this.yFieldSpecified;
            }
            set {
                this.yFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public double z {
            get {
                return this.zField;
            }
            set {
                this.zField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool zSpecified {
            get {
                return this.zFieldSpecified;
            }
            set {
                this.zFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri")]
    public partial class Posisjonskvalitet : MatrikkelComponent {
        
        private MalemetodeKodeId malemetodeIdField;
        
        private int noyaktighetField;
        
        private bool noyaktighetFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public MalemetodeKodeId malemetodeId {
            get {
                return this.malemetodeIdField;
            }
            set {
                this.malemetodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int noyaktighet {
            get {
                return this.noyaktighetField;
            }
            set {
                this.noyaktighetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noyaktighetSpecified {
            get {
                return this.noyaktighetFieldSpecified;
            }
            set {
                this.noyaktighetFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Polyline))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Arc))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri")]
    public partial class CurveSegment : MatrikkelComponent {
        
        private TeiggrensepunktId startpunktIdField;
        
        private TeiggrensepunktId endpunktIdField;
        
        private KoordinatsystemKodeId koordinatsystemKodeIdField;
        
        private KoordinatsystemKodeId originalKoordinatsystemKodeIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TeiggrensepunktId startpunktId {
            get {
                return this.startpunktIdField;
            }
            set {
                this.startpunktIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TeiggrensepunktId endpunktId {
            get {
                return this.endpunktIdField;
            }
            set {
                this.endpunktIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public KoordinatsystemKodeId koordinatsystemKodeId {
            get {
                return this.koordinatsystemKodeIdField;
            }
            set {
                this.koordinatsystemKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public KoordinatsystemKodeId originalKoordinatsystemKodeId {
            get {
                return this.originalKoordinatsystemKodeIdField;
            }
            set {
                this.originalKoordinatsystemKodeIdField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class TeiggrensepunktId : MatrikkelBubbleId {
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri")]
    public partial class Polyline : CurveSegment {
        
        private Position[] kurvepunkterField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public Position[] kurvepunkter {
            get {
                return this.kurvepunkterField;
            }
            set {
                this.kurvepunkterField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri")]
    public partial class Arc : CurveSegment {
        
        private Position buepunktField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Position buepunkt {
            get {
                return this.buepunktField;
            }
            set {
                this.buepunktField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri")]
    public partial class ComplexSurface : MatrikkelComponent {
        
        private Boundary exteriorField;
        
        private Boundary[] interiorField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Boundary exterior {
            get {
                return this.exteriorField;
            }
            set {
                this.exteriorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public Boundary[] interior {
            get {
                return this.interiorField;
            }
            set {
                this.interiorField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri")]
    public partial class Boundary : MatrikkelComponentWithHistory {
        
        private long idField;
        
        private bool idFieldSpecified;
        
        private CurveDirection[] curveDirectionsField;
        
        private UUID uuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public CurveDirection[] curveDirections {
            get {
                return this.curveDirectionsField;
            }
            set {
                this.curveDirectionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public UUID uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri")]
    public partial class CurveDirection : MatrikkelComponentWithHistory {
        
        private long idField;
        
        private bool idFieldSpecified;
        
        private bool signedField;
        
        private bool signedFieldSpecified;
        
        private TeiggrenseId grenselinjeIdField;
        
        private UUID uuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool signed {
            get {
                return this.signedField;
            }
            set {
                this.signedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool signedSpecified {
            get {
                return this.signedFieldSpecified;
            }
            set {
                this.signedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TeiggrenseId grenselinjeId {
            get {
                return this.grenselinjeIdField;
            }
            set {
                this.grenselinjeIdField = value;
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class TeiggrenseId : MatrikkelBubbleId {
    }
}
