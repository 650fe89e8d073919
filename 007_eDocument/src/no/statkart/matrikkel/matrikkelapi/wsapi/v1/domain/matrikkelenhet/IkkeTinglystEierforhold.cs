namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet
{
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="IkkeTinglystEierforhold", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.MatrikkelenhetIkkeTinglystEierforhold))]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.PersonIkkeTinglystEierforhold))]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.JuridiskPersonIkkeTinglystEierforhold))]
    public class IkkeTinglystEierforhold : Eierforhold
    {
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.util.Andel andelField;
        
        private LocalDate datoFraField;
        
        private LocalDate datoTilField;
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.util.Andel andel
        {
            get
            {
                return this.andelField;
            }
            set
            {
                this.andelField = value;
            }
        }

        [DataMemberAttribute(EmitDefaultValue=false)]
        public LocalDate datoFra
        {
            get
            {
                return this.datoFraField;
            }
            set
            {
                this.datoFraField = value;
            }
        }

        [DataMemberAttribute(EmitDefaultValue=false)]
        public LocalDate datoTil
        {
            get
            {
                return this.datoTilField;
            }
            set
            {
                this.datoTilField = value;
            }
        }
    }
}
