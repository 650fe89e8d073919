namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet
{
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="Eierforhold", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.IkkeTinglystEierforhold))]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.MatrikkelenhetIkkeTinglystEierforhold))]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.PersonIkkeTinglystEierforhold))]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.JuridiskPersonIkkeTinglystEierforhold))]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.Kontaktinstans))]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.TinglystEierforhold))]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.MatrikkelenhetTinglystEierforhold))]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.PersonTinglystEierforhold))]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.JuridiskPersonTinglystEierforhold))]
    public class Eierforhold : MatrikkelComponentWithHistory
    {
        private long idField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommune.KommuneId kommuneIdField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.koder.EierforholdKodeId eierforholdKodeIdField;
        
        private UUID uuidField;
        
        [DataMemberAttribute()]
        public long id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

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

        [DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.koder.EierforholdKodeId eierforholdKodeId
        {
            get
            {
                return this.eierforholdKodeIdField;
            }
            set
            {
                this.eierforholdKodeIdField = value;
            }
        }

        [DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public UUID uuid
        {
            get
            {
                return this.uuidField;
            }
            set
            {
                this.uuidField = value;
            }
        }
    }
}
