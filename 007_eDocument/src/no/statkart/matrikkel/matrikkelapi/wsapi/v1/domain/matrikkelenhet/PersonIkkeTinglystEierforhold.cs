namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet
{
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="PersonIkkeTinglystEierforhold", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.JuridiskPersonIkkeTinglystEierforhold))]
    public class PersonIkkeTinglystEierforhold : IkkeTinglystEierforhold
    {
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.person.PersonId eierIdField;
        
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
    }
}
