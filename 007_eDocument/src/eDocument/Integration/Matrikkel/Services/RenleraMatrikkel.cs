namespace eDocument.Integration.Matrikkel.Services
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ForretningMelding))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetMelding))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TinglysingMelding))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/aktivitetsliste")]
    public partial class Melding : MatrikkelBubbleObject
    {
        
        private string navnField;
        
        private MeldingstypeId meldingstypeIdField;

        private LocalDate datoField;

        private string reservertAvField;
        
        private MeldingStatusId meldingStatusIdField;

        private string meldingsDetaljField;

        private string feilField;
        
        private KommuneId[] kommuneIdsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string navn {
            get {
                return this.navnField;
            }
            set {
                this.navnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public MeldingstypeId meldingstypeId {
            get {
                return this.meldingstypeIdField;
            }
            set {
                this.meldingstypeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public LocalDate dato {
            get {
                return this.datoField;
            }
            set {
                this.datoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string reservertAv {
            get {
                return this.reservertAvField;
            }
            set {
                this.reservertAvField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public MeldingStatusId meldingStatusId {
            get {
                return this.meldingStatusIdField;
            }
            set {
                this.meldingStatusIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string meldingsDetalj {
            get {
                return this.meldingsDetaljField;
            }
            set {
                this.meldingsDetaljField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string feil {
            get {
                return this.feilField;
            }
            set {
                this.feilField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune", IsNullable=false)]
        public KommuneId[] kommuneIds {
            get {
                return this.kommuneIdsField;
            }
            set {
                this.kommuneIdsField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain")]
    public partial class LocalDate
    {
        private System.DateTime dateField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="date",Order=0)]
        public System.DateTime date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/aktivitetsliste")]
    public partial class ForretningMelding : Melding
    {
        
        private string tinglysningsInnsendingIdField;
        
        private string tinglysningsUtfallField;
        
        private string referanseElektroniskTinglysingField;
        
        private MatrikkelenhetForretningId matrikkelenhetForretningIdField;
        
        private TinglysingsUtfallBegrunnelse[] tinglysingsUtfallBegrunnelserField;
        
        private TinglysingsstatusKodeId tinglysingsstatusKodeIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string tinglysningsInnsendingId {
            get {
                return this.tinglysningsInnsendingIdField;
            }
            set {
                this.tinglysningsInnsendingIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string tinglysningsUtfall {
            get {
                return this.tinglysningsUtfallField;
            }
            set {
                this.tinglysningsUtfallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string referanseElektroniskTinglysing {
            get {
                return this.referanseElektroniskTinglysingField;
            }
            set {
                this.referanseElektroniskTinglysingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public MatrikkelenhetForretningId matrikkelenhetForretningId {
            get {
                return this.matrikkelenhetForretningIdField;
            }
            set {
                this.matrikkelenhetForretningIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public TinglysingsUtfallBegrunnelse[] tinglysingsUtfallBegrunnelser {
            get {
                return this.tinglysingsUtfallBegrunnelserField;
            }
            set {
                this.tinglysingsUtfallBegrunnelserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public TinglysingsstatusKodeId tinglysingsstatusKodeId {
            get {
                return this.tinglysingsstatusKodeIdField;
            }
            set {
                this.tinglysingsstatusKodeIdField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/aktivitetsliste")]
    public partial class TinglysingsUtfallBegrunnelse : IkkeElektroniskTinglysningGrunn
    {
        private long idField;
        
        private bool idFieldSpecified;
        
        private string kontrollkodeField;
        
        private string kontrollnavnField;
        
        private string kontrollutfallField;
        
        private string begrunnelsekodeField;
        
        private string begrunnelsetekstField;

        private string begrunnelseelementnavnField;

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
        public string kontrollkode {
            get {
                return this.kontrollkodeField;
            }
            set {
                this.kontrollkodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string kontrollnavn {
            get {
                return this.kontrollnavnField;
            }
            set {
                this.kontrollnavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string kontrollutfall {
            get {
                return this.kontrollutfallField;
            }
            set {
                this.kontrollutfallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string begrunnelsekode {
            get {
                return this.begrunnelsekodeField;
            }
            set {
                this.begrunnelsekodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string begrunnelsetekst {
            get {
                return this.begrunnelsetekstField;
            }
            set {
                this.begrunnelsetekstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string begrunnelseelementnavn {
            get {
                return this.begrunnelseelementnavnField;
            }
            set {
                this.begrunnelseelementnavnField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TinglysingsUtfallBegrunnelse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AbstractIkkeElektroniskTinglysningGrunn))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TimeoutMotGrunnboken))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FestegrunnEndretGnrEllerBnr))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AvgiverSeksjonert))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HarUnderliggendeFester))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlleredeSendt))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UgyldigTinglysingsstatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenheterPaUliktNiva))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FestegrunnSomErSeksjonert))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvolverteSomErSeksjonert))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IkkeLikeAndeler))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IkkeIdentiskeEierforhold))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvolvertIkkeTinglyst))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UkjentGrunn))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HjemmelshavereInneholderAnnenPerson))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RekvirenterInneholderAnnenPerson))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RekvirentDod))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RekvirentUlikHjemmelshaver))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FestetPaFlereMatrikkelenheter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetIkkeTillatt))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetIkkeTillattTeig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ForretningstypeKanIkkeTinglyses))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MeldingHarVedlegg))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FeilAntallInvolverte))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/elektronisktinglysing")]
    public abstract partial class IkkeElektroniskTinglysningGrunn
    {
        private string localizedMessageField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string localizedMessage {
            get {
                return this.localizedMessageField;
            }
            set {
                this.localizedMessageField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TimeoutMotGrunnboken))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FestegrunnEndretGnrEllerBnr))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AvgiverSeksjonert))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HarUnderliggendeFester))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlleredeSendt))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UgyldigTinglysingsstatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenheterPaUliktNiva))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FestegrunnSomErSeksjonert))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvolverteSomErSeksjonert))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IkkeLikeAndeler))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IkkeIdentiskeEierforhold))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvolvertIkkeTinglyst))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UkjentGrunn))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HjemmelshavereInneholderAnnenPerson))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RekvirenterInneholderAnnenPerson))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RekvirentDod))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RekvirentUlikHjemmelshaver))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FestetPaFlereMatrikkelenheter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetIkkeTillatt))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetIkkeTillattTeig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ForretningstypeKanIkkeTinglyses))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MeldingHarVedlegg))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FeilAntallInvolverte))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/elektronisktinglysing")]
    public partial class AbstractIkkeElektroniskTinglysningGrunn : IkkeElektroniskTinglysningGrunn
    {
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/elektronisktinglysing")]
    public partial class TimeoutMotGrunnboken : AbstractIkkeElektroniskTinglysningGrunn
    {
        
        private bool valideringField;
        
        private bool valideringFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool validering {
            get {
                return this.valideringField;
            }
            set {
                this.valideringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valideringSpecified {
            get {
                return this.valideringFieldSpecified;
            }
            set {
                this.valideringFieldSpecified = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/elektronisktinglysing")]
    public partial class AlleredeSendt : AbstractIkkeElektroniskTinglysningGrunn
    {
        
        private string meldingTilTinglysingsIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string meldingTilTinglysingsId {
            get {
                return this.meldingTilTinglysingsIdField;
            }
            set {
                this.meldingTilTinglysingsIdField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/elektronisktinglysing")]
    public partial class UgyldigTinglysingsstatus : AbstractIkkeElektroniskTinglysningGrunn
    {
        
        private string tinglysingsStatusField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string tinglysingsStatus {
            get {
                return this.tinglysingsStatusField;
            }
            set {
                this.tinglysingsStatusField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/elektronisktinglysing")]
    public partial class RekvirentDod : AbstractIkkeElektroniskTinglysningGrunn
    {
        
        private FysiskPerson[] rekvirenterField;
        
        [System.Xml.Serialization.XmlElementAttribute("rekvirenter", Order=0)]
        public FysiskPerson[] rekvirenter {
            get {
                return this.rekvirenterField;
            }
            set {
                this.rekvirenterField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/person")]
    public partial class FysiskPerson : Person
    {
        
        private string etternavnField;
        
        private string fornavnField;
        
        private SpesifisertRegTypeKodeId spesifisertRegTypeKodeIdField;
        
        private Bostedsadresse bostedsadresseField;
        
        private PersonStatusKodeId personStatusKodeIdField;
        
        private Hjemlandsadresse hjemlandsadresseField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string etternavn {
            get {
                return this.etternavnField;
            }
            set {
                this.etternavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string fornavn {
            get {
                return this.fornavnField;
            }
            set {
                this.fornavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SpesifisertRegTypeKodeId spesifisertRegTypeKodeId {
            get {
                return this.spesifisertRegTypeKodeIdField;
            }
            set {
                this.spesifisertRegTypeKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public Bostedsadresse bostedsadresse {
            get {
                return this.bostedsadresseField;
            }
            set {
                this.bostedsadresseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public PersonStatusKodeId personStatusKodeId {
            get {
                return this.personStatusKodeIdField;
            }
            set {
                this.personStatusKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public Hjemlandsadresse hjemlandsadresse {
            get {
                return this.hjemlandsadresseField;
            }
            set {
                this.hjemlandsadresseField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/person")]
    public partial class Bostedsadresse : MatrikkelComponent
    {
        
        private string kommunenummerField;
        
        private long adressekodeField;
        
        private bool adressekodeFieldSpecified;
        
        private int husnummerField;
        
        private bool husnummerFieldSpecified;
        
        private string husbokstavField;
        
        private long gardsnummerField;
        
        private bool gardsnummerFieldSpecified;
        
        private long bruksnummerField;
        
        private bool bruksnummerFieldSpecified;
        
        private long festenummerField;
        
        private bool festenummerFieldSpecified;
        
        private int undernummerField;
        
        private bool undernummerFieldSpecified;
        
        private string bruksenhetsnummerField;
        
        private string postnummerField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string kommunenummer {
            get {
                return this.kommunenummerField;
            }
            set {
                this.kommunenummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long adressekode {
            get {
                return this.adressekodeField;
            }
            set {
                this.adressekodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adressekodeSpecified {
            get {
                return this.adressekodeFieldSpecified;
            }
            set {
                this.adressekodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int husnummer {
            get {
                return this.husnummerField;
            }
            set {
                this.husnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool husnummerSpecified {
            get {
                return this.husnummerFieldSpecified;
            }
            set {
                this.husnummerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string husbokstav {
            get {
                return this.husbokstavField;
            }
            set {
                this.husbokstavField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long gardsnummer {
            get {
                return this.gardsnummerField;
            }
            set {
                this.gardsnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool gardsnummerSpecified {
            get {
                return this.gardsnummerFieldSpecified;
            }
            set {
                this.gardsnummerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public long bruksnummer {
            get {
                return this.bruksnummerField;
            }
            set {
                this.bruksnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bruksnummerSpecified {
            get {
                return this.bruksnummerFieldSpecified;
            }
            set {
                this.bruksnummerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public long festenummer {
            get {
                return this.festenummerField;
            }
            set {
                this.festenummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool festenummerSpecified {
            get {
                return this.festenummerFieldSpecified;
            }
            set {
                this.festenummerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int undernummer {
            get {
                return this.undernummerField;
            }
            set {
                this.undernummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool undernummerSpecified {
            get {
                return this.undernummerFieldSpecified;
            }
            set {
                this.undernummerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string bruksenhetsnummer {
            get {
                return this.bruksenhetsnummerField;
            }
            set {
                this.bruksenhetsnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string postnummer {
            get {
                return this.postnummerField;
            }
            set {
                this.postnummerField = value;
            }
        }
    }
}
