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
    [MessageContract(WrapperName = "findKommunaleKretstyper", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped = true)]
    public class findKommunaleKretstyperRequest
    {

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 0)]
        public KommuneId kommuneId;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 1)]
        public MatrikkelContext matrikkelContext;

        public findKommunaleKretstyperRequest()
        {
        }

        public findKommunaleKretstyperRequest(KommuneId kommuneId, MatrikkelContext matrikkelContext)
        {
            this.kommuneId = kommuneId;
            this.matrikkelContext = matrikkelContext;
        }
    }
}
