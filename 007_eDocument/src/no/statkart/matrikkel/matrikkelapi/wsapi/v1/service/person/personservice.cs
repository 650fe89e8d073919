using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml.Serialization;
using no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception;
using eDocument.Integration.Matrikkel.Services;

namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.person {
    [ServiceContract(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person", ConfigurationName = "no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.person.PersonService")]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface PersonService {
        [OperationContract(Action = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/findPersonIdForIdentRequest", ReplyAction = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/findPersonIdForIdentResponse")]
        [FaultContract(typeof(ServiceFaultInfo), Action = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/findPersonIdForIdent/Fault/ServiceException", Name = "ServiceException", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [XmlSerializerFormat]
        [ServiceKnownType(typeof(AbstractByggsokModel))]
        [ServiceKnownType(typeof(IkkeElektroniskTinglysningGrunn))]
        [ServiceKnownType(typeof(MatrikkelComponent))]
        [ServiceKnownType(typeof(BokInfo))]
        [ServiceKnownType(typeof(Geometri))]
        [ServiceKnownType(typeof(Ident))]
        [return: MessageParameter(Name = "return")]
        PersonId findPersonIdForIdent(PersonIdent personIdent, MatrikkelContext matrikkelContext);
        [OperationContract(Action = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/findPersonIdForIdentRequest", ReplyAction = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/findPersonIdForIdentResponse")]
        [return: MessageParameter(Name = "return")]
        Task<PersonId> findPersonIdForIdentAsync(PersonIdent personIdent, MatrikkelContext matrikkelContext);
        [OperationContract(Action = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/findPersonIdsForIdentsRequest", ReplyAction = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/findPersonIdsForIdentsResponse")]
        [FaultContract(typeof(ServiceFaultInfo), Action = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/findPersonIdsForIdents/Fault/ServiceException", Name = "ServiceException", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [XmlSerializerFormat]
        [ServiceKnownType(typeof(AbstractByggsokModel))]
        [ServiceKnownType(typeof(IkkeElektroniskTinglysningGrunn))]
        [ServiceKnownType(typeof(MatrikkelComponent))]
        [ServiceKnownType(typeof(BokInfo))]
        [ServiceKnownType(typeof(Geometri))]
        [ServiceKnownType(typeof(Ident))]
        [return: MessageParameter(Name = "return")]
        findPersonIdsForIdentsResponse findPersonIdsForIdents(findPersonIdsForIdentsRequest request);
        [OperationContract(Action = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/findPersonIdsForIdentsRequest", ReplyAction = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/findPersonIdsForIdentsResponse")]
        Task<findPersonIdsForIdentsResponse> findPersonIdsForIdentsAsync(findPersonIdsForIdentsRequest request);
        [OperationContract(Action = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/findPersonerRequest", ReplyAction = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/findPersonerResponse")]
        [FaultContract(typeof(ServiceFaultInfo), Action = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/findPersoner/Fault/ServiceException", Name = "ServiceException", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [XmlSerializerFormat]
        [ServiceKnownType(typeof(AbstractByggsokModel))]
        [ServiceKnownType(typeof(IkkeElektroniskTinglysningGrunn))]
        [ServiceKnownType(typeof(MatrikkelComponent))]
        [ServiceKnownType(typeof(BokInfo))]
        [ServiceKnownType(typeof(Geometri))]
        [ServiceKnownType(typeof(Ident))]
        [return: MessageParameter(Name = "return")]
        findPersonerResponse findPersoner(findPersonerRequest request);
        [OperationContract(Action = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/findPersonerRequest", ReplyAction = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/findPersonerResponse")]
        Task<findPersonerResponse> findPersonerAsync(findPersonerRequest request);
        [OperationContract(Action = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/findFysiskePersonIdsRequest", ReplyAction = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/findFysiskePersonIdsResponse")]
        [FaultContract(typeof(ServiceFaultInfo), Action = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/findFysiskePersonIds/Fault/ServiceException", Name = "ServiceException", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [XmlSerializerFormat]
        [ServiceKnownType(typeof(AbstractByggsokModel))]
        [ServiceKnownType(typeof(IkkeElektroniskTinglysningGrunn))]
        [ServiceKnownType(typeof(MatrikkelComponent))]
        [ServiceKnownType(typeof(BokInfo))]
        [ServiceKnownType(typeof(Geometri))]
        [ServiceKnownType(typeof(Ident))]
        [return: MessageParameter(Name = "return")]
        findFysiskePersonIdsResponse findFysiskePersonIds(findFysiskePersonIdsRequest request);
        [OperationContract(Action = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/findFysiskePersonIdsRequest", ReplyAction = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/findFysiskePersonIdsResponse")]
        Task<findFysiskePersonIdsResponse> findFysiskePersonIdsAsync(findFysiskePersonIdsRequest request);
        [OperationContract(Action = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/finnesPersonMedSammeIdentRequest", ReplyAction = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/finnesPersonMedSammeIdentResponse")]
        [FaultContract(typeof(ServiceFaultInfo), Action = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/finnesPersonMedSammeIdent/Fault/ServiceException", Name = "ServiceException", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [XmlSerializerFormat]
        [ServiceKnownType(typeof(AbstractByggsokModel))]
        [ServiceKnownType(typeof(IkkeElektroniskTinglysningGrunn))]
        [ServiceKnownType(typeof(MatrikkelComponent))]
        [ServiceKnownType(typeof(BokInfo))]
        [ServiceKnownType(typeof(Geometri))]
        [ServiceKnownType(typeof(Ident))]
        [return: MessageParameter(Name = "return")]
        finnesPersonMedSammeIdentResponse finnesPersonMedSammeIdent(finnesPersonMedSammeIdentRequest request);
        [OperationContract(Action = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/finnesPersonMedSammeIdentRequest", ReplyAction = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/finnesPersonMedSammeIdentResponse")]
        Task<finnesPersonMedSammeIdentResponse> finnesPersonMedSammeIdentAsync(finnesPersonMedSammeIdentRequest request);
        [OperationContract(Action = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/findPersonRequest", ReplyAction = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/findPersonResponse")]
        [FaultContract(typeof(ServiceFaultInfo), Action = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/findPerson/Fault/ServiceException", Name = "ServiceException", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [XmlSerializerFormat]
        [ServiceKnownType(typeof(AbstractByggsokModel))]
        [ServiceKnownType(typeof(IkkeElektroniskTinglysningGrunn))]
        [ServiceKnownType(typeof(MatrikkelComponent))]
        [ServiceKnownType(typeof(BokInfo))]
        [ServiceKnownType(typeof(Geometri))]
        [ServiceKnownType(typeof(Ident))]
        [return: MessageParameter(Name = "return")]
        PersonId findPerson(string personnr, MatrikkelContext matrikkelContext);
        [OperationContract(Action = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/findPersonRequest", ReplyAction = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person/PersonService/findPersonResponse")]
        [return: MessageParameter(Name = "return")]
        Task<PersonId> findPersonAsync(string personnr, MatrikkelContext matrikkelContext);
    }
}
