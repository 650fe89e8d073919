namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Etasje", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning")]
    public class Etasje : no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.MatrikkelComponentWithHistory {
        
        private long idField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.koder.EtasjeplanKodeId etasjeplanKodeIdField;
        
        private int etasjenummerField;
        
        private int antallBoenheterField;
        
        private double bruksarealTilBoligField;
        
        private double bruksarealTilAnnetField;
        
        private double bruksarealTotaltField;
        
        private double alternativtArealField;
        
        private double alternativtAreal2Field;
        
        private double bruttoarealTilBoligField;
        
        private double bruttoarealTilAnnetField;
        
        private double bruttoarealTotaltField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.koder.EtasjeplanKodeId etasjeplanKodeId {
            get {
                return this.etasjeplanKodeIdField;
            }
            set {
                this.etasjeplanKodeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int etasjenummer {
            get {
                return this.etasjenummerField;
            }
            set {
                this.etasjenummerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int antallBoenheter {
            get {
                return this.antallBoenheterField;
            }
            set {
                this.antallBoenheterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public double bruksarealTilBolig {
            get {
                return this.bruksarealTilBoligField;
            }
            set {
                this.bruksarealTilBoligField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public double bruksarealTilAnnet {
            get {
                return this.bruksarealTilAnnetField;
            }
            set {
                this.bruksarealTilAnnetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public double bruksarealTotalt {
            get {
                return this.bruksarealTotaltField;
            }
            set {
                this.bruksarealTotaltField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public double alternativtAreal {
            get {
                return this.alternativtArealField;
            }
            set {
                this.alternativtArealField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public double alternativtAreal2 {
            get {
                return this.alternativtAreal2Field;
            }
            set {
                this.alternativtAreal2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public double bruttoarealTilBolig {
            get {
                return this.bruttoarealTilBoligField;
            }
            set {
                this.bruttoarealTilBoligField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public double bruttoarealTilAnnet {
            get {
                return this.bruttoarealTilAnnetField;
            }
            set {
                this.bruttoarealTilAnnetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public double bruttoarealTotalt {
            get {
                return this.bruttoarealTotaltField;
            }
            set {
                this.bruttoarealTotaltField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BygningsstatusHistorikk", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning")]
    public class BygningsstatusHistorikk : no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.MatrikkelComponentWithHistory {
        
        private long idField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.koder.BygningsstatusKodeId bygningsstatusKodeIdField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.koder.ArsakTilForingKodeId arsakTilForingKodeIdField;
        
        private string signaturField;
        
        private string referanseField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.LocalDate datoField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.Timestamp registrertDatoField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.Timestamp slettetDatoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.koder.BygningsstatusKodeId bygningsstatusKodeId {
            get {
                return this.bygningsstatusKodeIdField;
            }
            set {
                this.bygningsstatusKodeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.koder.ArsakTilForingKodeId arsakTilForingKodeId {
            get {
                return this.arsakTilForingKodeIdField;
            }
            set {
                this.arsakTilForingKodeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string signatur {
            get {
                return this.signaturField;
            }
            set {
                this.signaturField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string referanse {
            get {
                return this.referanseField;
            }
            set {
                this.referanseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.LocalDate dato {
            get {
                return this.datoField;
            }
            set {
                this.datoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.Timestamp registrertDato {
            get {
                return this.registrertDatoField;
            }
            set {
                this.registrertDatoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.Timestamp slettetDato {
            get {
                return this.slettetDatoField;
            }
            set {
                this.slettetDatoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Kontaktperson", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(JuridiskKontaktperson))]
    public class Kontaktperson : no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.MatrikkelComponentWithHistory {
        
        private long idField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.person.PersonId personIdField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.koder.KontaktpersonKodeId kontaktpersonKodeIdField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.LocalDate datoFraField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.person.PersonId personId {
            get {
                return this.personIdField;
            }
            set {
                this.personIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.koder.KontaktpersonKodeId kontaktpersonKodeId {
            get {
                return this.kontaktpersonKodeIdField;
            }
            set {
                this.kontaktpersonKodeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.LocalDate datoFra {
            get {
                return this.datoFraField;
            }
            set {
                this.datoFraField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Etasjedata", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning")]
    public class Etasjedata : no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.MatrikkelComponent {
        
        private int antallBoenheterField;
        
        private double bruksarealTilBoligField;
        
        private double bruksarealTilAnnetField;
        
        private double bruksarealTotaltField;
        
        private double alternativtArealField;
        
        private double alternativtAreal2Field;
        
        private double bruttoarealTilBoligField;
        
        private double bruttoarealTilAnnetField;
        
        private double bruttoarealTotaltField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int antallBoenheter {
            get {
                return this.antallBoenheterField;
            }
            set {
                this.antallBoenheterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double bruksarealTilBolig {
            get {
                return this.bruksarealTilBoligField;
            }
            set {
                this.bruksarealTilBoligField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public double bruksarealTilAnnet {
            get {
                return this.bruksarealTilAnnetField;
            }
            set {
                this.bruksarealTilAnnetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public double bruksarealTotalt {
            get {
                return this.bruksarealTotaltField;
            }
            set {
                this.bruksarealTotaltField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public double alternativtAreal {
            get {
                return this.alternativtArealField;
            }
            set {
                this.alternativtArealField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public double alternativtAreal2 {
            get {
                return this.alternativtAreal2Field;
            }
            set {
                this.alternativtAreal2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public double bruttoarealTilBolig {
            get {
                return this.bruttoarealTilBoligField;
            }
            set {
                this.bruttoarealTilBoligField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public double bruttoarealTilAnnet {
            get {
                return this.bruttoarealTilAnnetField;
            }
            set {
                this.bruttoarealTilAnnetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public double bruttoarealTotalt {
            get {
                return this.bruttoarealTotaltField;
            }
            set {
                this.bruttoarealTotaltField = value;
            }
        }
    }
}
