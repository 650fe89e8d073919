using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml.Serialization;
using no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception;
using eDocument.Integration.Matrikkel.Services;
namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelsok {

    [ServiceContract(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelsok", ConfigurationName = "no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelsok.MatrikkelsokService")]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface MatrikkelsokService {
        [OperationContract(Action = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelsok/MatrikkelsokService/findTekstelementerForAutoutfyllingRequest", ReplyAction = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelsok/MatrikkelsokService/findTekstelementerForAutoutfyllingResponse")]
        [FaultContract(typeof(ServiceFaultInfo), Action = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelsok/MatrikkelsokService/findTekstelementerForAutoutfylling/Fault/ServiceException", Name = "ServiceException", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [XmlSerializerFormat]
        [ServiceKnownType(typeof(AbstractByggsokModel))]
        [ServiceKnownType(typeof(IkkeElektroniskTinglysningGrunn))]
        [ServiceKnownType(typeof(MatrikkelComponent))]
        [ServiceKnownType(typeof(BokInfo))]
        [ServiceKnownType(typeof(Geometri))]
        [ServiceKnownType(typeof(Ident))]
        [return: MessageParameter(Name = "return")]
        findTekstelementerForAutoutfyllingResponse findTekstelementerForAutoutfylling(findTekstelementerForAutoutfyllingRequest request);
        [OperationContract(Action = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelsok/MatrikkelsokService/findTekstelementerForAutoutfyllingRequest", ReplyAction = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelsok/MatrikkelsokService/findTekstelementerForAutoutfyllingResponse")]
        Task<findTekstelementerForAutoutfyllingResponse> findTekstelementerForAutoutfyllingAsync(findTekstelementerForAutoutfyllingRequest request);
    }
}
