namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.adresse
{
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="KretsMedEnKommuneId", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse")]
    [KnownType(typeof(GrunnkretsId))]
    [KnownType(typeof(KirkesognId))]
    [KnownType(typeof(KommunalKretsId))]
    [KnownType(typeof(ValgkretsId))]
    [KnownType(typeof(SvalbardomradeId))]
    public class KretsMedEnKommuneId : KretsId 
    {
    }
}
