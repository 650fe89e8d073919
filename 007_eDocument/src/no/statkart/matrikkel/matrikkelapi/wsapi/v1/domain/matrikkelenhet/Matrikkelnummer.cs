namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet
{
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="Matrikkelnummer", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public class Matrikkelnummer : MatrikkelComponent
    {
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommune.KommuneId kommuneIdField;
        
        private int gardsnummerField;
        
        private int bruksnummerField;
        
        private int festenummerField;
        
        private int seksjonsnummerField;

        [DataMemberAttribute(EmitDefaultValue=false)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommune.KommuneId kommuneId
        {
            get
            {
                return this.kommuneIdField;
            }
            set
            {
                this.kommuneIdField = value;
            }
        }

        [DataMemberAttribute(Order=1)]
        public int gardsnummer
        {
            get
            {
                return this.gardsnummerField;
            }
            set
            {
                this.gardsnummerField = value;
            }
        }

        [DataMemberAttribute(Order=2)]
        public int bruksnummer
        {
            get
            {
                return this.bruksnummerField;
            }
            set
            {
                this.bruksnummerField = value;
            }
        }

        [DataMemberAttribute(Order=3)]
        public int festenummer
        {
            get
            {
                return this.festenummerField;
            }
            set
            {
                this.festenummerField = value;
            }
        }

        [DataMemberAttribute(Order=4)]
        public int seksjonsnummer
        {
            get
            {
                return this.seksjonsnummerField;
            }
            set
            {
                this.seksjonsnummerField = value;
            }
        }
    }
}
