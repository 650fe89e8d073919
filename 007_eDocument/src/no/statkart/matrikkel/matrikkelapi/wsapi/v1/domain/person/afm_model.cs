namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.person {
    using System.Runtime.Serialization;
    

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Hjemlandsadresse", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/person")]
    public partial class Hjemlandsadresse : MatrikkelComponent {
        
        private string hjemlandsadresselinje1Field;
        
        private string hjemlandsadresselinje2Field;
        
        private string hjemlandsadresselinje3Field;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.person.koder.LandKodeId hjemlandsLandKodeIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string hjemlandsadresselinje1 {
            get {
                return this.hjemlandsadresselinje1Field;
            }
            set {
                this.hjemlandsadresselinje1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string hjemlandsadresselinje2 {
            get {
                return this.hjemlandsadresselinje2Field;
            }
            set {
                this.hjemlandsadresselinje2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string hjemlandsadresselinje3 {
            get {
                return this.hjemlandsadresselinje3Field;
            }
            set {
                this.hjemlandsadresselinje3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.person.koder.LandKodeId hjemlandsLandKodeId {
            get {
                return this.hjemlandsLandKodeIdField;
            }
            set {
                this.hjemlandsLandKodeIdField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Bostedsadresse", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/person")]
    public partial class Bostedsadresse : MatrikkelComponent {
        
        private string kommunenummerField;
        
        private long adressekodeField;
        
        private int husnummerField;
        
        private string husbokstavField;
        
        private long gardsnummerField;
        
        private long bruksnummerField;
        
        private long festenummerField;
        
        private int undernummerField;
        
        private string bruksenhetsnummerField;
        
        private string postnummerField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string kommunenummer {
            get {
                return this.kommunenummerField;
            }
            set {
                this.kommunenummerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public long adressekode {
            get {
                return this.adressekodeField;
            }
            set {
                this.adressekodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int husnummer {
            get {
                return this.husnummerField;
            }
            set {
                this.husnummerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string husbokstav {
            get {
                return this.husbokstavField;
            }
            set {
                this.husbokstavField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public long gardsnummer {
            get {
                return this.gardsnummerField;
            }
            set {
                this.gardsnummerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public long bruksnummer {
            get {
                return this.bruksnummerField;
            }
            set {
                this.bruksnummerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public long festenummer {
            get {
                return this.festenummerField;
            }
            set {
                this.festenummerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public int undernummer {
            get {
                return this.undernummerField;
            }
            set {
                this.undernummerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string bruksenhetsnummer {
            get {
                return this.bruksenhetsnummerField;
            }
            set {
                this.bruksenhetsnummerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string postnummer {
            get {
                return this.postnummerField;
            }
            set {
                this.postnummerField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MottakerAdresse", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/person")]
    public partial class MottakerAdresse : MatrikkelComponent {
        
        private string adresselinje1Field;
        
        private string adresselinje2Field;
        
        private string adresselinje3Field;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.adresse.PostnummeromradeId postnummeromradeIdField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.person.koder.LandKodeId landKodeIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string adresselinje1 {
            get {
                return this.adresselinje1Field;
            }
            set {
                this.adresselinje1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string adresselinje2 {
            get {
                return this.adresselinje2Field;
            }
            set {
                this.adresselinje2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string adresselinje3 {
            get {
                return this.adresselinje3Field;
            }
            set {
                this.adresselinje3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.adresse.PostnummeromradeId postnummeromradeId {
            get {
                return this.postnummeromradeIdField;
            }
            set {
                this.postnummeromradeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.person.koder.LandKodeId landKodeId {
            get {
                return this.landKodeIdField;
            }
            set {
                this.landKodeIdField = value;
            }
        }
    }
}
