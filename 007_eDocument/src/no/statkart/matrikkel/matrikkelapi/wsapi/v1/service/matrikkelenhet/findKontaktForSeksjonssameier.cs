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
    [MessageContract(WrapperName = "findKontaktForSeksjonssameier", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public class findKontaktForSeksjonssameierRequest
    {
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        [XmlArrayItem("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
        public MatrikkelenhetId[] matrikkelenhetIds;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 1)]
        public MatrikkelContext matrikkelContext;

        public findKontaktForSeksjonssameierRequest()
        {
        }

        public findKontaktForSeksjonssameierRequest(MatrikkelenhetId[] matrikkelenhetIds, MatrikkelContext matrikkelContext)
        {
            this.matrikkelenhetIds = matrikkelenhetIds;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "findKontaktForSeksjonssameierResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public class findKontaktForSeksjonssameierResponse
    {
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        [XmlArrayItem("entry", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
        public MatrikkelenhetIdTilJuridiskPersonIdMapEntry[] @return;

        public findKontaktForSeksjonssameierResponse()
        {
        }

        public findKontaktForSeksjonssameierResponse(MatrikkelenhetIdTilJuridiskPersonIdMapEntry[] @return)
        {
            this.@return = @return;
        }
    }
}
