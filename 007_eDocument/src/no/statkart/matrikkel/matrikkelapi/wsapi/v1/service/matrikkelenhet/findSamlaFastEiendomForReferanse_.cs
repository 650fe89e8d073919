using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;
using eDocument.Integration.Matrikkel.Services;

namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "findSamlaFastEiendomForReferanse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public class findSamlaFastEiendomForReferanseRequest
    {
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        public string referanse;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 1)]
        public KommuneId kommuneId;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 2)]
        public MatrikkelContext matrikkelContext;

        public findSamlaFastEiendomForReferanseRequest()
        {
        }

        public findSamlaFastEiendomForReferanseRequest(string referanse, KommuneId kommuneId, MatrikkelContext matrikkelContext)
        {
            this.referanse = referanse;
            this.kommuneId = kommuneId;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "findSamlaFastEiendomForReferanseResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public class findSamlaFastEiendomForReferanseResponse
    {
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        [XmlArrayItem("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
        public SamlaFastEiendomId[] @return;

        public findSamlaFastEiendomForReferanseResponse()
        {
        }

        public findSamlaFastEiendomForReferanseResponse(SamlaFastEiendomId[] @return)
        {
            this.@return = @return;
        }
    }
}
