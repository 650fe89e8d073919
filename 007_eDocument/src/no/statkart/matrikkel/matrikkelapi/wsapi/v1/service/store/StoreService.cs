namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.store {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store", ConfigurationName="no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.store.StoreService")]
    public interface StoreService {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store/StoreService/getObjec" +
            "tsRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store/StoreService/getObjec" +
            "tsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store/StoreService/getObjec" +
            "ts/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getObjectsResponse getObjects(getObjectsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store/StoreService/getObjec" +
            "tsRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store/StoreService/getObjec" +
            "tsResponse")]
        System.Threading.Tasks.Task<getObjectsResponse> getObjectsAsync(getObjectsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store/StoreService/getObjec" +
            "tsIgnoreMissingRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store/StoreService/getObjec" +
            "tsIgnoreMissingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store/StoreService/getObjec" +
            "tsIgnoreMissing/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getObjectsIgnoreMissingResponse getObjectsIgnoreMissing(getObjectsIgnoreMissingRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store/StoreService/getObjec" +
            "tsIgnoreMissingRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store/StoreService/getObjec" +
            "tsIgnoreMissingResponse")]
        System.Threading.Tasks.Task<getObjectsIgnoreMissingResponse> getObjectsIgnoreMissingAsync(getObjectsIgnoreMissingRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store/StoreService/getVersi" +
            "onsRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store/StoreService/getVersi" +
            "onsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store/StoreService/getVersi" +
            "ons/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getVersionsResponse getVersions(getVersionsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store/StoreService/getVersi" +
            "onsRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store/StoreService/getVersi" +
            "onsResponse")]
        System.Threading.Tasks.Task<getVersionsResponse> getVersionsAsync(getVersionsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store/StoreService/getVersi" +
            "onsForListRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store/StoreService/getVersi" +
            "onsForListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store/StoreService/getVersi" +
            "onsForList/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getVersionsForListResponse getVersionsForList(getVersionsForListRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store/StoreService/getVersi" +
            "onsForListRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store/StoreService/getVersi" +
            "onsForListResponse")]
        System.Threading.Tasks.Task<getVersionsForListResponse> getVersionsForListAsync(getVersionsForListRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store/StoreService/getObject" +
            "Request", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store/StoreService/getObject" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store/StoreService/getObject" +
            "/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        eDocument.Integration.Matrikkel.Services.MatrikkelBubbleObject getObject(eDocument.Integration.Matrikkel.Services.MatrikkelBubbleId id, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store/StoreService/getObject" +
            "Request", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/store/StoreService/getObject" +
            "Response")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<eDocument.Integration.Matrikkel.Services.MatrikkelBubbleObject> getObjectAsync(eDocument.Integration.Matrikkel.Services.MatrikkelBubbleId id, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
    }
}
