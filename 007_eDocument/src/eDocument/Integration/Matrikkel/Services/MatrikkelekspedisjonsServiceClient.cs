namespace eDocument.Integration.Matrikkel.Services {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/elektronisktinglysing")]
    public partial class MeldingHarVedlegg : AbstractIkkeElektroniskTinglysningGrunn {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/elektronisktinglysing")]
    public partial class FeilAntallInvolverte : AbstractIkkeElektroniskTinglysningGrunn {
        
        private string rolleField;
        
        private int forventetAntallField;
        
        private bool forventetAntallFieldSpecified;
        
        private int faktiskAntallField;
        
        private bool faktiskAntallFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string rolle {
            get {
                return this.rolleField;
            }
            set {
                this.rolleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int forventetAntall {
            get {
                return this.forventetAntallField;
            }
            set {
                this.forventetAntallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forventetAntallSpecified {
            get {
                return this.forventetAntallFieldSpecified;
            }
            set {
                this.forventetAntallFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int faktiskAntall {
            get {
                return this.faktiskAntallField;
            }
            set {
                this.faktiskAntallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool faktiskAntallSpecified {
            get {
                return this.faktiskAntallFieldSpecified;
            }
            set {
                this.faktiskAntallFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/aktivitetsliste")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TinglysingMelding))]
    public partial class MatrikkelenhetMelding : Melding {
        
        private RolleMatrikkelenhetMelding[] rolleMatrikkelenhetMeldingerField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public RolleMatrikkelenhetMelding[] rolleMatrikkelenhetMeldinger {
            get {
                return this.rolleMatrikkelenhetMeldingerField;
            }
            set {
                this.rolleMatrikkelenhetMeldingerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/aktivitetsliste")]
    public partial class TinglysingMelding : MatrikkelenhetMelding {
        
        private LocalDate dokumentDatoField;
        
        private TinglystDokumentIdent tinglystDokumentIdentField;
        
        private string[] merknaderField;
        
        private bool ufullstendigMeldingField;
        
        private bool ufullstendigMeldingFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public LocalDate dokumentDato {
            get {
                return this.dokumentDatoField;
            }
            set {
                this.dokumentDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TinglystDokumentIdent tinglystDokumentIdent {
            get {
                return this.tinglystDokumentIdentField;
            }
            set {
                this.tinglystDokumentIdentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain", IsNullable=false)]
        public string[] merknader {
            get {
                return this.merknaderField;
            }
            set {
                this.merknaderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool ufullstendigMelding {
            get {
                return this.ufullstendigMeldingField;
            }
            set {
                this.ufullstendigMeldingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ufullstendigMeldingSpecified {
            get {
                return this.ufullstendigMeldingFieldSpecified;
            }
            set {
                this.ufullstendigMeldingFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/jobb")]
    public partial class JobbOppgave : MatrikkelBubbleObject {
        
        private string oppgaveField;
        
        private string resultatField;
        
        private string exceptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string oppgave {
            get {
                return this.oppgaveField;
            }
            set {
                this.oppgaveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string resultat {
            get {
                return this.resultatField;
            }
            set {
                this.resultatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string exception {
            get {
                return this.exceptionField;
            }
            set {
                this.exceptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/jobb")]
    public partial class Jobb : MatrikkelBubbleObject {
        
        private BrukerId brukerIdField;
        
        private JobbtypeKodeId typeIdField;
        
        private string konavnField;
        
        private string beskrivelseField;
        
        private string utvalgField;
        
        private Timestamp opprettetField;
        
        private JobbStatusKodeId statusIdField;
        
        private string feilmeldingField;
        
        private Timestamp sistEndretField;
        
        private string prosessnavnField;
        
        private string servernavnField;
        
        private JobbOppgaveId oppgaveIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BrukerId brukerId {
            get {
                return this.brukerIdField;
            }
            set {
                this.brukerIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public JobbtypeKodeId typeId {
            get {
                return this.typeIdField;
            }
            set {
                this.typeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string konavn {
            get {
                return this.konavnField;
            }
            set {
                this.konavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string beskrivelse {
            get {
                return this.beskrivelseField;
            }
            set {
                this.beskrivelseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string utvalg {
            get {
                return this.utvalgField;
            }
            set {
                this.utvalgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public Timestamp opprettet {
            get {
                return this.opprettetField;
            }
            set {
                this.opprettetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public JobbStatusKodeId statusId {
            get {
                return this.statusIdField;
            }
            set {
                this.statusIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string feilmelding {
            get {
                return this.feilmeldingField;
            }
            set {
                this.feilmeldingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public Timestamp sistEndret {
            get {
                return this.sistEndretField;
            }
            set {
                this.sistEndretField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string prosessnavn {
            get {
                return this.prosessnavnField;
            }
            set {
                this.prosessnavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string servernavn {
            get {
                return this.servernavnField;
            }
            set {
                this.servernavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public JobbOppgaveId oppgaveId {
            get {
                return this.oppgaveIdField;
            }
            set {
                this.oppgaveIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/jobb")]
    public partial class JobbOppgaveId : MatrikkelBubbleId {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/endringslogg")]
    public partial class MatrikkelEndring : MatrikkelBubbleObject {
        
        private Endringstype endringstypeField;
        
        private bool endringstypeFieldSpecified;
        
        private MatrikkelBubbleId endretBubbleIdField;
        
        private Timestamp endringstidspunktField;
        
        private EndringsKildeKodeId endringskildeIdField;
        
        private KommuneId[] kommuneIdsForEndringField;
        
        private KommuneId[] utgattForKommunerIdsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Endringstype endringstype {
            get {
                return this.endringstypeField;
            }
            set {
                this.endringstypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endringstypeSpecified {
            get {
                return this.endringstypeFieldSpecified;
            }
            set {
                this.endringstypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public MatrikkelBubbleId endretBubbleId {
            get {
                return this.endretBubbleIdField;
            }
            set {
                this.endretBubbleIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Timestamp endringstidspunkt {
            get {
                return this.endringstidspunktField;
            }
            set {
                this.endringstidspunktField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public EndringsKildeKodeId endringskildeId {
            get {
                return this.endringskildeIdField;
            }
            set {
                this.endringskildeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune", IsNullable=false)]
        public KommuneId[] kommuneIdsForEndring {
            get {
                return this.kommuneIdsForEndringField;
            }
            set {
                this.kommuneIdsForEndringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune", IsNullable=false)]
        public KommuneId[] utgattForKommunerIds {
            get {
                return this.utgattForKommunerIdsField;
            }
            set {
                this.utgattForKommunerIdsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/konsesjon")]
    public partial class KonsesjonsfrihetLedetekst : MatrikkelBubbleObject {
        
        private string tekstField;
        
        private UUID uuidField;
        
        private LocalizedStringEntry[] localizedTekstField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string tekst {
            get {
                return this.tekstField;
            }
            set {
                this.tekstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public UUID uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain", IsNullable=false)]
        public LocalizedStringEntry[] localizedTekst {
            get {
                return this.localizedTekstField;
            }
            set {
                this.localizedTekstField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain")]
    public partial class LocalizedStringEntry {
        
        private string keyField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/konsesjon")]
    public partial class KonsesjonsfrihetBekreftelse : MatrikkelBubbleObject {
        
        private string tekstField;
        
        private UUID uuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string tekst {
            get {
                return this.tekstField;
            }
            set {
                this.tekstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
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
