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
    [MessageContract(WrapperName = "findMatrikkelenhetInfoObjekter", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public class findMatrikkelenhetInfoObjekterRequest
    {
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        public MatrikkelenhetsokModel model;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 1)]
        public bool sokEtterEierforholdSeksjonerOgFestetPa;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 2)]
        public bool finnAlleEierforhold;

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 3)]
        public MatrikkelContext matrikkelContext;

        public findMatrikkelenhetInfoObjekterRequest()
        {
        }

        public findMatrikkelenhetInfoObjekterRequest(MatrikkelenhetsokModel model, bool sokEtterEierforholdSeksjonerOgFestetPa, bool finnAlleEierforhold, MatrikkelContext matrikkelContext)
        {
            this.model = model;
            this.sokEtterEierforholdSeksjonerOgFestetPa = sokEtterEierforholdSeksjonerOgFestetPa;
            this.finnAlleEierforhold = finnAlleEierforhold;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "findMatrikkelenhetInfoObjekterResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", IsWrapped = true)]
    public class findMatrikkelenhetInfoObjekterResponse
    {
        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet", Order = 0)]
        [XmlArrayItem("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable = false)]
        public MatrikkelenhetBokInfo[] @return;

        public findMatrikkelenhetInfoObjekterResponse()
        {
        }

        public findMatrikkelenhetInfoObjekterResponse(MatrikkelenhetBokInfo[] @return)
        {
            this.@return = @return;
        }
    }
}
