namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning {
    using eDocument.Integration.Matrikkel.Services;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class BygningServiceClient : System.ServiceModel.ClientBase<BygningService>, BygningService {
        
        public BygningServiceClient() {
        }
        
        public BygningServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public BygningServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BygningServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BygningServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findByggEnkelResponse BygningService.findByggEnkel(findByggEnkelRequest request) {
            return base.Channel.findByggEnkel(request);
        }
        
        public ByggId[] findByggEnkel(EnkelByggSokModel enkelByggSokModel, MatrikkelContext matrikkelContext) {
            findByggEnkelRequest inValue = new findByggEnkelRequest();
            inValue.enkelByggSokModel = enkelByggSokModel;
            inValue.matrikkelContext = matrikkelContext;
            findByggEnkelResponse retVal = ((BygningService)(this)).findByggEnkel(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findByggEnkelResponse> BygningService.findByggEnkelAsync(findByggEnkelRequest request) {
            return base.Channel.findByggEnkelAsync(request);
        }
        
        public System.Threading.Tasks.Task<findByggEnkelResponse> findByggEnkelAsync(EnkelByggSokModel enkelByggSokModel, MatrikkelContext matrikkelContext) {
            findByggEnkelRequest inValue = new findByggEnkelRequest();
            inValue.enkelByggSokModel = enkelByggSokModel;
            inValue.matrikkelContext = matrikkelContext;
            return ((BygningService)(this)).findByggEnkelAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findAlleBygningstypeKoderResponse BygningService.findAlleBygningstypeKoder(findAlleBygningstypeKoderRequest request) {
            return base.Channel.findAlleBygningstypeKoder(request);
        }
        
        public BygningstypeKodeId[] findAlleBygningstypeKoder(MatrikkelContext matrikkelContext) {
            findAlleBygningstypeKoderRequest inValue = new findAlleBygningstypeKoderRequest();
            inValue.matrikkelContext = matrikkelContext;
            findAlleBygningstypeKoderResponse retVal = ((BygningService)(this)).findAlleBygningstypeKoder(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findAlleBygningstypeKoderResponse> BygningService.findAlleBygningstypeKoderAsync(findAlleBygningstypeKoderRequest request) {
            return base.Channel.findAlleBygningstypeKoderAsync(request);
        }
        
        public System.Threading.Tasks.Task<findAlleBygningstypeKoderResponse> findAlleBygningstypeKoderAsync(MatrikkelContext matrikkelContext) {
            findAlleBygningstypeKoderRequest inValue = new findAlleBygningstypeKoderRequest();
            inValue.matrikkelContext = matrikkelContext;
            return ((BygningService)(this)).findAlleBygningstypeKoderAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findByggForKommuneResponse BygningService.findByggForKommune(findByggForKommuneRequest request) {
            return base.Channel.findByggForKommune(request);
        }
        
        public ByggId[] findByggForKommune(KommuneId kommuneId, MatrikkelContext matrikkelContext) {
            findByggForKommuneRequest inValue = new findByggForKommuneRequest();
            inValue.kommuneId = kommuneId;
            inValue.matrikkelContext = matrikkelContext;
            findByggForKommuneResponse retVal = ((BygningService)(this)).findByggForKommune(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findByggForKommuneResponse> BygningService.findByggForKommuneAsync(findByggForKommuneRequest request) {
            return base.Channel.findByggForKommuneAsync(request);
        }
        
        public System.Threading.Tasks.Task<findByggForKommuneResponse> findByggForKommuneAsync(KommuneId kommuneId, MatrikkelContext matrikkelContext) {
            findByggForKommuneRequest inValue = new findByggForKommuneRequest();
            inValue.kommuneId = kommuneId;
            inValue.matrikkelContext = matrikkelContext;
            return ((BygningService)(this)).findByggForKommuneAsync(inValue);
        }
        
        public ByggId findByggIdForIdent(ByggIdent byggIdent, MatrikkelContext matrikkelContext) {
            return base.Channel.findByggIdForIdent(byggIdent, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<ByggId> findByggIdForIdentAsync(ByggIdent byggIdent, MatrikkelContext matrikkelContext) {
            return base.Channel.findByggIdForIdentAsync(byggIdent, matrikkelContext);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findByggIdsForIdentsResponse BygningService.findByggIdsForIdents(findByggIdsForIdentsRequest request) {
            return base.Channel.findByggIdsForIdents(request);
        }
        
        public ByggIdentTilByggIdMapEntry[] findByggIdsForIdents(ByggIdent[] byggIdentList, MatrikkelContext matrikkelContext) {
            findByggIdsForIdentsRequest inValue = new findByggIdsForIdentsRequest();
            inValue.byggIdentList = byggIdentList;
            inValue.matrikkelContext = matrikkelContext;
            findByggIdsForIdentsResponse retVal = ((BygningService)(this)).findByggIdsForIdents(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findByggIdsForIdentsResponse> BygningService.findByggIdsForIdentsAsync(findByggIdsForIdentsRequest request) {
            return base.Channel.findByggIdsForIdentsAsync(request);
        }
        
        public System.Threading.Tasks.Task<findByggIdsForIdentsResponse> findByggIdsForIdentsAsync(ByggIdent[] byggIdentList, MatrikkelContext matrikkelContext) {
            findByggIdsForIdentsRequest inValue = new findByggIdsForIdentsRequest();
            inValue.byggIdentList = byggIdentList;
            inValue.matrikkelContext = matrikkelContext;
            return ((BygningService)(this)).findByggIdsForIdentsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findByggForMatrikkelenhetResponse BygningService.findByggForMatrikkelenhet(findByggForMatrikkelenhetRequest request) {
            return base.Channel.findByggForMatrikkelenhet(request);
        }
        
        public ByggId[] findByggForMatrikkelenhet(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            findByggForMatrikkelenhetRequest inValue = new findByggForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.matrikkelContext = matrikkelContext;
            findByggForMatrikkelenhetResponse retVal = ((BygningService)(this)).findByggForMatrikkelenhet(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findByggForMatrikkelenhetResponse> BygningService.findByggForMatrikkelenhetAsync(findByggForMatrikkelenhetRequest request) {
            return base.Channel.findByggForMatrikkelenhetAsync(request);
        }
        
        public System.Threading.Tasks.Task<findByggForMatrikkelenhetResponse> findByggForMatrikkelenhetAsync(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            findByggForMatrikkelenhetRequest inValue = new findByggForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.matrikkelContext = matrikkelContext;
            return ((BygningService)(this)).findByggForMatrikkelenhetAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findByggForMatrikkelenheterResponse BygningService.findByggForMatrikkelenheter(findByggForMatrikkelenheterRequest request) {
            return base.Channel.findByggForMatrikkelenheter(request);
        }
        
        public MatrikkelenhetIdTilByggIdsMapEntry[] findByggForMatrikkelenheter(MatrikkelenhetId[] matrikkelenhetIdList, MatrikkelContext matrikkelContext) {
            findByggForMatrikkelenheterRequest inValue = new findByggForMatrikkelenheterRequest();
            inValue.matrikkelenhetIdList = matrikkelenhetIdList;
            inValue.matrikkelContext = matrikkelContext;
            findByggForMatrikkelenheterResponse retVal = ((BygningService)(this)).findByggForMatrikkelenheter(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findByggForMatrikkelenheterResponse> BygningService.findByggForMatrikkelenheterAsync(findByggForMatrikkelenheterRequest request) {
            return base.Channel.findByggForMatrikkelenheterAsync(request);
        }
        
        public System.Threading.Tasks.Task<findByggForMatrikkelenheterResponse> findByggForMatrikkelenheterAsync(MatrikkelenhetId[] matrikkelenhetIdList, MatrikkelContext matrikkelContext) {
            findByggForMatrikkelenheterRequest inValue = new findByggForMatrikkelenheterRequest();
            inValue.matrikkelenhetIdList = matrikkelenhetIdList;
            inValue.matrikkelContext = matrikkelContext;
            return ((BygningService)(this)).findByggForMatrikkelenheterAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findByggForAdresseResponse BygningService.findByggForAdresse(findByggForAdresseRequest request) {
            return base.Channel.findByggForAdresse(request);
        }
        
        public ByggId[] findByggForAdresse(AdresseId adresseId, MatrikkelContext matrikkelContext) {
            findByggForAdresseRequest inValue = new findByggForAdresseRequest();
            inValue.adresseId = adresseId;
            inValue.matrikkelContext = matrikkelContext;
            findByggForAdresseResponse retVal = ((BygningService)(this)).findByggForAdresse(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findByggForAdresseResponse> BygningService.findByggForAdresseAsync(findByggForAdresseRequest request) {
            return base.Channel.findByggForAdresseAsync(request);
        }
        
        public System.Threading.Tasks.Task<findByggForAdresseResponse> findByggForAdresseAsync(AdresseId adresseId, MatrikkelContext matrikkelContext) {
            findByggForAdresseRequest inValue = new findByggForAdresseRequest();
            inValue.adresseId = adresseId;
            inValue.matrikkelContext = matrikkelContext;
            return ((BygningService)(this)).findByggForAdresseAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findByggForAdresserResponse BygningService.findByggForAdresser(findByggForAdresserRequest request) {
            return base.Channel.findByggForAdresser(request);
        }
        
        public AdresseIdTilByggIdsMapEntry[] findByggForAdresser(AdresseId[] adresseIdList, MatrikkelContext matrikkelContext) {
            findByggForAdresserRequest inValue = new findByggForAdresserRequest();
            inValue.adresseIdList = adresseIdList;
            inValue.matrikkelContext = matrikkelContext;
            findByggForAdresserResponse retVal = ((BygningService)(this)).findByggForAdresser(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findByggForAdresserResponse> BygningService.findByggForAdresserAsync(findByggForAdresserRequest request) {
            return base.Channel.findByggForAdresserAsync(request);
        }
        
        public System.Threading.Tasks.Task<findByggForAdresserResponse> findByggForAdresserAsync(AdresseId[] adresseIdList, MatrikkelContext matrikkelContext) {
            findByggForAdresserRequest inValue = new findByggForAdresserRequest();
            inValue.adresseIdList = adresseIdList;
            inValue.matrikkelContext = matrikkelContext;
            return ((BygningService)(this)).findByggForAdresserAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findByggResponse BygningService.findBygg(findByggRequest request) {
            return base.Channel.findBygg(request);
        }
        
        public ByggId[] findBygg(ByggsokModel byggsokModel, MatrikkelContext matrikkelContext) {
            findByggRequest inValue = new findByggRequest();
            inValue.byggsokModel = byggsokModel;
            inValue.matrikkelContext = matrikkelContext;
            findByggResponse retVal = ((BygningService)(this)).findBygg(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findByggResponse> BygningService.findByggAsync(findByggRequest request) {
            return base.Channel.findByggAsync(request);
        }
        
        public System.Threading.Tasks.Task<findByggResponse> findByggAsync(ByggsokModel byggsokModel, MatrikkelContext matrikkelContext) {
            findByggRequest inValue = new findByggRequest();
            inValue.byggsokModel = byggsokModel;
            inValue.matrikkelContext = matrikkelContext;
            return ((BygningService)(this)).findByggAsync(inValue);
        }
        
        public BygningId findBygning(long bygningsnr, MatrikkelContext matrikkelContext) {
            return base.Channel.findBygning(bygningsnr, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<BygningId> findBygningAsync(long bygningsnr, MatrikkelContext matrikkelContext) {
            return base.Channel.findBygningAsync(bygningsnr, matrikkelContext);
        }
        
        public bool existsAktivBruksenhetForMatrikkelenhet(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            return base.Channel.existsAktivBruksenhetForMatrikkelenhet(matrikkelenhetId, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<bool> existsAktivBruksenhetForMatrikkelenhetAsync(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            return base.Channel.existsAktivBruksenhetForMatrikkelenhetAsync(matrikkelenhetId, matrikkelContext);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findBygningInfoObjekterResponse BygningService.findBygningInfoObjekter(findBygningInfoObjekterRequest request) {
            return base.Channel.findBygningInfoObjekter(request);
        }
        
        public BygningBokInfo[] findBygningInfoObjekter(ByggsokModel model, MatrikkelContext matrikkelContext) {
            findBygningInfoObjekterRequest inValue = new findBygningInfoObjekterRequest();
            inValue.model = model;
            inValue.matrikkelContext = matrikkelContext;
            findBygningInfoObjekterResponse retVal = ((BygningService)(this)).findBygningInfoObjekter(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findBygningInfoObjekterResponse> BygningService.findBygningInfoObjekterAsync(findBygningInfoObjekterRequest request) {
            return base.Channel.findBygningInfoObjekterAsync(request);
        }
        
        public System.Threading.Tasks.Task<findBygningInfoObjekterResponse> findBygningInfoObjekterAsync(ByggsokModel model, MatrikkelContext matrikkelContext) {
            findBygningInfoObjekterRequest inValue = new findBygningInfoObjekterRequest();
            inValue.model = model;
            inValue.matrikkelContext = matrikkelContext;
            return ((BygningService)(this)).findBygningInfoObjekterAsync(inValue);
        }
        
        public BygningsendringId findBygningsendring(long bygningsnr, int lopenr, MatrikkelContext matrikkelContext) {
            return base.Channel.findBygningsendring(bygningsnr, lopenr, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<BygningsendringId> findBygningsendringAsync(long bygningsnr, int lopenr, MatrikkelContext matrikkelContext) {
            return base.Channel.findBygningsendringAsync(bygningsnr, lopenr, matrikkelContext);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findBygningsendringerForBygningResponse BygningService.findBygningsendringerForBygning(findBygningsendringerForBygningRequest request) {
            return base.Channel.findBygningsendringerForBygning(request);
        }
        
        public BygningsendringId[] findBygningsendringerForBygning(BygningId bygningId, MatrikkelContext matrikkelContext) {
            findBygningsendringerForBygningRequest inValue = new findBygningsendringerForBygningRequest();
            inValue.bygningId = bygningId;
            inValue.matrikkelContext = matrikkelContext;
            findBygningsendringerForBygningResponse retVal = ((BygningService)(this)).findBygningsendringerForBygning(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findBygningsendringerForBygningResponse> BygningService.findBygningsendringerForBygningAsync(findBygningsendringerForBygningRequest request) {
            return base.Channel.findBygningsendringerForBygningAsync(request);
        }
        
        public System.Threading.Tasks.Task<findBygningsendringerForBygningResponse> findBygningsendringerForBygningAsync(BygningId bygningId, MatrikkelContext matrikkelContext) {
            findBygningsendringerForBygningRequest inValue = new findBygningsendringerForBygningRequest();
            inValue.bygningId = bygningId;
            inValue.matrikkelContext = matrikkelContext;
            return ((BygningService)(this)).findBygningsendringerForBygningAsync(inValue);
        }
        
        public ByggrelatertInfoTransfer findObjekterForBygg(ByggId byggId, MatrikkelContext matrikkelContext) {
            return base.Channel.findObjekterForBygg(byggId, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<ByggrelatertInfoTransfer> findObjekterForByggAsync(ByggId byggId, MatrikkelContext matrikkelContext) {
            return base.Channel.findObjekterForByggAsync(byggId, matrikkelContext);
        }
        
        public int findAntallBygningsendringer(BygningId bygningId, MatrikkelContext matrikkelContext) {
            return base.Channel.findAntallBygningsendringer(bygningId, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<int> findAntallBygningsendringerAsync(BygningId bygningId, MatrikkelContext matrikkelContext) {
            return base.Channel.findAntallBygningsendringerAsync(bygningId, matrikkelContext);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findByggForSelectionPolygonResponse BygningService.findByggForSelectionPolygon(findByggForSelectionPolygonRequest request) {
            return base.Channel.findByggForSelectionPolygon(request);
        }
        
        public ByggId[] findByggForSelectionPolygon(SelectionPolygon selectionPolygon, MatrikkelContext matrikkelContext) {
            findByggForSelectionPolygonRequest inValue = new findByggForSelectionPolygonRequest();
            inValue.selectionPolygon = selectionPolygon;
            inValue.matrikkelContext = matrikkelContext;
            findByggForSelectionPolygonResponse retVal = ((BygningService)(this)).findByggForSelectionPolygon(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findByggForSelectionPolygonResponse> BygningService.findByggForSelectionPolygonAsync(findByggForSelectionPolygonRequest request) {
            return base.Channel.findByggForSelectionPolygonAsync(request);
        }
        
        public System.Threading.Tasks.Task<findByggForSelectionPolygonResponse> findByggForSelectionPolygonAsync(SelectionPolygon selectionPolygon, MatrikkelContext matrikkelContext) {
            findByggForSelectionPolygonRequest inValue = new findByggForSelectionPolygonRequest();
            inValue.selectionPolygon = selectionPolygon;
            inValue.matrikkelContext = matrikkelContext;
            return ((BygningService)(this)).findByggForSelectionPolygonAsync(inValue);
        }
        
        public BygningId findBygningFlyttet(long bygningsnr, MatrikkelContext matrikkelContext) {
            return base.Channel.findBygningFlyttet(bygningsnr, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<BygningId> findBygningFlyttetAsync(long bygningsnr, MatrikkelContext matrikkelContext) {
            return base.Channel.findBygningFlyttetAsync(bygningsnr, matrikkelContext);
        }
        
        public bool finnesAnnenBygningMedSammeIdent(BygningId bygningId, long bygningsnr, MatrikkelContext matrikkelContext) {
            return base.Channel.finnesAnnenBygningMedSammeIdent(bygningId, bygningsnr, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<bool> finnesAnnenBygningMedSammeIdentAsync(BygningId bygningId, long bygningsnr, MatrikkelContext matrikkelContext) {
            return base.Channel.finnesAnnenBygningMedSammeIdentAsync(bygningId, bygningsnr, matrikkelContext);
        }
        
        public bool finnesAnnenBygningsendringMedSammeIdent(BygningsendringId bygningsendringId, BygningId bygningId, int lopenr, MatrikkelContext matrikkelContext) {
            return base.Channel.finnesAnnenBygningsendringMedSammeIdent(bygningsendringId, bygningId, lopenr, matrikkelContext);
        }

        public System.Threading.Tasks.Task<bool> finnesAnnenBygningsendringMedSammeIdentAsync(BygningsendringId bygningsendringId, BygningId bygningId, int lopenr, MatrikkelContext matrikkelContext) {
            return base.Channel.finnesAnnenBygningsendringMedSammeIdentAsync(bygningsendringId, bygningId, lopenr, matrikkelContext);
        }
    }
}

namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse {
    using eDocument.Integration.Matrikkel.Services;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findVegerMedNavn", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped=true)]
    public class findVegerMedNavnRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=0)]
        public KommuneId kommuneId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=1)]
        public int adressekode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string adressenavn;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? adressenavnFonetisk;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=4)]
        public MatrikkelContext matrikkelContext;
        
        public findVegerMedNavnRequest() {
        }
        
        public findVegerMedNavnRequest(KommuneId kommuneId, int adressekode, string adressenavn, bool? adressenavnFonetisk, MatrikkelContext matrikkelContext) {
            this.kommuneId = kommuneId;
            this.adressekode = adressekode;
            this.adressenavn = adressenavn;
            this.adressenavnFonetisk = adressenavnFonetisk;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findVegerMedNavnResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped=true)]
    public class findVegerMedNavnResponse {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order=0)]
        public VegId[] @return;
        
        public findVegerMedNavnResponse() {
        }
        
        public findVegerMedNavnResponse(VegId[] @return) {
            this.@return = @return;
        }
    }
}
