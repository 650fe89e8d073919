namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse {
    // The Task-based operations run the synchronous one on the thread pool: Mono's WCF client
    // hands back no response for a Task-based operation with an XmlSerializer message
    // contract (the synchronous call over the same binding reads it).
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AdresseServiceClient : System.ServiceModel.ClientBase<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService>, no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService {
        
        public AdresseServiceClient() {
        }
        
        public AdresseServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AdresseServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdresseServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdresseServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegerMedNavnResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findVegerMedNavn(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegerMedNavnRequest request) {
            return base.Channel.findVegerMedNavn(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.VegId[] findVegerMedNavn(eDocument.Integration.Matrikkel.Services.KommuneId kommuneId, int adressekode, string adressenavn, System.Nullable<bool> adressenavnFonetisk, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findVegerMedNavnRequest inValue = new findVegerMedNavnRequest();
            inValue.kommuneId = kommuneId;
            inValue.adressekode = adressekode;
            inValue.adressenavn = adressenavn;
            inValue.adressenavnFonetisk = adressenavnFonetisk;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegerMedNavnResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findVegerMedNavn(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegerMedNavnResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findVegerMedNavnAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegerMedNavnRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findVegerMedNavn(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegerMedNavnResponse> findVegerMedNavnAsync(eDocument.Integration.Matrikkel.Services.KommuneId kommuneId, int adressekode, string adressenavn, System.Nullable<bool> adressenavnFonetisk, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findVegerMedNavnRequest inValue = new findVegerMedNavnRequest();
            inValue.kommuneId = kommuneId;
            inValue.adressekode = adressekode;
            inValue.adressenavn = adressenavn;
            inValue.adressenavnFonetisk = adressenavnFonetisk;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findVegerMedNavnAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForMatrikkelenhetResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findAdresserForMatrikkelenhet(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForMatrikkelenhetRequest request) {
            return base.Channel.findAdresserForMatrikkelenhet(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.AdresseId[] findAdresserForMatrikkelenhet(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId matrikkelenhetId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAdresserForMatrikkelenhetRequest inValue = new findAdresserForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForMatrikkelenhetResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findAdresserForMatrikkelenhet(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForMatrikkelenhetResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findAdresserForMatrikkelenhetAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForMatrikkelenhetRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findAdresserForMatrikkelenhet(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForMatrikkelenhetResponse> findAdresserForMatrikkelenhetAsync(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId matrikkelenhetId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAdresserForMatrikkelenhetRequest inValue = new findAdresserForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findAdresserForMatrikkelenhetAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForMatrikkelenheterResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findAdresserForMatrikkelenheter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForMatrikkelenheterRequest request) {
            return base.Channel.findAdresserForMatrikkelenheter(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.MatrikkelenhetIdTilAdresseIdsMapEntry[] findAdresserForMatrikkelenheter(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId[] matrikkelenhetIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAdresserForMatrikkelenheterRequest inValue = new findAdresserForMatrikkelenheterRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForMatrikkelenheterResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findAdresserForMatrikkelenheter(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForMatrikkelenheterResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findAdresserForMatrikkelenheterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForMatrikkelenheterRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findAdresserForMatrikkelenheter(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForMatrikkelenheterResponse> findAdresserForMatrikkelenheterAsync(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId[] matrikkelenhetIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAdresserForMatrikkelenheterRequest inValue = new findAdresserForMatrikkelenheterRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findAdresserForMatrikkelenheterAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForVegResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findAdresserForVeg(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForVegRequest request) {
            return base.Channel.findAdresserForVeg(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.AdresseId[] findAdresserForVeg(eDocument.Integration.Matrikkel.Services.VegId vegId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAdresserForVegRequest inValue = new findAdresserForVegRequest();
            inValue.vegId = vegId;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForVegResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findAdresserForVeg(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForVegResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findAdresserForVegAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForVegRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findAdresserForVeg(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForVegResponse> findAdresserForVegAsync(eDocument.Integration.Matrikkel.Services.VegId vegId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAdresserForVegRequest inValue = new findAdresserForVegRequest();
            inValue.vegId = vegId;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findAdresserForVegAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForVegerResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findAdresserForVeger(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForVegerRequest request) {
            return base.Channel.findAdresserForVeger(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.VegIdTilAdresseIdsMapEntry[] findAdresserForVeger(eDocument.Integration.Matrikkel.Services.VegId[] vegIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAdresserForVegerRequest inValue = new findAdresserForVegerRequest();
            inValue.vegIds = vegIds;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForVegerResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findAdresserForVeger(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForVegerResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findAdresserForVegerAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForVegerRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findAdresserForVeger(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForVegerResponse> findAdresserForVegerAsync(eDocument.Integration.Matrikkel.Services.VegId[] vegIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAdresserForVegerRequest inValue = new findAdresserForVegerRequest();
            inValue.vegIds = vegIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findAdresserForVegerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForByggResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findAdresserForBygg(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForByggRequest request) {
            return base.Channel.findAdresserForBygg(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.AdresseId[] findAdresserForBygg(eDocument.Integration.Matrikkel.Services.ByggId byggId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAdresserForByggRequest inValue = new findAdresserForByggRequest();
            inValue.byggId = byggId;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForByggResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findAdresserForBygg(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForByggResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findAdresserForByggAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForByggRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findAdresserForBygg(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForByggResponse> findAdresserForByggAsync(eDocument.Integration.Matrikkel.Services.ByggId byggId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAdresserForByggRequest inValue = new findAdresserForByggRequest();
            inValue.byggId = byggId;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findAdresserForByggAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForByggListResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findAdresserForByggList(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForByggListRequest request) {
            return base.Channel.findAdresserForByggList(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.ByggIdTilAdresseIdsMapEntry[] findAdresserForByggList(eDocument.Integration.Matrikkel.Services.ByggId[] byggIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAdresserForByggListRequest inValue = new findAdresserForByggListRequest();
            inValue.byggIds = byggIds;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForByggListResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findAdresserForByggList(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForByggListResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findAdresserForByggListAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForByggListRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findAdresserForByggList(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForByggListResponse> findAdresserForByggListAsync(eDocument.Integration.Matrikkel.Services.ByggId[] byggIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAdresserForByggListRequest inValue = new findAdresserForByggListRequest();
            inValue.byggIds = byggIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findAdresserForByggListAsync(inValue);
        }
        
        public eDocument.Integration.Matrikkel.Services.AdresseId findAdresseIdForIdent(eDocument.Integration.Matrikkel.Services.AdresseIdent adresseIdent, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return base.Channel.findAdresseIdForIdent(adresseIdent, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<eDocument.Integration.Matrikkel.Services.AdresseId> findAdresseIdForIdentAsync(eDocument.Integration.Matrikkel.Services.AdresseIdent adresseIdent, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findAdresseIdForIdent(adresseIdent, matrikkelContext));
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresseIdsForIdentsResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findAdresseIdsForIdents(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresseIdsForIdentsRequest request) {
            return base.Channel.findAdresseIdsForIdents(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.AdresseIdentTilAdresseIdMapEntry[] findAdresseIdsForIdents(eDocument.Integration.Matrikkel.Services.AdresseIdent[] adresseIdents, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAdresseIdsForIdentsRequest inValue = new findAdresseIdsForIdentsRequest();
            inValue.adresseIdents = adresseIdents;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresseIdsForIdentsResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findAdresseIdsForIdents(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresseIdsForIdentsResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findAdresseIdsForIdentsAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresseIdsForIdentsRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findAdresseIdsForIdents(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresseIdsForIdentsResponse> findAdresseIdsForIdentsAsync(eDocument.Integration.Matrikkel.Services.AdresseIdent[] adresseIdents, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAdresseIdsForIdentsRequest inValue = new findAdresseIdsForIdentsRequest();
            inValue.adresseIdents = adresseIdents;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findAdresseIdsForIdentsAsync(inValue);
        }
        
        public eDocument.Integration.Matrikkel.Services.VegId findVegIdForIdent(eDocument.Integration.Matrikkel.Services.VegIdent vegIdent, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return base.Channel.findVegIdForIdent(vegIdent, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<eDocument.Integration.Matrikkel.Services.VegId> findVegIdForIdentAsync(eDocument.Integration.Matrikkel.Services.VegIdent vegIdent, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findVegIdForIdent(vegIdent, matrikkelContext));
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegIdsForIdentsResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findVegIdsForIdents(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegIdsForIdentsRequest request) {
            return base.Channel.findVegIdsForIdents(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.VegIdentTilVegIdMapEntry[] findVegIdsForIdents(eDocument.Integration.Matrikkel.Services.VegIdent[] vegIdents, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findVegIdsForIdentsRequest inValue = new findVegIdsForIdentsRequest();
            inValue.vegIdents = vegIdents;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegIdsForIdentsResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findVegIdsForIdents(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegIdsForIdentsResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findVegIdsForIdentsAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegIdsForIdentsRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findVegIdsForIdents(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegIdsForIdentsResponse> findVegIdsForIdentsAsync(eDocument.Integration.Matrikkel.Services.VegIdent[] vegIdents, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findVegIdsForIdentsRequest inValue = new findVegIdsForIdentsRequest();
            inValue.vegIdents = vegIdents;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findVegIdsForIdentsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegerForKommuneResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findVegerForKommune(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegerForKommuneRequest request) {
            return base.Channel.findVegerForKommune(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.VegId[] findVegerForKommune(eDocument.Integration.Matrikkel.Services.KommuneId kommuneId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findVegerForKommuneRequest inValue = new findVegerForKommuneRequest();
            inValue.kommuneId = kommuneId;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegerForKommuneResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findVegerForKommune(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegerForKommuneResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findVegerForKommuneAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegerForKommuneRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findVegerForKommune(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegerForKommuneResponse> findVegerForKommuneAsync(eDocument.Integration.Matrikkel.Services.KommuneId kommuneId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findVegerForKommuneRequest inValue = new findVegerForKommuneRequest();
            inValue.kommuneId = kommuneId;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findVegerForKommuneAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegerForKommunerResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findVegerForKommuner(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegerForKommunerRequest request) {
            return base.Channel.findVegerForKommuner(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.KommuneIdTilVegIdsMapEntry[] findVegerForKommuner(eDocument.Integration.Matrikkel.Services.KommuneId[] kommuneIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findVegerForKommunerRequest inValue = new findVegerForKommunerRequest();
            inValue.kommuneIds = kommuneIds;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegerForKommunerResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findVegerForKommuner(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegerForKommunerResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findVegerForKommunerAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegerForKommunerRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findVegerForKommuner(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegerForKommunerResponse> findVegerForKommunerAsync(eDocument.Integration.Matrikkel.Services.KommuneId[] kommuneIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findVegerForKommunerRequest inValue = new findVegerForKommunerRequest();
            inValue.kommuneIds = kommuneIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findVegerForKommunerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdressemerkeBestillingerResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findAdressemerkeBestillinger(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdressemerkeBestillingerRequest request) {
            return base.Channel.findAdressemerkeBestillinger(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.AdressemerkeBestillingId[] findAdressemerkeBestillinger(eDocument.Integration.Matrikkel.Services.BruksenhetId[] bruksenhetIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAdressemerkeBestillingerRequest inValue = new findAdressemerkeBestillingerRequest();
            inValue.bruksenhetIds = bruksenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdressemerkeBestillingerResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findAdressemerkeBestillinger(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdressemerkeBestillingerResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findAdressemerkeBestillingerAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdressemerkeBestillingerRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findAdressemerkeBestillinger(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdressemerkeBestillingerResponse> findAdressemerkeBestillingerAsync(eDocument.Integration.Matrikkel.Services.BruksenhetId[] bruksenhetIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAdressemerkeBestillingerRequest inValue = new findAdressemerkeBestillingerRequest();
            inValue.bruksenhetIds = bruksenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findAdressemerkeBestillingerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findAdresser(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserRequest request) {
            return base.Channel.findAdresser(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.AdresseId[] findAdresser(eDocument.Integration.Matrikkel.Services.AdressesokModel adressesokModel, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAdresserRequest inValue = new findAdresserRequest();
            inValue.adressesokModel = adressesokModel;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findAdresser(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findAdresserAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findAdresser(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserResponse> findAdresserAsync(eDocument.Integration.Matrikkel.Services.AdressesokModel adressesokModel, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAdresserRequest inValue = new findAdresserRequest();
            inValue.adressesokModel = adressesokModel;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findAdresserAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findNavarendeAdresseIdenterForAdresseIdentResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findNavarendeAdresseIdenterForAdresseIdent(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findNavarendeAdresseIdenterForAdresseIdentRequest request) {
            return base.Channel.findNavarendeAdresseIdenterForAdresseIdent(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.AdresseIdent[] findNavarendeAdresseIdenterForAdresseIdent(eDocument.Integration.Matrikkel.Services.AdresseIdent adresseIdent, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findNavarendeAdresseIdenterForAdresseIdentRequest inValue = new findNavarendeAdresseIdenterForAdresseIdentRequest();
            inValue.adresseIdent = adresseIdent;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findNavarendeAdresseIdenterForAdresseIdentResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findNavarendeAdresseIdenterForAdresseIdent(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findNavarendeAdresseIdenterForAdresseIdentResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findNavarendeAdresseIdenterForAdresseIdentAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findNavarendeAdresseIdenterForAdresseIdentRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findNavarendeAdresseIdenterForAdresseIdent(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findNavarendeAdresseIdenterForAdresseIdentResponse> findNavarendeAdresseIdenterForAdresseIdentAsync(eDocument.Integration.Matrikkel.Services.AdresseIdent adresseIdent, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findNavarendeAdresseIdenterForAdresseIdentRequest inValue = new findNavarendeAdresseIdenterForAdresseIdentRequest();
            inValue.adresseIdent = adresseIdent;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findNavarendeAdresseIdenterForAdresseIdentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findNavarendeAdresseIdentMapForAdresseIdenterResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findNavarendeAdresseIdentMapForAdresseIdenter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findNavarendeAdresseIdentMapForAdresseIdenterRequest request) {
            return base.Channel.findNavarendeAdresseIdentMapForAdresseIdenter(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.AdresseIdentTilAdresseIdentsMapEntry[] findNavarendeAdresseIdentMapForAdresseIdenter(eDocument.Integration.Matrikkel.Services.AdresseIdent[] adresseIdents, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findNavarendeAdresseIdentMapForAdresseIdenterRequest inValue = new findNavarendeAdresseIdentMapForAdresseIdenterRequest();
            inValue.adresseIdents = adresseIdents;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findNavarendeAdresseIdentMapForAdresseIdenterResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findNavarendeAdresseIdentMapForAdresseIdenter(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findNavarendeAdresseIdentMapForAdresseIdenterResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findNavarendeAdresseIdentMapForAdresseIdenterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findNavarendeAdresseIdentMapForAdresseIdenterRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findNavarendeAdresseIdentMapForAdresseIdenter(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findNavarendeAdresseIdentMapForAdresseIdenterResponse> findNavarendeAdresseIdentMapForAdresseIdenterAsync(eDocument.Integration.Matrikkel.Services.AdresseIdent[] adresseIdents, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findNavarendeAdresseIdentMapForAdresseIdenterRequest inValue = new findNavarendeAdresseIdentMapForAdresseIdenterRequest();
            inValue.adresseIdents = adresseIdents;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findNavarendeAdresseIdentMapForAdresseIdenterAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findGamleAdresseIdenterForAdresseIdentResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findGamleAdresseIdenterForAdresseIdent(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findGamleAdresseIdenterForAdresseIdentRequest request) {
            return base.Channel.findGamleAdresseIdenterForAdresseIdent(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.AdresseIdent[] findGamleAdresseIdenterForAdresseIdent(eDocument.Integration.Matrikkel.Services.AdresseIdent adresseIdent, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findGamleAdresseIdenterForAdresseIdentRequest inValue = new findGamleAdresseIdenterForAdresseIdentRequest();
            inValue.adresseIdent = adresseIdent;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findGamleAdresseIdenterForAdresseIdentResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findGamleAdresseIdenterForAdresseIdent(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findGamleAdresseIdenterForAdresseIdentResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findGamleAdresseIdenterForAdresseIdentAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findGamleAdresseIdenterForAdresseIdentRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findGamleAdresseIdenterForAdresseIdent(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findGamleAdresseIdenterForAdresseIdentResponse> findGamleAdresseIdenterForAdresseIdentAsync(eDocument.Integration.Matrikkel.Services.AdresseIdent adresseIdent, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findGamleAdresseIdenterForAdresseIdentRequest inValue = new findGamleAdresseIdenterForAdresseIdentRequest();
            inValue.adresseIdent = adresseIdent;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findGamleAdresseIdenterForAdresseIdentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findGamleAdresseIdenterMapForAdresseIdenterResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findGamleAdresseIdenterMapForAdresseIdenter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findGamleAdresseIdenterMapForAdresseIdenterRequest request) {
            return base.Channel.findGamleAdresseIdenterMapForAdresseIdenter(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.AdresseIdentTilAdresseIdentsMapEntry[] findGamleAdresseIdenterMapForAdresseIdenter(eDocument.Integration.Matrikkel.Services.AdresseIdent[] adresseIdents, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findGamleAdresseIdenterMapForAdresseIdenterRequest inValue = new findGamleAdresseIdenterMapForAdresseIdenterRequest();
            inValue.adresseIdents = adresseIdents;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findGamleAdresseIdenterMapForAdresseIdenterResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findGamleAdresseIdenterMapForAdresseIdenter(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findGamleAdresseIdenterMapForAdresseIdenterResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findGamleAdresseIdenterMapForAdresseIdenterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findGamleAdresseIdenterMapForAdresseIdenterRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findGamleAdresseIdenterMapForAdresseIdenter(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findGamleAdresseIdenterMapForAdresseIdenterResponse> findGamleAdresseIdenterMapForAdresseIdenterAsync(eDocument.Integration.Matrikkel.Services.AdresseIdent[] adresseIdents, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findGamleAdresseIdenterMapForAdresseIdenterRequest inValue = new findGamleAdresseIdenterMapForAdresseIdenterRequest();
            inValue.adresseIdents = adresseIdents;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findGamleAdresseIdenterMapForAdresseIdenterAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findKretserForPunktResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findKretserForPunkt(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findKretserForPunktRequest request) {
            return base.Channel.findKretserForPunkt(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.KretsId[] findKretserForPunkt(eDocument.Integration.Matrikkel.Services.Point punkt, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findKretserForPunktRequest inValue = new findKretserForPunktRequest();
            inValue.punkt = punkt;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findKretserForPunktResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findKretserForPunkt(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findKretserForPunktResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findKretserForPunktAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findKretserForPunktRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findKretserForPunkt(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findKretserForPunktResponse> findKretserForPunktAsync(eDocument.Integration.Matrikkel.Services.Point punkt, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findKretserForPunktRequest inValue = new findKretserForPunktRequest();
            inValue.punkt = punkt;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findKretserForPunktAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.finnesAnnenVegadresseMedSammeIdentResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.finnesAnnenVegadresseMedSammeIdent(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.finnesAnnenVegadresseMedSammeIdentRequest request) {
            return base.Channel.finnesAnnenVegadresseMedSammeIdent(request);
        }
        
        public bool finnesAnnenVegadresseMedSammeIdent(eDocument.Integration.Matrikkel.Services.KommuneId kommuneId, eDocument.Integration.Matrikkel.Services.VegadresseId vegadresseId, int adressekode, int nummer, string bokstav, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            finnesAnnenVegadresseMedSammeIdentRequest inValue = new finnesAnnenVegadresseMedSammeIdentRequest();
            inValue.kommuneId = kommuneId;
            inValue.vegadresseId = vegadresseId;
            inValue.adressekode = adressekode;
            inValue.nummer = nummer;
            inValue.bokstav = bokstav;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.finnesAnnenVegadresseMedSammeIdentResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).finnesAnnenVegadresseMedSammeIdent(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.finnesAnnenVegadresseMedSammeIdentResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.finnesAnnenVegadresseMedSammeIdentAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.finnesAnnenVegadresseMedSammeIdentRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.finnesAnnenVegadresseMedSammeIdent(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.finnesAnnenVegadresseMedSammeIdentResponse> finnesAnnenVegadresseMedSammeIdentAsync(eDocument.Integration.Matrikkel.Services.KommuneId kommuneId, eDocument.Integration.Matrikkel.Services.VegadresseId vegadresseId, int adressekode, int nummer, string bokstav, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            finnesAnnenVegadresseMedSammeIdentRequest inValue = new finnesAnnenVegadresseMedSammeIdentRequest();
            inValue.kommuneId = kommuneId;
            inValue.vegadresseId = vegadresseId;
            inValue.adressekode = adressekode;
            inValue.nummer = nummer;
            inValue.bokstav = bokstav;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).finnesAnnenVegadresseMedSammeIdentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.finnesAnnenMatrikkeladresseMedSammeIdentResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.finnesAnnenMatrikkeladresseMedSammeIdent(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.finnesAnnenMatrikkeladresseMedSammeIdentRequest request) {
            return base.Channel.finnesAnnenMatrikkeladresseMedSammeIdent(request);
        }
        
        public bool finnesAnnenMatrikkeladresseMedSammeIdent(eDocument.Integration.Matrikkel.Services.KommuneId kommuneId, eDocument.Integration.Matrikkel.Services.MatrikkeladresseId matrikkeladresseId, int gardsnummer, int bruksnummer, int festenummer, int undernummer, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            finnesAnnenMatrikkeladresseMedSammeIdentRequest inValue = new finnesAnnenMatrikkeladresseMedSammeIdentRequest();
            inValue.kommuneId = kommuneId;
            inValue.matrikkeladresseId = matrikkeladresseId;
            inValue.gardsnummer = gardsnummer;
            inValue.bruksnummer = bruksnummer;
            inValue.festenummer = festenummer;
            inValue.undernummer = undernummer;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.finnesAnnenMatrikkeladresseMedSammeIdentResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).finnesAnnenMatrikkeladresseMedSammeIdent(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.finnesAnnenMatrikkeladresseMedSammeIdentResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.finnesAnnenMatrikkeladresseMedSammeIdentAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.finnesAnnenMatrikkeladresseMedSammeIdentRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.finnesAnnenMatrikkeladresseMedSammeIdent(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.finnesAnnenMatrikkeladresseMedSammeIdentResponse> finnesAnnenMatrikkeladresseMedSammeIdentAsync(eDocument.Integration.Matrikkel.Services.KommuneId kommuneId, eDocument.Integration.Matrikkel.Services.MatrikkeladresseId matrikkeladresseId, int gardsnummer, int bruksnummer, int festenummer, int undernummer, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            finnesAnnenMatrikkeladresseMedSammeIdentRequest inValue = new finnesAnnenMatrikkeladresseMedSammeIdentRequest();
            inValue.kommuneId = kommuneId;
            inValue.matrikkeladresseId = matrikkeladresseId;
            inValue.gardsnummer = gardsnummer;
            inValue.bruksnummer = bruksnummer;
            inValue.festenummer = festenummer;
            inValue.undernummer = undernummer;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).finnesAnnenMatrikkeladresseMedSammeIdentAsync(inValue);
        }
        
        public int countVegadresse(eDocument.Integration.Matrikkel.Services.KommuneId kommuneId, int adressekode, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return base.Channel.countVegadresse(kommuneId, adressekode, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<int> countVegadresseAsync(eDocument.Integration.Matrikkel.Services.KommuneId kommuneId, int adressekode, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.countVegadresse(kommuneId, adressekode, matrikkelContext));
        }
        
        public int findNesteLedigeUndernummer(eDocument.Integration.Matrikkel.Services.KommuneId kommuneId, int gardsnummer, int bruksnummer, int festenummer, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return base.Channel.findNesteLedigeUndernummer(kommuneId, gardsnummer, bruksnummer, festenummer, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<int> findNesteLedigeUndernummerAsync(eDocument.Integration.Matrikkel.Services.KommuneId kommuneId, int gardsnummer, int bruksnummer, int festenummer, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findNesteLedigeUndernummer(kommuneId, gardsnummer, bruksnummer, festenummer, matrikkelContext));
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegadresseResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findVegadresse(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegadresseRequest request) {
            return base.Channel.findVegadresse(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.VegadresseId findVegadresse(eDocument.Integration.Matrikkel.Services.KommuneId kommuneId, int adressekode, int nummer, string bokstav, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findVegadresseRequest inValue = new findVegadresseRequest();
            inValue.kommuneId = kommuneId;
            inValue.adressekode = adressekode;
            inValue.nummer = nummer;
            inValue.bokstav = bokstav;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegadresseResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findVegadresse(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegadresseResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findVegadresseAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegadresseRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findVegadresse(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegadresseResponse> findVegadresseAsync(eDocument.Integration.Matrikkel.Services.KommuneId kommuneId, int adressekode, int nummer, string bokstav, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findVegadresseRequest inValue = new findVegadresseRequest();
            inValue.kommuneId = kommuneId;
            inValue.adressekode = adressekode;
            inValue.nummer = nummer;
            inValue.bokstav = bokstav;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findVegadresseAsync(inValue);
        }
        
        public eDocument.Integration.Matrikkel.Services.MatrikkeladresseId findMatrikkeladresse(eDocument.Integration.Matrikkel.Services.KommuneId kommuneId, int gardsnummer, int bruksnummer, int festenummer, int undernummer, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return base.Channel.findMatrikkeladresse(kommuneId, gardsnummer, bruksnummer, festenummer, undernummer, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<eDocument.Integration.Matrikkel.Services.MatrikkeladresseId> findMatrikkeladresseAsync(eDocument.Integration.Matrikkel.Services.KommuneId kommuneId, int gardsnummer, int bruksnummer, int festenummer, int undernummer, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findMatrikkeladresse(kommuneId, gardsnummer, bruksnummer, festenummer, undernummer, matrikkelContext));
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresseInfoObjekterResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findAdresseInfoObjekter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresseInfoObjekterRequest request) {
            return base.Channel.findAdresseInfoObjekter(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.AdresseBokInfo[] findAdresseInfoObjekter(eDocument.Integration.Matrikkel.Services.AdressesokModel model, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAdresseInfoObjekterRequest inValue = new findAdresseInfoObjekterRequest();
            inValue.model = model;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresseInfoObjekterResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findAdresseInfoObjekter(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresseInfoObjekterResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findAdresseInfoObjekterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresseInfoObjekterRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findAdresseInfoObjekter(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresseInfoObjekterResponse> findAdresseInfoObjekterAsync(eDocument.Integration.Matrikkel.Services.AdressesokModel model, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAdresseInfoObjekterRequest inValue = new findAdresseInfoObjekterRequest();
            inValue.model = model;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findAdresseInfoObjekterAsync(inValue);
        }
        
        public eDocument.Integration.Matrikkel.Services.PostnummeromradeId findPostnummeromrade(string postnr, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return base.Channel.findPostnummeromrade(postnr, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<eDocument.Integration.Matrikkel.Services.PostnummeromradeId> findPostnummeromradeAsync(string postnr, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findPostnummeromrade(postnr, matrikkelContext));
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findKretserForKretstypeResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findKretserForKretstype(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findKretserForKretstypeRequest request) {
            return base.Channel.findKretserForKretstype(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.KretsId[] findKretserForKretstype(eDocument.Integration.Matrikkel.Services.KommuneId kommuneId, eDocument.Integration.Matrikkel.Services.KretstypeKodeId kretstypeKodeId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findKretserForKretstypeRequest inValue = new findKretserForKretstypeRequest();
            inValue.kommuneId = kommuneId;
            inValue.kretstypeKodeId = kretstypeKodeId;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findKretserForKretstypeResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findKretserForKretstype(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findKretserForKretstypeResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findKretserForKretstypeAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findKretserForKretstypeRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findKretserForKretstype(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findKretserForKretstypeResponse> findKretserForKretstypeAsync(eDocument.Integration.Matrikkel.Services.KommuneId kommuneId, eDocument.Integration.Matrikkel.Services.KretstypeKodeId kretstypeKodeId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findKretserForKretstypeRequest inValue = new findKretserForKretstypeRequest();
            inValue.kommuneId = kommuneId;
            inValue.kretstypeKodeId = kretstypeKodeId;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findKretserForKretstypeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findKommunaleKretstyperResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findKommunaleKretstyper(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findKommunaleKretstyperRequest request) {
            return base.Channel.findKommunaleKretstyper(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.KommunalKretstypeKodeId[] findKommunaleKretstyper(eDocument.Integration.Matrikkel.Services.KommuneId kommuneId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findKommunaleKretstyperRequest inValue = new findKommunaleKretstyperRequest();
            inValue.kommuneId = kommuneId;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findKommunaleKretstyperResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findKommunaleKretstyper(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findKommunaleKretstyperResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findKommunaleKretstyperAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findKommunaleKretstyperRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findKommunaleKretstyper(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findKommunaleKretstyperResponse> findKommunaleKretstyperAsync(eDocument.Integration.Matrikkel.Services.KommuneId kommuneId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findKommunaleKretstyperRequest inValue = new findKommunaleKretstyperRequest();
            inValue.kommuneId = kommuneId;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findKommunaleKretstyperAsync(inValue);
        }
        
        public bool finnesAnnenKretsMedSammeIdent(eDocument.Integration.Matrikkel.Services.KretsId kretsId, eDocument.Integration.Matrikkel.Services.KretsIdent kretsIdent, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return base.Channel.finnesAnnenKretsMedSammeIdent(kretsId, kretsIdent, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<bool> finnesAnnenKretsMedSammeIdentAsync(eDocument.Integration.Matrikkel.Services.KretsId kretsId, eDocument.Integration.Matrikkel.Services.KretsIdent kretsIdent, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.finnesAnnenKretsMedSammeIdent(kretsId, kretsIdent, matrikkelContext));
        }
        
        public bool finnesAdresseMedKretsIKommune(eDocument.Integration.Matrikkel.Services.KretsId kretsId, eDocument.Integration.Matrikkel.Services.KommuneId kommuneId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return base.Channel.finnesAdresseMedKretsIKommune(kretsId, kommuneId, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<bool> finnesAdresseMedKretsIKommuneAsync(eDocument.Integration.Matrikkel.Services.KretsId kretsId, eDocument.Integration.Matrikkel.Services.KommuneId kommuneId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.finnesAdresseMedKretsIKommune(kretsId, kommuneId, matrikkelContext));
        }
        
        public int countKretserForKretstype(eDocument.Integration.Matrikkel.Services.KretstypeKodeId kretstypeKodeId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return base.Channel.countKretserForKretstype(kretstypeKodeId, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<int> countKretserForKretstypeAsync(eDocument.Integration.Matrikkel.Services.KretstypeKodeId kretstypeKodeId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.countKretserForKretstype(kretstypeKodeId, matrikkelContext));
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findTettstedInfoObjekterResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findTettstedInfoObjekter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findTettstedInfoObjekterRequest request) {
            return base.Channel.findTettstedInfoObjekter(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.TettstedInfoObjekt[] findTettstedInfoObjekter(eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findTettstedInfoObjekterRequest inValue = new findTettstedInfoObjekterRequest();
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findTettstedInfoObjekterResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findTettstedInfoObjekter(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findTettstedInfoObjekterResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findTettstedInfoObjekterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findTettstedInfoObjekterRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findTettstedInfoObjekter(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findTettstedInfoObjekterResponse> findTettstedInfoObjekterAsync(eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findTettstedInfoObjekterRequest inValue = new findTettstedInfoObjekterRequest();
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findTettstedInfoObjekterAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findPoststedInfoObjekterResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findPoststedInfoObjekter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findPoststedInfoObjekterRequest request) {
            return base.Channel.findPoststedInfoObjekter(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.PoststedInfoObjekt[] findPoststedInfoObjekter(eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findPoststedInfoObjekterRequest inValue = new findPoststedInfoObjekterRequest();
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findPoststedInfoObjekterResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findPoststedInfoObjekter(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findPoststedInfoObjekterResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findPoststedInfoObjekterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findPoststedInfoObjekterRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findPoststedInfoObjekter(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findPoststedInfoObjekterResponse> findPoststedInfoObjekterAsync(eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findPoststedInfoObjekterRequest inValue = new findPoststedInfoObjekterRequest();
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findPoststedInfoObjekterAsync(inValue);
        }
        
        public eDocument.Integration.Matrikkel.Services.AdresseInfoTransfer findObjekterForAdresse(eDocument.Integration.Matrikkel.Services.AdresseId adresseId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return base.Channel.findObjekterForAdresse(adresseId, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<eDocument.Integration.Matrikkel.Services.AdresseInfoTransfer> findObjekterForAdresseAsync(eDocument.Integration.Matrikkel.Services.AdresseId adresseId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findObjekterForAdresse(adresseId, matrikkelContext));
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegHistorikkerResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findVegHistorikker(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegHistorikkerRequest request) {
            return base.Channel.findVegHistorikker(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.VegHistorikkInfo[] findVegHistorikker(eDocument.Integration.Matrikkel.Services.VegId vegId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findVegHistorikkerRequest inValue = new findVegHistorikkerRequest();
            inValue.vegId = vegId;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegHistorikkerResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findVegHistorikker(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegHistorikkerResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findVegHistorikkerAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegHistorikkerRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findVegHistorikker(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findVegHistorikkerResponse> findVegHistorikkerAsync(eDocument.Integration.Matrikkel.Services.VegId vegId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findVegHistorikkerRequest inValue = new findVegHistorikkerRequest();
            inValue.vegId = vegId;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findVegHistorikkerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForSelectionPolygonResponse no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findAdresserForSelectionPolygon(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForSelectionPolygonRequest request) {
            return base.Channel.findAdresserForSelectionPolygon(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.AdresseId[] findAdresserForSelectionPolygon(eDocument.Integration.Matrikkel.Services.SelectionPolygon selectionPolygon, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAdresserForSelectionPolygonRequest inValue = new findAdresserForSelectionPolygonRequest();
            inValue.selectionPolygon = selectionPolygon;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForSelectionPolygonResponse retVal = ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findAdresserForSelectionPolygon(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForSelectionPolygonResponse> no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService.findAdresserForSelectionPolygonAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForSelectionPolygonRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findAdresserForSelectionPolygon(request));
        }
        
        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.findAdresserForSelectionPolygonResponse> findAdresserForSelectionPolygonAsync(eDocument.Integration.Matrikkel.Services.SelectionPolygon selectionPolygon, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findAdresserForSelectionPolygonRequest inValue = new findAdresserForSelectionPolygonRequest();
            inValue.selectionPolygon = selectionPolygon;
            inValue.matrikkelContext = matrikkelContext;
            return ((no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse.AdresseService)(this)).findAdresserForSelectionPolygonAsync(inValue);
        }
        
        public eDocument.Integration.Matrikkel.Services.KretsId findKrets(eDocument.Integration.Matrikkel.Services.KommuneId id, eDocument.Integration.Matrikkel.Services.KretstypeKodeId kretstypeKodeId, int kretsnr, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return base.Channel.findKrets(id, kretstypeKodeId, kretsnr, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<eDocument.Integration.Matrikkel.Services.KretsId> findKretsAsync(eDocument.Integration.Matrikkel.Services.KommuneId id, eDocument.Integration.Matrikkel.Services.KretstypeKodeId kretstypeKodeId, int kretsnr, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findKrets(id, kretstypeKodeId, kretsnr, matrikkelContext));
        }
        
        public bool finnesAnnetKirkesognMedSammeOrganisasjonsnummer(eDocument.Integration.Matrikkel.Services.KretsId kretsId, eDocument.Integration.Matrikkel.Services.KirkesognIdent ident, string organisasjonsnummer, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return base.Channel.finnesAnnetKirkesognMedSammeOrganisasjonsnummer(kretsId, ident, organisasjonsnummer, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<bool> finnesAnnetKirkesognMedSammeOrganisasjonsnummerAsync(eDocument.Integration.Matrikkel.Services.KretsId kretsId, eDocument.Integration.Matrikkel.Services.KirkesognIdent ident, string organisasjonsnummer, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.finnesAnnetKirkesognMedSammeOrganisasjonsnummer(kretsId, ident, organisasjonsnummer, matrikkelContext));
        }
    }
}
