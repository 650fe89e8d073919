namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kodeliste {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kodeliste", ConfigurationName="no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kodeliste.KodelisteService" +
        "")]
    public interface KodelisteService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kodeliste/KodelisteService/g" +
            "etKodelisterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kodeliste/KodelisteService/g" +
            "etKodelisterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kodeliste/KodelisteService/g" +
            "etKodelister/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        eDocument.Integration.Matrikkel.Services.KodelisteTransfer getKodelister(eDocument.Integration.Matrikkel.Services.Timestamp snapshotVersion, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kodeliste/KodelisteService/g" +
            "etKodelisterRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kodeliste/KodelisteService/g" +
            "etKodelisterResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<eDocument.Integration.Matrikkel.Services.KodelisteTransfer> getKodelisterAsync(eDocument.Integration.Matrikkel.Services.Timestamp snapshotVersion, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kodeliste/KodelisteService/g" +
            "etKodelisterEnkelRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kodeliste/KodelisteService/g" +
            "etKodelisterEnkelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kodeliste/KodelisteService/g" +
            "etKodelisterEnkel/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        eDocument.Integration.Matrikkel.Services.KodelisteTransfer getKodelisterEnkel(eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kodeliste/KodelisteService/g" +
            "etKodelisterEnkelRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kodeliste/KodelisteService/g" +
            "etKodelisterEnkelResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<eDocument.Integration.Matrikkel.Services.KodelisteTransfer> getKodelisterEnkelAsync(eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
    }
}
