namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.rapport.koder
{
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="RapportTypeId", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/rapport/koder")]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.rapport.koder.AdresseRapportTypeId))]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.rapport.koder.BygningRapportTypeId))]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.rapport.koder.DriftRapportTypeId))]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.rapport.koder.EndringRapportTypeId))]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.rapport.koder.MassivRapportTypeId))]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.rapport.koder.MatrikkelenhetRapportTypeId))]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.rapport.koder.VegRapportTypeId))]
    [KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.rapport.koder.KonsesjonRapportTypeId))]
    public class RapportTypeId : no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kodeliste.MatrikkelEnumKodeId
    {
    }
}
