namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;
    using eDocument.Integration.Matrikkel.Services;

    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "findTettstedInfoObjekterResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped = true)]
    public class findTettstedInfoObjekterResponse
    {

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 0)]
        [XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable = false)]
        public TettstedInfoObjekt[] @return;

        public findTettstedInfoObjekterResponse()
        {
        }

        public findTettstedInfoObjekterResponse(TettstedInfoObjekt[] @return)
        {
            this.@return = @return;
        }
    }
}
