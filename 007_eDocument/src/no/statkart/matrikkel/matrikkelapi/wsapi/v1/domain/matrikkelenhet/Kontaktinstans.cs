namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet
{
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="Kontaktinstans", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public class Kontaktinstans : Eierforhold
    {
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.person.PersonId eierIdField;
        
        private LocalDate datoFraField;
        
        private LocalDate datoTilField;
        
        [DataMemberAttribute(EmitDefaultValue=false)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.person.PersonId eierId
        {
            get
            {
                return this.eierIdField;
            }
            set
            {
                this.eierIdField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=1)]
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
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=2)]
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
