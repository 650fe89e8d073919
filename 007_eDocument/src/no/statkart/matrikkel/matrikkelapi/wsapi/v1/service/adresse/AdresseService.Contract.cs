namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse {
    using eDocument.Integration.Matrikkel.Services;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", ConfigurationName="no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseServi" +
        "ce")]
    public interface AdresseService {
        
        // CODEGEN: Generating message contract since the wrapper name (findVegerMedNavnRequest) of message findVegerMedNavnRequest does not match the default value (findVegerMedNavn)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegerMedNavnRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegerMedNavnResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegerMedNavn/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findVegerMedNavnResponse findVegerMedNavn(findVegerMedNavnRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegerMedNavnRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegerMedNavnResponse")]
        System.Threading.Tasks.Task<findVegerMedNavnResponse> findVegerMedNavnAsync(findVegerMedNavnRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (findAdresserForMatrikkelenhetRequest) of message findAdresserForMatrikkelenhetRequest does not match the default value (findAdresserForMatrikkelenhet)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForMatrikkelenhetRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForMatrikkelenhetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForMatrikkelenhet/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findAdresserForMatrikkelenhetResponse findAdresserForMatrikkelenhet(findAdresserForMatrikkelenhetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForMatrikkelenhetRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForMatrikkelenhetResponse")]
        System.Threading.Tasks.Task<findAdresserForMatrikkelenhetResponse> findAdresserForMatrikkelenhetAsync(findAdresserForMatrikkelenhetRequest request);

        // CODEGEN: Generating message contract since the wrapper name (findAdresserForMatrikkelenheterRequest) of message findAdresserForMatrikkelenheterRequest does not match the default value (findAdresserForMatrikkelenheter)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForMatrikkelenheterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForMatrikkelenheterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForMatrikkelenheter/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findAdresserForMatrikkelenheterResponse findAdresserForMatrikkelenheter(findAdresserForMatrikkelenheterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForMatrikkelenheterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForMatrikkelenheterResponse")]
        System.Threading.Tasks.Task<findAdresserForMatrikkelenheterResponse> findAdresserForMatrikkelenheterAsync(findAdresserForMatrikkelenheterRequest request);

        // CODEGEN: Generating message contract since the wrapper name (findAdresserForVegRequest) of message findAdresserForVegRequest does not match the default value (findAdresserForVeg)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForVegRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForVegResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForVeg/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findAdresserForVegResponse findAdresserForVeg(findAdresserForVegRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForVegRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForVegResponse")]
        System.Threading.Tasks.Task<findAdresserForVegResponse> findAdresserForVegAsync(findAdresserForVegRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (findAdresserForVegerRequest) of message findAdresserForVegerRequest does not match the default value (findAdresserForVeger)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForVegerRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForVegerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForVeger/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findAdresserForVegerResponse findAdresserForVeger(findAdresserForVegerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForVegerRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForVegerResponse")]
        System.Threading.Tasks.Task<findAdresserForVegerResponse> findAdresserForVegerAsync(findAdresserForVegerRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (findAdresserForByggRequest) of message findAdresserForByggRequest does not match the default value (findAdresserForBygg)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForByggRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForByggResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForBygg/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findAdresserForByggResponse findAdresserForBygg(findAdresserForByggRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForByggRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForByggResponse")]
        System.Threading.Tasks.Task<findAdresserForByggResponse> findAdresserForByggAsync(findAdresserForByggRequest request);

        // CODEGEN: Generating message contract since the wrapper name (findAdresserForByggListRequest) of message findAdresserForByggListRequest does not match the default value (findAdresserForByggList)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForByggListRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForByggListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForByggList/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findAdresserForByggListResponse findAdresserForByggList(findAdresserForByggListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForByggListRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForByggListResponse")]
        System.Threading.Tasks.Task<findAdresserForByggListResponse> findAdresserForByggListAsync(findAdresserForByggListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresseIdForIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresseIdForIdentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresseIdForIdent/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        AdresseId findAdresseIdForIdent(AdresseIdent adresseIdent, MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresseIdForIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresseIdForIdentResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<AdresseId> findAdresseIdForIdentAsync(AdresseIdent adresseIdent, MatrikkelContext matrikkelContext);

        // CODEGEN: Generating message contract since the wrapper name (findAdresseIdsForIdentsRequest) of message findAdresseIdsForIdentsRequest does not match the default value (findAdresseIdsForIdents)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresseIdsForIdentsRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresseIdsForIdentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresseIdsForIdents/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findAdresseIdsForIdentsResponse findAdresseIdsForIdents(findAdresseIdsForIdentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresseIdsForIdentsRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresseIdsForIdentsResponse")]
        System.Threading.Tasks.Task<findAdresseIdsForIdentsResponse> findAdresseIdsForIdentsAsync(findAdresseIdsForIdentsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegIdForIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegIdForIdentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegIdForIdent/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        VegId findVegIdForIdent(VegIdent vegIdent, MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegIdForIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegIdForIdentResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<VegId> findVegIdForIdentAsync(VegIdent vegIdent, MatrikkelContext matrikkelContext);

        // CODEGEN: Generating message contract since the wrapper name (findVegIdsForIdentsRequest) of message findVegIdsForIdentsRequest does not match the default value (findVegIdsForIdents)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegIdsForIdentsRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegIdsForIdentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegIdsForIdents/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findVegIdsForIdentsResponse findVegIdsForIdents(findVegIdsForIdentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegIdsForIdentsRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegIdsForIdentsResponse")]
        System.Threading.Tasks.Task<findVegIdsForIdentsResponse> findVegIdsForIdentsAsync(findVegIdsForIdentsRequest request);

        // CODEGEN: Generating message contract since the wrapper name (findVegerForKommuneRequest) of message findVegerForKommuneRequest does not match the default value (findVegerForKommune)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegerForKommuneRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegerForKommuneResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegerForKommune/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findVegerForKommuneResponse findVegerForKommune(findVegerForKommuneRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegerForKommuneRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegerForKommuneResponse")]
        System.Threading.Tasks.Task<findVegerForKommuneResponse> findVegerForKommuneAsync(findVegerForKommuneRequest request);

        // CODEGEN: Generating message contract since the wrapper name (findVegerForKommunerRequest) of message findVegerForKommunerRequest does not match the default value (findVegerForKommuner)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegerForKommunerRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegerForKommunerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegerForKommuner/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findVegerForKommunerResponse findVegerForKommuner(findVegerForKommunerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegerForKommunerRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegerForKommunerResponse")]
        System.Threading.Tasks.Task<findVegerForKommunerResponse> findVegerForKommunerAsync(findVegerForKommunerRequest request);

        // CODEGEN: Generating message contract since the wrapper name (findAdressemerkeBestillingerRequest) of message findAdressemerkeBestillingerRequest does not match the default value (findAdressemerkeBestillinger)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdressemerkeBestillingerRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdressemerkeBestillingerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdressemerkeBestillinger/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findAdressemerkeBestillingerResponse findAdressemerkeBestillinger(findAdressemerkeBestillingerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdressemerkeBestillingerRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdressemerkeBestillingerResponse")]
        System.Threading.Tasks.Task<findAdressemerkeBestillingerResponse> findAdressemerkeBestillingerAsync(findAdressemerkeBestillingerRequest request);

        // CODEGEN: Generating message contract since the wrapper name (findAdresserRequest) of message findAdresserRequest does not match the default value (findAdresser)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresser/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findAdresserResponse findAdresser(findAdresserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserResponse")]
        System.Threading.Tasks.Task<findAdresserResponse> findAdresserAsync(findAdresserRequest request);

        // CODEGEN: Generating message contract since the wrapper name (findNavarendeAdresseIdenterForAdresseIdentRequest) of message findNavarendeAdresseIdenterForAdresseIdentRequest does not match the default value (findNavarendeAdresseIdenterForAdresseIdent)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dNavarendeAdresseIdenterForAdresseIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dNavarendeAdresseIdenterForAdresseIdentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dNavarendeAdresseIdenterForAdresseIdent/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findNavarendeAdresseIdenterForAdresseIdentResponse findNavarendeAdresseIdenterForAdresseIdent(findNavarendeAdresseIdenterForAdresseIdentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dNavarendeAdresseIdenterForAdresseIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dNavarendeAdresseIdenterForAdresseIdentResponse")]
        System.Threading.Tasks.Task<findNavarendeAdresseIdenterForAdresseIdentResponse> findNavarendeAdresseIdenterForAdresseIdentAsync(findNavarendeAdresseIdenterForAdresseIdentRequest request);

        // CODEGEN: Generating message contract since the wrapper name (findNavarendeAdresseIdentMapForAdresseIdenterRequest) of message findNavarendeAdresseIdentMapForAdresseIdenterRequest does not match the default value (findNavarendeAdresseIdentMapForAdresseIdenter)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dNavarendeAdresseIdentMapForAdresseIdenterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dNavarendeAdresseIdentMapForAdresseIdenterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dNavarendeAdresseIdentMapForAdresseIdenter/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findNavarendeAdresseIdentMapForAdresseIdenterResponse findNavarendeAdresseIdentMapForAdresseIdenter(findNavarendeAdresseIdentMapForAdresseIdenterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dNavarendeAdresseIdentMapForAdresseIdenterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dNavarendeAdresseIdentMapForAdresseIdenterResponse")]
        System.Threading.Tasks.Task<findNavarendeAdresseIdentMapForAdresseIdenterResponse> findNavarendeAdresseIdentMapForAdresseIdenterAsync(findNavarendeAdresseIdentMapForAdresseIdenterRequest request);

        // CODEGEN: Generating message contract since the wrapper name (findGamleAdresseIdenterForAdresseIdentRequest) of message findGamleAdresseIdenterForAdresseIdentRequest does not match the default value (findGamleAdresseIdenterForAdresseIdent)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dGamleAdresseIdenterForAdresseIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dGamleAdresseIdenterForAdresseIdentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dGamleAdresseIdenterForAdresseIdent/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findGamleAdresseIdenterForAdresseIdentResponse findGamleAdresseIdenterForAdresseIdent(findGamleAdresseIdenterForAdresseIdentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dGamleAdresseIdenterForAdresseIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dGamleAdresseIdenterForAdresseIdentResponse")]
        System.Threading.Tasks.Task<findGamleAdresseIdenterForAdresseIdentResponse> findGamleAdresseIdenterForAdresseIdentAsync(findGamleAdresseIdenterForAdresseIdentRequest request);

        // CODEGEN: Generating message contract since the wrapper name (findGamleAdresseIdenterMapForAdresseIdenterRequest) of message findGamleAdresseIdenterMapForAdresseIdenterRequest does not match the default value (findGamleAdresseIdenterMapForAdresseIdenter)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dGamleAdresseIdenterMapForAdresseIdenterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dGamleAdresseIdenterMapForAdresseIdenterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dGamleAdresseIdenterMapForAdresseIdenter/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findGamleAdresseIdenterMapForAdresseIdenterResponse findGamleAdresseIdenterMapForAdresseIdenter(findGamleAdresseIdenterMapForAdresseIdenterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dGamleAdresseIdenterMapForAdresseIdenterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dGamleAdresseIdenterMapForAdresseIdenterResponse")]
        System.Threading.Tasks.Task<findGamleAdresseIdenterMapForAdresseIdenterResponse> findGamleAdresseIdenterMapForAdresseIdenterAsync(findGamleAdresseIdenterMapForAdresseIdenterRequest request);

        // CODEGEN: Generating message contract since the wrapper name (findKretserForPunktRequest) of message findKretserForPunktRequest does not match the default value (findKretserForPunkt)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dKretserForPunktRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dKretserForPunktResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dKretserForPunkt/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findKretserForPunktResponse findKretserForPunkt(findKretserForPunktRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dKretserForPunktRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dKretserForPunktResponse")]
        System.Threading.Tasks.Task<findKretserForPunktResponse> findKretserForPunktAsync(findKretserForPunktRequest request);

        // CODEGEN: Generating message contract since the wrapper name (finnesAnnenVegadresseMedSammeIdentRequest) of message finnesAnnenVegadresseMedSammeIdentRequest does not match the default value (finnesAnnenVegadresseMedSammeIdent)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "nesAnnenVegadresseMedSammeIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "nesAnnenVegadresseMedSammeIdentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "nesAnnenVegadresseMedSammeIdent/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        finnesAnnenVegadresseMedSammeIdentResponse finnesAnnenVegadresseMedSammeIdent(finnesAnnenVegadresseMedSammeIdentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "nesAnnenVegadresseMedSammeIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "nesAnnenVegadresseMedSammeIdentResponse")]
        System.Threading.Tasks.Task<finnesAnnenVegadresseMedSammeIdentResponse> finnesAnnenVegadresseMedSammeIdentAsync(finnesAnnenVegadresseMedSammeIdentRequest request);

        // CODEGEN: Generating message contract since the wrapper name (finnesAnnenMatrikkeladresseMedSammeIdentRequest) of message finnesAnnenMatrikkeladresseMedSammeIdentRequest does not match the default value (finnesAnnenMatrikkeladresseMedSammeIdent)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "nesAnnenMatrikkeladresseMedSammeIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "nesAnnenMatrikkeladresseMedSammeIdentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "nesAnnenMatrikkeladresseMedSammeIdent/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        finnesAnnenMatrikkeladresseMedSammeIdentResponse finnesAnnenMatrikkeladresseMedSammeIdent(finnesAnnenMatrikkeladresseMedSammeIdentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "nesAnnenMatrikkeladresseMedSammeIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "nesAnnenMatrikkeladresseMedSammeIdentResponse")]
        System.Threading.Tasks.Task<finnesAnnenMatrikkeladresseMedSammeIdentResponse> finnesAnnenMatrikkeladresseMedSammeIdentAsync(finnesAnnenMatrikkeladresseMedSammeIdentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/cou" +
            "ntVegadresseRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/cou" +
            "ntVegadresseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/cou" +
            "ntVegadresse/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        int countVegadresse(KommuneId kommuneId, int adressekode, MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/cou" +
            "ntVegadresseRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/cou" +
            "ntVegadresseResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<int> countVegadresseAsync(KommuneId kommuneId, int adressekode, MatrikkelContext matrikkelContext);

        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dNesteLedigeUndernummerRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dNesteLedigeUndernummerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dNesteLedigeUndernummer/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        int findNesteLedigeUndernummer(KommuneId kommuneId, int gardsnummer, int bruksnummer, int festenummer, MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dNesteLedigeUndernummerRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dNesteLedigeUndernummerResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<int> findNesteLedigeUndernummerAsync(KommuneId kommuneId, int gardsnummer, int bruksnummer, int festenummer, MatrikkelContext matrikkelContext);

        // CODEGEN: Generating message contract since the wrapper name (findVegadresseRequest) of message findVegadresseRequest does not match the default value (findVegadresse)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegadresseRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegadresseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegadresse/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findVegadresseResponse findVegadresse(findVegadresseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegadresseRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegadresseResponse")]
        System.Threading.Tasks.Task<findVegadresseResponse> findVegadresseAsync(findVegadresseRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dMatrikkeladresseRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dMatrikkeladresseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dMatrikkeladresse/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        MatrikkeladresseId findMatrikkeladresse(KommuneId kommuneId, int gardsnummer, int bruksnummer, int festenummer, int undernummer, MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dMatrikkeladresseRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dMatrikkeladresseResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<MatrikkeladresseId> findMatrikkeladresseAsync(KommuneId kommuneId, int gardsnummer, int bruksnummer, int festenummer, int undernummer, MatrikkelContext matrikkelContext);

        // CODEGEN: Generating message contract since the wrapper name (findAdresseInfoObjekterRequest) of message findAdresseInfoObjekterRequest does not match the default value (findAdresseInfoObjekter)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresseInfoObjekterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresseInfoObjekterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresseInfoObjekter/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findAdresseInfoObjekterResponse findAdresseInfoObjekter(findAdresseInfoObjekterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresseInfoObjekterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresseInfoObjekterResponse")]
        System.Threading.Tasks.Task<findAdresseInfoObjekterResponse> findAdresseInfoObjekterAsync(findAdresseInfoObjekterRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dPostnummeromradeRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dPostnummeromradeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dPostnummeromrade/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        PostnummeromradeId findPostnummeromrade(string postnr, MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dPostnummeromradeRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dPostnummeromradeResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<PostnummeromradeId> findPostnummeromradeAsync(string postnr, MatrikkelContext matrikkelContext);

        // CODEGEN: Generating message contract since the wrapper name (findKretserForKretstypeRequest) of message findKretserForKretstypeRequest does not match the default value (findKretserForKretstype)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dKretserForKretstypeRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dKretserForKretstypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dKretserForKretstype/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findKretserForKretstypeResponse findKretserForKretstype(findKretserForKretstypeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dKretserForKretstypeRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dKretserForKretstypeResponse")]
        System.Threading.Tasks.Task<findKretserForKretstypeResponse> findKretserForKretstypeAsync(findKretserForKretstypeRequest request);

        // CODEGEN: Generating message contract since the wrapper name (findKommunaleKretstyperRequest) of message findKommunaleKretstyperRequest does not match the default value (findKommunaleKretstyper)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dKommunaleKretstyperRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dKommunaleKretstyperResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dKommunaleKretstyper/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findKommunaleKretstyperResponse findKommunaleKretstyper(findKommunaleKretstyperRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dKommunaleKretstyperRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dKommunaleKretstyperResponse")]
        System.Threading.Tasks.Task<findKommunaleKretstyperResponse> findKommunaleKretstyperAsync(findKommunaleKretstyperRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "nesAnnenKretsMedSammeIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "nesAnnenKretsMedSammeIdentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "nesAnnenKretsMedSammeIdent/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        bool finnesAnnenKretsMedSammeIdent(KretsId kretsId, KretsIdent kretsIdent, MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "nesAnnenKretsMedSammeIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "nesAnnenKretsMedSammeIdentResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<bool> finnesAnnenKretsMedSammeIdentAsync(KretsId kretsId, KretsIdent kretsIdent, MatrikkelContext matrikkelContext);

        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "nesAdresseMedKretsIKommuneRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "nesAdresseMedKretsIKommuneResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "nesAdresseMedKretsIKommune/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        bool finnesAdresseMedKretsIKommune(KretsId kretsId, KommuneId kommuneId, MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "nesAdresseMedKretsIKommuneRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "nesAdresseMedKretsIKommuneResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<bool> finnesAdresseMedKretsIKommuneAsync(KretsId kretsId, KommuneId kommuneId, MatrikkelContext matrikkelContext);

        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/cou" +
            "ntKretserForKretstypeRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/cou" +
            "ntKretserForKretstypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/cou" +
            "ntKretserForKretstype/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        int countKretserForKretstype(KretstypeKodeId kretstypeKodeId, MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/cou" +
            "ntKretserForKretstypeRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/cou" +
            "ntKretserForKretstypeResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<int> countKretserForKretstypeAsync(KretstypeKodeId kretstypeKodeId, MatrikkelContext matrikkelContext);

        // CODEGEN: Generating message contract since the wrapper name (findTettstedInfoObjekterRequest) of message findTettstedInfoObjekterRequest does not match the default value (findTettstedInfoObjekter)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dTettstedInfoObjekterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dTettstedInfoObjekterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dTettstedInfoObjekter/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findTettstedInfoObjekterResponse findTettstedInfoObjekter(findTettstedInfoObjekterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dTettstedInfoObjekterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dTettstedInfoObjekterResponse")]
        System.Threading.Tasks.Task<findTettstedInfoObjekterResponse> findTettstedInfoObjekterAsync(findTettstedInfoObjekterRequest request);

        // CODEGEN: Generating message contract since the wrapper name (findPoststedInfoObjekterRequest) of message findPoststedInfoObjekterRequest does not match the default value (findPoststedInfoObjekter)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dPoststedInfoObjekterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dPoststedInfoObjekterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dPoststedInfoObjekter/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findPoststedInfoObjekterResponse findPoststedInfoObjekter(findPoststedInfoObjekterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dPoststedInfoObjekterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dPoststedInfoObjekterResponse")]
        System.Threading.Tasks.Task<findPoststedInfoObjekterResponse> findPoststedInfoObjekterAsync(findPoststedInfoObjekterRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dObjekterForAdresseRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dObjekterForAdresseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dObjekterForAdresse/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        AdresseInfoTransfer findObjekterForAdresse(AdresseId adresseId, MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dObjekterForAdresseRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dObjekterForAdresseResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<AdresseInfoTransfer> findObjekterForAdresseAsync(AdresseId adresseId, MatrikkelContext matrikkelContext);

        // CODEGEN: Generating message contract since the wrapper name (findVegHistorikkerRequest) of message findVegHistorikkerRequest does not match the default value (findVegHistorikker)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegHistorikkerRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegHistorikkerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegHistorikker/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findVegHistorikkerResponse findVegHistorikker(findVegHistorikkerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegHistorikkerRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dVegHistorikkerResponse")]
        System.Threading.Tasks.Task<findVegHistorikkerResponse> findVegHistorikkerAsync(findVegHistorikkerRequest request);

        // CODEGEN: Generating message contract since the wrapper name (findAdresserForSelectionPolygonRequest) of message findAdresserForSelectionPolygonRequest does not match the default value (findAdresserForSelectionPolygon)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForSelectionPolygonRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForSelectionPolygonResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForSelectionPolygon/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findAdresserForSelectionPolygonResponse findAdresserForSelectionPolygon(findAdresserForSelectionPolygonRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForSelectionPolygonRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dAdresserForSelectionPolygonResponse")]
        System.Threading.Tasks.Task<findAdresserForSelectionPolygonResponse> findAdresserForSelectionPolygonAsync(findAdresserForSelectionPolygonRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dKretsRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dKretsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dKrets/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        KretsId findKrets(KommuneId id, KretstypeKodeId kretstypeKodeId, int kretsnr, MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dKretsRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "dKretsResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<KretsId> findKretsAsync(KommuneId id, KretstypeKodeId kretstypeKodeId, int kretsnr, MatrikkelContext matrikkelContext);

        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "nesAnnetKirkesognMedSammeOrganisasjonsnummerRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "nesAnnetKirkesognMedSammeOrganisasjonsnummerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "nesAnnetKirkesognMedSammeOrganisasjonsnummer/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        bool finnesAnnetKirkesognMedSammeOrganisasjonsnummer(KretsId kretsId, KirkesognIdent ident, string organisasjonsnummer, MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "nesAnnetKirkesognMedSammeOrganisasjonsnummerRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse/AdresseService/fin" +
            "nesAnnetKirkesognMedSammeOrganisasjonsnummerResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<bool> finnesAnnetKirkesognMedSammeOrganisasjonsnummerAsync(KretsId kretsId, KirkesognIdent ident, string organisasjonsnummer, MatrikkelContext matrikkelContext);
    }
}
