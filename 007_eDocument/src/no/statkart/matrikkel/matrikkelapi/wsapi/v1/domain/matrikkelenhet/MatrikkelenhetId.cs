namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet
{
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="MatrikkelenhetId", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.AnleggseiendomId))]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.AnnenMatrikkelenhetId))]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.FestegrunnId))]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.GrunneiendomId))]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.JordsameieId))]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.SeksjonId))]
    public class MatrikkelenhetId : MatrikkelBubbleId
    {
    }
}
