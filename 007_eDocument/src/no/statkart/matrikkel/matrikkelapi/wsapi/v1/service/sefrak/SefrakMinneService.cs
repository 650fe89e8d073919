namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.sefrak {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak", ConfigurationName="no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.sefrak.SefrakMinneService")]
    public interface SefrakMinneService {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakMinneIdForIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakMinneIdForIdentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakMinneIdForIdent/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        eDocument.Integration.Matrikkel.Services.SefrakMinneId findSefrakMinneIdForIdent(eDocument.Integration.Matrikkel.Services.SefrakIdent sefrakIdent, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakMinneIdForIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakMinneIdForIdentResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<eDocument.Integration.Matrikkel.Services.SefrakMinneId> findSefrakMinneIdForIdentAsync(eDocument.Integration.Matrikkel.Services.SefrakIdent sefrakIdent, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakMinneIdsForIdentsRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakMinneIdsForIdentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakMinneIdsForIdents/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findSefrakMinneIdsForIdentsResponse findSefrakMinneIdsForIdents(findSefrakMinneIdsForIdentsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakMinneIdsForIdentsRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakMinneIdsForIdentsResponse")]
        System.Threading.Tasks.Task<findSefrakMinneIdsForIdentsResponse> findSefrakMinneIdsForIdentsAsync(findSefrakMinneIdsForIdentsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakMinnerForByggRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakMinnerForByggResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakMinnerForBygg/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findSefrakMinnerForByggResponse findSefrakMinnerForBygg(findSefrakMinnerForByggRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakMinnerForByggRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakMinnerForByggResponse")]
        System.Threading.Tasks.Task<findSefrakMinnerForByggResponse> findSefrakMinnerForByggAsync(findSefrakMinnerForByggRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakMinnerForByggListRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakMinnerForByggListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakMinnerForByggList/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findSefrakMinnerForByggListResponse findSefrakMinnerForByggList(findSefrakMinnerForByggListRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakMinnerForByggListRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakMinnerForByggListResponse")]
        System.Threading.Tasks.Task<findSefrakMinnerForByggListResponse> findSefrakMinnerForByggListAsync(findSefrakMinnerForByggListRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakminnerForBygningRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakminnerForBygningResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakminnerForBygning/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        findSefrakminnerForBygningResponse findSefrakminnerForBygning(findSefrakminnerForBygningRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakminnerForBygningRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakminnerForBygningResponse")]
        System.Threading.Tasks.Task<findSefrakminnerForBygningResponse> findSefrakminnerForBygningAsync(findSefrakminnerForBygningRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakminneRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakminneResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "Sefrakminne/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        eDocument.Integration.Matrikkel.Services.SefrakMinneId findSefrakminne(eDocument.Integration.Matrikkel.Services.KommuneId KommuneId, int registreringskretsnr, int huslopenr, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakminneRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakminneResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<eDocument.Integration.Matrikkel.Services.SefrakMinneId> findSefrakminneAsync(eDocument.Integration.Matrikkel.Services.KommuneId KommuneId, int registreringskretsnr, int huslopenr, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakMinneInfoObjektRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakMinneInfoObjektResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakMinneInfoObjekt/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        eDocument.Integration.Matrikkel.Services.SefrakMinneKartInfo findSefrakMinneInfoObjekt(eDocument.Integration.Matrikkel.Services.ByggId byggId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakMinneInfoObjektRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak/SefrakMinneService/find" +
            "SefrakMinneInfoObjektResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<eDocument.Integration.Matrikkel.Services.SefrakMinneKartInfo> findSefrakMinneInfoObjektAsync(eDocument.Integration.Matrikkel.Services.ByggId byggId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
    }
}
