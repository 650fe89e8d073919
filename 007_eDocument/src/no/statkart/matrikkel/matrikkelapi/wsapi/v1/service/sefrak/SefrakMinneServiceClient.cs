namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.sefrak {
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using eDocument.Integration.Matrikkel.Services;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SefrakMinneServiceClient : System.ServiceModel.ClientBase<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.sefrak.SefrakMinneService>, no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.sefrak.SefrakMinneService {
        public SefrakMinneServiceClient() {
        }
        
        public SefrakMinneServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SefrakMinneServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SefrakMinneServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SefrakMinneServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public SefrakMinneId findSefrakMinneIdForIdent(SefrakIdent sefrakIdent, MatrikkelContext matrikkelContext) {
            return base.Channel.findSefrakMinneIdForIdent(sefrakIdent, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<SefrakMinneId> findSefrakMinneIdForIdentAsync(SefrakIdent sefrakIdent, MatrikkelContext matrikkelContext) {
            return base.Channel.findSefrakMinneIdForIdentAsync(sefrakIdent, matrikkelContext);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findSefrakMinneIdsForIdentsResponse SefrakMinneService.findSefrakMinneIdsForIdents(findSefrakMinneIdsForIdentsRequest request) {
            return base.Channel.findSefrakMinneIdsForIdents(request);
        }
        
        public SefrakIdentTilSefrakMinneIdMapEntry[] findSefrakMinneIdsForIdents(SefrakIdent[] sefrakIdents, MatrikkelContext matrikkelContext) {
            findSefrakMinneIdsForIdentsRequest inValue = new findSefrakMinneIdsForIdentsRequest();
            inValue.sefrakIdents = sefrakIdents;
            inValue.matrikkelContext = matrikkelContext;
            findSefrakMinneIdsForIdentsResponse retVal = ((SefrakMinneService)(this)).findSefrakMinneIdsForIdents(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findSefrakMinneIdsForIdentsResponse> SefrakMinneService.findSefrakMinneIdsForIdentsAsync(findSefrakMinneIdsForIdentsRequest request) {
            return base.Channel.findSefrakMinneIdsForIdentsAsync(request);
        }
        
        public System.Threading.Tasks.Task<findSefrakMinneIdsForIdentsResponse> findSefrakMinneIdsForIdentsAsync(SefrakIdent[] sefrakIdents, MatrikkelContext matrikkelContext) {
            findSefrakMinneIdsForIdentsRequest inValue = new findSefrakMinneIdsForIdentsRequest();
            inValue.sefrakIdents = sefrakIdents;
            inValue.matrikkelContext = matrikkelContext;
            return ((SefrakMinneService)(this)).findSefrakMinneIdsForIdentsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findSefrakMinnerForByggResponse SefrakMinneService.findSefrakMinnerForBygg(findSefrakMinnerForByggRequest request) {
            return base.Channel.findSefrakMinnerForBygg(request);
        }
        
        public SefrakMinneId[] findSefrakMinnerForBygg(ByggId byggId, MatrikkelContext matrikkelContext) {
            findSefrakMinnerForByggRequest inValue = new findSefrakMinnerForByggRequest();
            inValue.byggId = byggId;
            inValue.matrikkelContext = matrikkelContext;
            findSefrakMinnerForByggResponse retVal = ((SefrakMinneService)(this)).findSefrakMinnerForBygg(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findSefrakMinnerForByggResponse> SefrakMinneService.findSefrakMinnerForByggAsync(findSefrakMinnerForByggRequest request) {
            return base.Channel.findSefrakMinnerForByggAsync(request);
        }
        
        public System.Threading.Tasks.Task<findSefrakMinnerForByggResponse> findSefrakMinnerForByggAsync(ByggId byggId, MatrikkelContext matrikkelContext) {
            findSefrakMinnerForByggRequest inValue = new findSefrakMinnerForByggRequest();
            inValue.byggId = byggId;
            inValue.matrikkelContext = matrikkelContext;
            return ((SefrakMinneService)(this)).findSefrakMinnerForByggAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findSefrakMinnerForByggListResponse SefrakMinneService.findSefrakMinnerForByggList(findSefrakMinnerForByggListRequest request) {
            return base.Channel.findSefrakMinnerForByggList(request);
        }
        
        public ByggIdTilSefrakMinneIdsMapEntry[] findSefrakMinnerForByggList(ByggId[] byggIdList, MatrikkelContext matrikkelContext) {
            findSefrakMinnerForByggListRequest inValue = new findSefrakMinnerForByggListRequest();
            inValue.byggIdList = byggIdList;
            inValue.matrikkelContext = matrikkelContext;
            findSefrakMinnerForByggListResponse retVal = ((SefrakMinneService)(this)).findSefrakMinnerForByggList(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findSefrakMinnerForByggListResponse> SefrakMinneService.findSefrakMinnerForByggListAsync(findSefrakMinnerForByggListRequest request) {
            return base.Channel.findSefrakMinnerForByggListAsync(request);
        }
        
        public System.Threading.Tasks.Task<findSefrakMinnerForByggListResponse> findSefrakMinnerForByggListAsync(ByggId[] byggIdList, MatrikkelContext matrikkelContext) {
            findSefrakMinnerForByggListRequest inValue = new findSefrakMinnerForByggListRequest();
            inValue.byggIdList = byggIdList;
            inValue.matrikkelContext = matrikkelContext;
            return ((SefrakMinneService)(this)).findSefrakMinnerForByggListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findSefrakminnerForBygningResponse SefrakMinneService.findSefrakminnerForBygning(findSefrakminnerForBygningRequest request) {
            return base.Channel.findSefrakminnerForBygning(request);
        }
        
        public SefrakMinneId[] findSefrakminnerForBygning(ByggId byggId, MatrikkelContext matrikkelContext) {
            findSefrakminnerForBygningRequest inValue = new findSefrakminnerForBygningRequest();
            inValue.byggId = byggId;
            inValue.matrikkelContext = matrikkelContext;
            findSefrakminnerForBygningResponse retVal = ((SefrakMinneService)(this)).findSefrakminnerForBygning(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findSefrakminnerForBygningResponse> SefrakMinneService.findSefrakminnerForBygningAsync(findSefrakminnerForBygningRequest request) {
            return base.Channel.findSefrakminnerForBygningAsync(request);
        }
        
        public System.Threading.Tasks.Task<findSefrakminnerForBygningResponse> findSefrakminnerForBygningAsync(ByggId byggId, MatrikkelContext matrikkelContext) {
            findSefrakminnerForBygningRequest inValue = new findSefrakminnerForBygningRequest();
            inValue.byggId = byggId;
            inValue.matrikkelContext = matrikkelContext;
            return ((SefrakMinneService)(this)).findSefrakminnerForBygningAsync(inValue);
        }
        
        public SefrakMinneId findSefrakminne(KommuneId KommuneId, int registreringskretsnr, int huslopenr, MatrikkelContext matrikkelContext) {
            return base.Channel.findSefrakminne(KommuneId, registreringskretsnr, huslopenr, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<SefrakMinneId> findSefrakminneAsync(KommuneId KommuneId, int registreringskretsnr, int huslopenr, MatrikkelContext matrikkelContext) {
            return base.Channel.findSefrakminneAsync(KommuneId, registreringskretsnr, huslopenr, matrikkelContext);
        }
        
        public SefrakMinneKartInfo findSefrakMinneInfoObjekt(ByggId byggId, MatrikkelContext matrikkelContext) {
            return base.Channel.findSefrakMinneInfoObjekt(byggId, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<SefrakMinneKartInfo> findSefrakMinneInfoObjektAsync(ByggId byggId, MatrikkelContext matrikkelContext) {
            return base.Channel.findSefrakMinneInfoObjektAsync(byggId, matrikkelContext);
        }
    }
}
