namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", ConfigurationName="no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning.BygningService")]
    public interface BygningService
    {
        
        // CODEGEN: Generating message contract since the wrapper name (findByggEnkelRequest) of message findByggEnkelRequest does not match the default value (findByggEnkel)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/find" +
            "ByggEnkelRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/find" +
            "ByggEnkelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/find" +
            "ByggEnkel/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findByggEnkelResponse findByggEnkel(findByggEnkelRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/find" +
            "ByggEnkelRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/find" +
            "ByggEnkelResponse")]
        System.Threading.Tasks.Task<findByggEnkelResponse> findByggEnkelAsync(findByggEnkelRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (findAlleBygningstypeKoderRequest) of message findAlleBygningstypeKoderRequest does not match the default value (findAlleBygningstypeKoder)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dAlleBygningstypeKoderRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dAlleBygningstypeKoderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dAlleBygningstypeKoder/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findAlleBygningstypeKoderResponse findAlleBygningstypeKoder(findAlleBygningstypeKoderRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dAlleBygningstypeKoderRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dAlleBygningstypeKoderResponse")]
        System.Threading.Tasks.Task<findAlleBygningstypeKoderResponse> findAlleBygningstypeKoderAsync(findAlleBygningstypeKoderRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (findByggForKommuneRequest) of message findByggForKommuneRequest does not match the default value (findByggForKommune)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForKommuneRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForKommuneResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForKommune/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findByggForKommuneResponse findByggForKommune(findByggForKommuneRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForKommuneRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForKommuneResponse")]
        System.Threading.Tasks.Task<findByggForKommuneResponse> findByggForKommuneAsync(findByggForKommuneRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggIdForIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggIdForIdentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggIdForIdent/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        eDocument.Integration.Matrikkel.Services.ByggId findByggIdForIdent(eDocument.Integration.Matrikkel.Services.ByggIdent byggIdent, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggIdForIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggIdForIdentResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<eDocument.Integration.Matrikkel.Services.ByggId> findByggIdForIdentAsync(eDocument.Integration.Matrikkel.Services.ByggIdent byggIdent, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        // CODEGEN: Generating message contract since the wrapper name (findByggIdsForIdentsRequest) of message findByggIdsForIdentsRequest does not match the default value (findByggIdsForIdents)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggIdsForIdentsRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggIdsForIdentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggIdsForIdents/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findByggIdsForIdentsResponse findByggIdsForIdents(findByggIdsForIdentsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggIdsForIdentsRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggIdsForIdentsResponse")]
        System.Threading.Tasks.Task<findByggIdsForIdentsResponse> findByggIdsForIdentsAsync(findByggIdsForIdentsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (findByggForMatrikkelenhetRequest) of message findByggForMatrikkelenhetRequest does not match the default value (findByggForMatrikkelenhet)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForMatrikkelenhetRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForMatrikkelenhetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForMatrikkelenhet/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findByggForMatrikkelenhetResponse findByggForMatrikkelenhet(findByggForMatrikkelenhetRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForMatrikkelenhetRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForMatrikkelenhetResponse")]
        System.Threading.Tasks.Task<findByggForMatrikkelenhetResponse> findByggForMatrikkelenhetAsync(findByggForMatrikkelenhetRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (findByggForMatrikkelenheterRequest) of message findByggForMatrikkelenheterRequest does not match the default value (findByggForMatrikkelenheter)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForMatrikkelenheterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForMatrikkelenheterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForMatrikkelenheter/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findByggForMatrikkelenheterResponse findByggForMatrikkelenheter(findByggForMatrikkelenheterRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForMatrikkelenheterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForMatrikkelenheterResponse")]
        System.Threading.Tasks.Task<findByggForMatrikkelenheterResponse> findByggForMatrikkelenheterAsync(findByggForMatrikkelenheterRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (findByggForAdresseRequest) of message findByggForAdresseRequest does not match the default value (findByggForAdresse)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForAdresseRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForAdresseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForAdresse/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findByggForAdresseResponse findByggForAdresse(findByggForAdresseRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForAdresseRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForAdresseResponse")]
        System.Threading.Tasks.Task<findByggForAdresseResponse> findByggForAdresseAsync(findByggForAdresseRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (findByggForAdresserRequest) of message findByggForAdresserRequest does not match the default value (findByggForAdresser)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForAdresserRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForAdresserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForAdresser/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findByggForAdresserResponse findByggForAdresser(findByggForAdresserRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForAdresserRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForAdresserResponse")]
        System.Threading.Tasks.Task<findByggForAdresserResponse> findByggForAdresserAsync(findByggForAdresserRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (findByggRequest) of message findByggRequest does not match the default value (findBygg)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygg/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findByggResponse findBygg(findByggRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggResponse")]
        System.Threading.Tasks.Task<findByggResponse> findByggAsync(findByggRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygningRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygningResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygning/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        eDocument.Integration.Matrikkel.Services.BygningId findBygning(long bygningsnr, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygningRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygningResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<eDocument.Integration.Matrikkel.Services.BygningId> findBygningAsync(long bygningsnr, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/exi" +
            "stsAktivBruksenhetForMatrikkelenhetRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/exi" +
            "stsAktivBruksenhetForMatrikkelenhetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/exi" +
            "stsAktivBruksenhetForMatrikkelenhet/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        bool existsAktivBruksenhetForMatrikkelenhet(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId matrikkelenhetId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/exi" +
            "stsAktivBruksenhetForMatrikkelenhetRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/exi" +
            "stsAktivBruksenhetForMatrikkelenhetResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<bool> existsAktivBruksenhetForMatrikkelenhetAsync(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId matrikkelenhetId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        // CODEGEN: Generating message contract since the wrapper name (findBygningInfoObjekterRequest) of message findBygningInfoObjekterRequest does not match the default value (findBygningInfoObjekter)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygningInfoObjekterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygningInfoObjekterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygningInfoObjekter/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findBygningInfoObjekterResponse findBygningInfoObjekter(findBygningInfoObjekterRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygningInfoObjekterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygningInfoObjekterResponse")]
        System.Threading.Tasks.Task<findBygningInfoObjekterResponse> findBygningInfoObjekterAsync(findBygningInfoObjekterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygningsendringRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygningsendringResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygningsendring/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        eDocument.Integration.Matrikkel.Services.BygningsendringId findBygningsendring(long bygningsnr, int lopenr, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygningsendringRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygningsendringResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<eDocument.Integration.Matrikkel.Services.BygningsendringId> findBygningsendringAsync(long bygningsnr, int lopenr, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        // CODEGEN: Generating message contract since the wrapper name (findBygningsendringerForBygningRequest) of message findBygningsendringerForBygningRequest does not match the default value (findBygningsendringerForBygning)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygningsendringerForBygningRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygningsendringerForBygningResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygningsendringerForBygning/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findBygningsendringerForBygningResponse findBygningsendringerForBygning(findBygningsendringerForBygningRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygningsendringerForBygningRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygningsendringerForBygningResponse")]
        System.Threading.Tasks.Task<findBygningsendringerForBygningResponse> findBygningsendringerForBygningAsync(findBygningsendringerForBygningRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dObjekterForByggRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dObjekterForByggResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dObjekterForBygg/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        eDocument.Integration.Matrikkel.Services.ByggrelatertInfoTransfer findObjekterForBygg(eDocument.Integration.Matrikkel.Services.ByggId byggId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dObjekterForByggRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dObjekterForByggResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<eDocument.Integration.Matrikkel.Services.ByggrelatertInfoTransfer> findObjekterForByggAsync(eDocument.Integration.Matrikkel.Services.ByggId byggId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dAntallBygningsendringerRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dAntallBygningsendringerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dAntallBygningsendringer/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        int findAntallBygningsendringer(eDocument.Integration.Matrikkel.Services.BygningId bygningId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dAntallBygningsendringerRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dAntallBygningsendringerResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<int> findAntallBygningsendringerAsync(eDocument.Integration.Matrikkel.Services.BygningId bygningId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        // CODEGEN: Generating message contract since the wrapper name (findByggForSelectionPolygonRequest) of message findByggForSelectionPolygonRequest does not match the default value (findByggForSelectionPolygon)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForSelectionPolygonRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForSelectionPolygonResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForSelectionPolygon/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findByggForSelectionPolygonResponse findByggForSelectionPolygon(findByggForSelectionPolygonRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForSelectionPolygonRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dByggForSelectionPolygonResponse")]
        System.Threading.Tasks.Task<findByggForSelectionPolygonResponse> findByggForSelectionPolygonAsync(findByggForSelectionPolygonRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygningFlyttetRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygningFlyttetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygningFlyttet/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        eDocument.Integration.Matrikkel.Services.BygningId findBygningFlyttet(long bygningsnr, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygningFlyttetRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "dBygningFlyttetResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<eDocument.Integration.Matrikkel.Services.BygningId> findBygningFlyttetAsync(long bygningsnr, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "nesAnnenBygningMedSammeIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "nesAnnenBygningMedSammeIdentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "nesAnnenBygningMedSammeIdent/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        bool finnesAnnenBygningMedSammeIdent(eDocument.Integration.Matrikkel.Services.BygningId bygningId, long bygningsnr, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "nesAnnenBygningMedSammeIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "nesAnnenBygningMedSammeIdentResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<bool> finnesAnnenBygningMedSammeIdentAsync(eDocument.Integration.Matrikkel.Services.BygningId bygningId, long bygningsnr, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "nesAnnenBygningsendringMedSammeIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "nesAnnenBygningsendringMedSammeIdentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "nesAnnenBygningsendringMedSammeIdent/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        bool finnesAnnenBygningsendringMedSammeIdent(eDocument.Integration.Matrikkel.Services.BygningsendringId bygningsendringId, eDocument.Integration.Matrikkel.Services.BygningId bygningId, int lopenr, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "nesAnnenBygningsendringMedSammeIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning/BygningService/fin" +
            "nesAnnenBygningsendringMedSammeIdentResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<bool> finnesAnnenBygningsendringMedSammeIdentAsync(eDocument.Integration.Matrikkel.Services.BygningsendringId bygningsendringId, eDocument.Integration.Matrikkel.Services.BygningId bygningId, int lopenr, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
    }
}
