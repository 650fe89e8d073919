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
    [MessageContract(WrapperName = "finnesAnnenMatrikkelenhetMedSammeMatrikkelNr", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public class finnesAnnenMatrikkelenhetMedSammeMatrikkelNrRequest
    {
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        public MatrikkelenhetIdent matrikkelenhetIdent;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 1)]
        [XmlElement(IsNullable = true)]
        public MatrikkelenhetId matrikkelenhetId;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 2)]
        public MatrikkelContext matrikkelContext;

        public finnesAnnenMatrikkelenhetMedSammeMatrikkelNrRequest()
        {
        }

        public finnesAnnenMatrikkelenhetMedSammeMatrikkelNrRequest(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext)
        {
            this.matrikkelenhetIdent = matrikkelenhetIdent;
            this.matrikkelenhetId = matrikkelenhetId;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "finnesAnnenMatrikkelenhetMedSammeMatrikkelNrResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public class finnesAnnenMatrikkelenhetMedSammeMatrikkelNrResponse
    {
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        public bool @return;

        public finnesAnnenMatrikkelenhetMedSammeMatrikkelNrResponse()
        {
        }

        public finnesAnnenMatrikkelenhetMedSammeMatrikkelNrResponse(bool @return)
        {
            this.@return = @return;
        }
    }
}
