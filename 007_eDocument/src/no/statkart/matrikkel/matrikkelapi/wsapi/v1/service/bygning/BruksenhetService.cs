namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", ConfigurationName="no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.BruksenhetService" +
        "")]
    public interface BruksenhetService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForAdresseRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForAdresseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForAdresse/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForAdresseResponse findBruksenheterForAdresse(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForAdresseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForAdresseRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForAdresseResponse")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForAdresseResponse> findBruksenheterForAdresseAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForAdresseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForMatrikkelenhetRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForMatrikkelenhetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForMatrikkelenhet/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForMatrikkelenhetResponse findBruksenheterForMatrikkelenhet(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForMatrikkelenhetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForMatrikkelenhetRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForMatrikkelenhetResponse")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForMatrikkelenhetResponse> findBruksenheterForMatrikkelenhetAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForMatrikkelenhetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForMatrikkelenheterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForMatrikkelenheterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForMatrikkelenheter/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForMatrikkelenheterResponse findBruksenheterForMatrikkelenheter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForMatrikkelenheterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForMatrikkelenheterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForMatrikkelenheterResponse")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForMatrikkelenheterResponse> findBruksenheterForMatrikkelenheterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForMatrikkelenheterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForByggRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForByggResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForBygg/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForByggResponse findBruksenheterForBygg(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForByggRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForByggRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForByggResponse")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForByggResponse> findBruksenheterForByggAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForByggRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForByggListRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForByggListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForByggList/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForByggListResponse findBruksenheterForByggList(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForByggListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForByggListRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForByggListResponse")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForByggListResponse> findBruksenheterForByggListAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForByggListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBoligerForAdresserRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBoligerForAdresserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBoligerForAdresser/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBoligerForAdresserResponse findBoligerForAdresser(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBoligerForAdresserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBoligerForAdresserRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBoligerForAdresserResponse")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBoligerForAdresserResponse> findBoligerForAdresserAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBoligerForAdresserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBoligerForMatrikkelenhetRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBoligerForMatrikkelenhetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBoligerForMatrikkelenhet/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBoligerForMatrikkelenhetResponse findBoligerForMatrikkelenhet(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBoligerForMatrikkelenhetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBoligerForMatrikkelenhetRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBoligerForMatrikkelenhetResponse")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBoligerForMatrikkelenhetResponse> findBoligerForMatrikkelenhetAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBoligerForMatrikkelenhetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBoligerForMatrikkelenheterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBoligerForMatrikkelenheterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBoligerForMatrikkelenheter/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBoligerForMatrikkelenheterResponse findBoligerForMatrikkelenheter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBoligerForMatrikkelenheterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBoligerForMatrikkelenheterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBoligerForMatrikkelenheterResponse")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBoligerForMatrikkelenheterResponse> findBoligerForMatrikkelenheterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBoligerForMatrikkelenheterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForVegadresseRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForVegadresseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForVegadresse/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForVegadresseResponse findBruksenheterForVegadresse(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForVegadresseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForVegadresseRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForVegadresseResponse")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForVegadresseResponse> findBruksenheterForVegadresseAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForVegadresseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForVegadresseIKommuneRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForVegadresseIKommuneResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForVegadresseIKommune/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForVegadresseIKommuneResponse findBruksenheterForVegadresseIKommune(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForVegadresseIKommuneRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForVegadresseIKommuneRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForVegadresseIKommuneResponse")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForVegadresseIKommuneResponse> findBruksenheterForVegadresseIKommuneAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForVegadresseIKommuneRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForAdresserRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForAdresserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForAdresser/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForAdresserResponse findBruksenheterForAdresser(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForAdresserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForAdresserRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForAdresserResponse")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForAdresserResponse> findBruksenheterForAdresserAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForAdresserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForMatrikkeladresseRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForMatrikkeladresseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForMatrikkeladresse/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForMatrikkeladresseResponse findBruksenheterForMatrikkeladresse(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForMatrikkeladresseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForMatrikkeladresseRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenheterForMatrikkeladresseResponse")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForMatrikkeladresseResponse> findBruksenheterForMatrikkeladresseAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenheterForMatrikkeladresseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenhetsnummerForBruksenheterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenhetsnummerForBruksenheterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenhetsnummerForBruksenheter/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenhetsnummerForBruksenheterResponse findBruksenhetsnummerForBruksenheter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenhetsnummerForBruksenheterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenhetsnummerForBruksenheterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndBruksenhetsnummerForBruksenheterResponse")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenhetsnummerForBruksenheterResponse> findBruksenhetsnummerForBruksenheterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findBruksenhetsnummerForBruksenheterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndOffisielleAdresserForBruksenheterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndOffisielleAdresserForBruksenheterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndOffisielleAdresserForBruksenheter/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findOffisielleAdresserForBruksenheterResponse findOffisielleAdresserForBruksenheter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findOffisielleAdresserForBruksenheterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndOffisielleAdresserForBruksenheterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndOffisielleAdresserForBruksenheterResponse")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findOffisielleAdresserForBruksenheterResponse> findOffisielleAdresserForBruksenheterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.findOffisielleAdresserForBruksenheterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndOffisiellAdresseForBruksenhetRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndOffisiellAdresseForBruksenhetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndOffisiellAdresseForBruksenhet/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string findOffisiellAdresseForBruksenhet(eDocument.Integration.Matrikkel.Services.BruksenhetId bruksenhetId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndOffisiellAdresseForBruksenhetRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "ndOffisiellAdresseForBruksenhetResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<string> findOffisiellAdresseForBruksenhetAsync(eDocument.Integration.Matrikkel.Services.BruksenhetId bruksenhetId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "nnesAnnenBruksenhetMedSammeIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "nnesAnnenBruksenhetMedSammeIdentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "nnesAnnenBruksenhetMedSammeIdent/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownType(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.finnesAnnenBruksenhetMedSammeIdentResponse finnesAnnenBruksenhetMedSammeIdent(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.finnesAnnenBruksenhetMedSammeIdentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "nnesAnnenBruksenhetMedSammeIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BruksenhetService/fi" +
            "nnesAnnenBruksenhetMedSammeIdentResponse")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.finnesAnnenBruksenhetMedSammeIdentResponse> finnesAnnenBruksenhetMedSammeIdentAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.finnesAnnenBruksenhetMedSammeIdentRequest request);
    }
}
