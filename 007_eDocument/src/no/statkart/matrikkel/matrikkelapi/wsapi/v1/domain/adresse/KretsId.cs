namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.adresse
{
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="KretsId", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse")]
    [KnownType(typeof(GrunnkretsId))]
    [KnownType(typeof(KirkesognId))]
    [KnownType(typeof(KommunalKretsId))]
    [KnownType(typeof(KretsMedEnKommuneId))]
    [KnownType(typeof(KretsMedFlereKommunerId))]
    [KnownType(typeof(PostnummeromradeId))]
    [KnownType(typeof(SvalbardomradeId))]
    [KnownType(typeof(TettstedId))]
    [KnownType(typeof(ValgkretsId))]
    public class KretsId : MatrikkelBubbleId 
    {
    }
}
