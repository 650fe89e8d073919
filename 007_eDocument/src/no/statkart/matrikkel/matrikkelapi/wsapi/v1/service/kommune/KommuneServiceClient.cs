namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class KommuneServiceClient : System.ServiceModel.ClientBase<KommuneService>, no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService {
        
        public KommuneServiceClient() {
        }
        public KommuneServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        public KommuneServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        public KommuneServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        public KommuneServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public eDocument.Integration.Matrikkel.Services.KommuneId findKommuneIdForIdent(eDocument.Integration.Matrikkel.Services.KommuneIdent kommuneIdent, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return base.Channel.findKommuneIdForIdent(kommuneIdent, matrikkelContext);
        }

        public System.Threading.Tasks.Task<eDocument.Integration.Matrikkel.Services.KommuneId> findKommuneIdForIdentAsync(eDocument.Integration.Matrikkel.Services.KommuneIdent kommuneIdent, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return base.Channel.findKommuneIdForIdentAsync(kommuneIdent, matrikkelContext);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findKommuneIdsForIdentsResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService.findKommuneIdsForIdents(findKommuneIdsForIdentsRequest request) {
            return base.Channel.findKommuneIdsForIdents(request);
        }

        public eDocument.Integration.Matrikkel.Services.KommuneIdentTilKommuneIdMapEntry[] findKommuneIdsForIdents(eDocument.Integration.Matrikkel.Services.KommuneIdent[] kommuneIdents, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findKommuneIdsForIdentsRequest inValue = new findKommuneIdsForIdentsRequest();
            inValue.kommuneIdents = kommuneIdents;
            inValue.matrikkelContext = matrikkelContext;
            findKommuneIdsForIdentsResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService)(this)).findKommuneIdsForIdents(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findKommuneIdsForIdentsResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService.findKommuneIdsForIdentsAsync(findKommuneIdsForIdentsRequest request) {
            return base.Channel.findKommuneIdsForIdentsAsync(request);
        }

        public System.Threading.Tasks.Task<findKommuneIdsForIdentsResponse> findKommuneIdsForIdentsAsync(eDocument.Integration.Matrikkel.Services.KommuneIdent[] kommuneIdents, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findKommuneIdsForIdentsRequest inValue = new findKommuneIdsForIdentsRequest();
            inValue.kommuneIdents = kommuneIdents;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService)(this)).findKommuneIdsForIdentsAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findAlleFylkerResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService.findAlleFylker(findAlleFylkerRequest request) {
            return base.Channel.findAlleFylker(request);
        }

        public eDocument.Integration.Matrikkel.Services.FylkeId[] findAlleFylker(eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAlleFylkerRequest inValue = new findAlleFylkerRequest();
            inValue.matrikkelContext = matrikkelContext;
            findAlleFylkerResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService)(this)).findAlleFylker(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findAlleFylkerResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService.findAlleFylkerAsync(findAlleFylkerRequest request) {
            return base.Channel.findAlleFylkerAsync(request);
        }

        public System.Threading.Tasks.Task<findAlleFylkerResponse> findAlleFylkerAsync(eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAlleFylkerRequest inValue = new findAlleFylkerRequest();
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService)(this)).findAlleFylkerAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findAlleKommunerResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService.findAlleKommuner(findAlleKommunerRequest request) {
            return base.Channel.findAlleKommuner(request);
        }

        public eDocument.Integration.Matrikkel.Services.KommuneId[] findAlleKommuner(eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAlleKommunerRequest inValue = new findAlleKommunerRequest();
            inValue.matrikkelContext = matrikkelContext;
            findAlleKommunerResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService)(this)).findAlleKommuner(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findAlleKommunerResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService.findAlleKommunerAsync(findAlleKommunerRequest request) {
            return base.Channel.findAlleKommunerAsync(request);
        }

        public System.Threading.Tasks.Task<findAlleKommunerResponse> findAlleKommunerAsync(eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAlleKommunerRequest inValue = new findAlleKommunerRequest();
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService)(this)).findAlleKommunerAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findNavarendeKommunenummerForKommunernummerResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService.findNavarendeKommunenummerForKommunernummer(findNavarendeKommunenummerForKommunernummerRequest request) {
            return base.Channel.findNavarendeKommunenummerForKommunernummer(request);
        }

        public eDocument.Integration.Matrikkel.Services.KommuneIdent[] findNavarendeKommunenummerForKommunernummer(eDocument.Integration.Matrikkel.Services.KommuneIdent kommuneIdent, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findNavarendeKommunenummerForKommunernummerRequest inValue = new findNavarendeKommunenummerForKommunernummerRequest();
            inValue.kommuneIdent = kommuneIdent;
            inValue.matrikkelContext = matrikkelContext;
            findNavarendeKommunenummerForKommunernummerResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService)(this)).findNavarendeKommunenummerForKommunernummer(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findNavarendeKommunenummerForKommunernummerResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService.findNavarendeKommunenummerForKommunernummerAsync(findNavarendeKommunenummerForKommunernummerRequest request) {
            return base.Channel.findNavarendeKommunenummerForKommunernummerAsync(request);
        }

        public System.Threading.Tasks.Task<findNavarendeKommunenummerForKommunernummerResponse> findNavarendeKommunenummerForKommunernummerAsync(eDocument.Integration.Matrikkel.Services.KommuneIdent kommuneIdent, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findNavarendeKommunenummerForKommunernummerRequest inValue = new findNavarendeKommunenummerForKommunernummerRequest();
            inValue.kommuneIdent = kommuneIdent;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService)(this)).findNavarendeKommunenummerForKommunernummerAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findNavarendeKommunenummreForKommunernummerResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService.findNavarendeKommunenummreForKommunernummer(findNavarendeKommunenummreForKommunernummerRequest request) {
            return base.Channel.findNavarendeKommunenummreForKommunernummer(request);
        }

        public eDocument.Integration.Matrikkel.Services.KommuneIdentTilKommuneIdentsMapEntry[] findNavarendeKommunenummreForKommunernummer(eDocument.Integration.Matrikkel.Services.KommuneIdent[] kommuneIdents, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findNavarendeKommunenummreForKommunernummerRequest inValue = new findNavarendeKommunenummreForKommunernummerRequest();
            inValue.kommuneIdents = kommuneIdents;
            inValue.matrikkelContext = matrikkelContext;
            findNavarendeKommunenummreForKommunernummerResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService)(this)).findNavarendeKommunenummreForKommunernummer(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findNavarendeKommunenummreForKommunernummerResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService.findNavarendeKommunenummreForKommunernummerAsync(findNavarendeKommunenummreForKommunernummerRequest request) {
            return base.Channel.findNavarendeKommunenummreForKommunernummerAsync(request);
        }

        public System.Threading.Tasks.Task<findNavarendeKommunenummreForKommunernummerResponse> findNavarendeKommunenummreForKommunernummerAsync(eDocument.Integration.Matrikkel.Services.KommuneIdent[] kommuneIdents, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findNavarendeKommunenummreForKommunernummerRequest inValue = new findNavarendeKommunenummreForKommunernummerRequest();
            inValue.kommuneIdents = kommuneIdents;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService)(this)).findNavarendeKommunenummreForKommunernummerAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findForrigeKommunenummerForKommunenummerResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService.findForrigeKommunenummerForKommunenummer(findForrigeKommunenummerForKommunenummerRequest request) {
            return base.Channel.findForrigeKommunenummerForKommunenummer(request);
        }

        public eDocument.Integration.Matrikkel.Services.KommuneIdent[] findForrigeKommunenummerForKommunenummer(eDocument.Integration.Matrikkel.Services.KommuneIdent kommuneIdent, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findForrigeKommunenummerForKommunenummerRequest inValue = new findForrigeKommunenummerForKommunenummerRequest();
            inValue.kommuneIdent = kommuneIdent;
            inValue.matrikkelContext = matrikkelContext;
            findForrigeKommunenummerForKommunenummerResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService)(this)).findForrigeKommunenummerForKommunenummer(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findForrigeKommunenummerForKommunenummerResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService.findForrigeKommunenummerForKommunenummerAsync(findForrigeKommunenummerForKommunenummerRequest request) {
            return base.Channel.findForrigeKommunenummerForKommunenummerAsync(request);
        }

        public System.Threading.Tasks.Task<findForrigeKommunenummerForKommunenummerResponse> findForrigeKommunenummerForKommunenummerAsync(eDocument.Integration.Matrikkel.Services.KommuneIdent kommuneIdent, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findForrigeKommunenummerForKommunenummerRequest inValue = new findForrigeKommunenummerForKommunenummerRequest();
            inValue.kommuneIdent = kommuneIdent;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService)(this)).findForrigeKommunenummerForKommunenummerAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findForrigeKommunenummerForKommunenumreResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService.findForrigeKommunenummerForKommunenumre(findForrigeKommunenummerForKommunenumreRequest request) {
            return base.Channel.findForrigeKommunenummerForKommunenumre(request);
        }

        public eDocument.Integration.Matrikkel.Services.KommuneIdentTilKommuneIdentsMapEntry[] findForrigeKommunenummerForKommunenumre(eDocument.Integration.Matrikkel.Services.KommuneIdent[] kommuneIdents, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findForrigeKommunenummerForKommunenumreRequest inValue = new findForrigeKommunenummerForKommunenumreRequest();
            inValue.kommuneIdents = kommuneIdents;
            inValue.matrikkelContext = matrikkelContext;
            findForrigeKommunenummerForKommunenumreResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService)(this)).findForrigeKommunenummerForKommunenumre(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findForrigeKommunenummerForKommunenumreResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService.findForrigeKommunenummerForKommunenumreAsync(findForrigeKommunenummerForKommunenumreRequest request) {
            return base.Channel.findForrigeKommunenummerForKommunenumreAsync(request);
        }

        public System.Threading.Tasks.Task<findForrigeKommunenummerForKommunenumreResponse> findForrigeKommunenummerForKommunenumreAsync(eDocument.Integration.Matrikkel.Services.KommuneIdent[] kommuneIdents, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findForrigeKommunenummerForKommunenumreRequest inValue = new findForrigeKommunenummerForKommunenumreRequest();
            inValue.kommuneIdents = kommuneIdents;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService)(this)).findForrigeKommunenummerForKommunenumreAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findUtgatteKommuneIdsForKommuneIdsResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService.findUtgatteKommuneIdsForKommuneIds(findUtgatteKommuneIdsForKommuneIdsRequest request) {
            return base.Channel.findUtgatteKommuneIdsForKommuneIds(request);
        }

        public eDocument.Integration.Matrikkel.Services.KommuneId[] findUtgatteKommuneIdsForKommuneIds(eDocument.Integration.Matrikkel.Services.KommuneId[] kommuneIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findUtgatteKommuneIdsForKommuneIdsRequest inValue = new findUtgatteKommuneIdsForKommuneIdsRequest();
            inValue.kommuneIds = kommuneIds;
            inValue.matrikkelContext = matrikkelContext;
            findUtgatteKommuneIdsForKommuneIdsResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService)(this)).findUtgatteKommuneIdsForKommuneIds(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findUtgatteKommuneIdsForKommuneIdsResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService.findUtgatteKommuneIdsForKommuneIdsAsync(findUtgatteKommuneIdsForKommuneIdsRequest request) {
            return base.Channel.findUtgatteKommuneIdsForKommuneIdsAsync(request);
        }

        public System.Threading.Tasks.Task<findUtgatteKommuneIdsForKommuneIdsResponse> findUtgatteKommuneIdsForKommuneIdsAsync(eDocument.Integration.Matrikkel.Services.KommuneId[] kommuneIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findUtgatteKommuneIdsForKommuneIdsRequest inValue = new findUtgatteKommuneIdsForKommuneIdsRequest();
            inValue.kommuneIds = kommuneIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService)(this)).findUtgatteKommuneIdsForKommuneIdsAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findAlleFylkerDTOResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService.findAlleFylkerDTO(findAlleFylkerDTORequest request) {
            return base.Channel.findAlleFylkerDTO(request);
        }

        public eDocument.Integration.Matrikkel.Services.FylkeDTO[] findAlleFylkerDTO(eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAlleFylkerDTORequest inValue = new findAlleFylkerDTORequest();
            inValue.matrikkelContext = matrikkelContext;
            findAlleFylkerDTOResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService)(this)).findAlleFylkerDTO(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findAlleFylkerDTOResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService.findAlleFylkerDTOAsync(findAlleFylkerDTORequest request) {
            return base.Channel.findAlleFylkerDTOAsync(request);
        }

        public System.Threading.Tasks.Task<findAlleFylkerDTOResponse> findAlleFylkerDTOAsync(eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAlleFylkerDTORequest inValue = new findAlleFylkerDTORequest();
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService)(this)).findAlleFylkerDTOAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findKommuneDTOsForFylkeResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService.findKommuneDTOsForFylke(findKommuneDTOsForFylkeRequest request) {
            return base.Channel.findKommuneDTOsForFylke(request);
        }

        public eDocument.Integration.Matrikkel.Services.KommuneDTO[] findKommuneDTOsForFylke(eDocument.Integration.Matrikkel.Services.FylkeId fylkeId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findKommuneDTOsForFylkeRequest inValue = new findKommuneDTOsForFylkeRequest();
            inValue.fylkeId = fylkeId;
            inValue.matrikkelContext = matrikkelContext;
            findKommuneDTOsForFylkeResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService)(this)).findKommuneDTOsForFylke(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findKommuneDTOsForFylkeResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService.findKommuneDTOsForFylkeAsync(findKommuneDTOsForFylkeRequest request) {
            return base.Channel.findKommuneDTOsForFylkeAsync(request);
        }

        public System.Threading.Tasks.Task<findKommuneDTOsForFylkeResponse> findKommuneDTOsForFylkeAsync(eDocument.Integration.Matrikkel.Services.FylkeId fylkeId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findKommuneDTOsForFylkeRequest inValue = new findKommuneDTOsForFylkeRequest();
            inValue.fylkeId = fylkeId;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService)(this)).findKommuneDTOsForFylkeAsync(inValue);
        }

        public eDocument.Integration.Matrikkel.Services.KommuneId findGjeldendeKommuneIdForKommuneNr(string kommuneNr, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return base.Channel.findGjeldendeKommuneIdForKommuneNr(kommuneNr, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<eDocument.Integration.Matrikkel.Services.KommuneId> findGjeldendeKommuneIdForKommuneNrAsync(string kommuneNr, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return base.Channel.findGjeldendeKommuneIdForKommuneNrAsync(kommuneNr, matrikkelContext);
        }
        
        public eDocument.Integration.Matrikkel.Services.KommunevapenId findKommunevapenForKommune(eDocument.Integration.Matrikkel.Services.KommuneId kommunenummer, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return base.Channel.findKommunevapenForKommune(kommunenummer, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<eDocument.Integration.Matrikkel.Services.KommunevapenId> findKommunevapenForKommuneAsync(eDocument.Integration.Matrikkel.Services.KommuneId kommunenummer, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return base.Channel.findKommunevapenForKommuneAsync(kommunenummer, matrikkelContext);
        }
    }
}
