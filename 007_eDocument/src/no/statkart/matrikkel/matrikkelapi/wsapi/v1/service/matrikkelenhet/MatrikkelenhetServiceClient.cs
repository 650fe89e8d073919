namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet {
    using System.ServiceModel;
    using eDocument.Integration.Matrikkel.Services;

    // The Task-based operations run the synchronous one on the thread pool: Mono's WCF client
    // hands back no response for a Task-based operation with an XmlSerializer message
    // contract (the synchronous call over the same binding reads it).
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MatrikkelenhetServiceClient : System.ServiceModel.ClientBase<MatrikkelenhetService>, MatrikkelenhetService {
        public MatrikkelenhetServiceClient() {
        }

        public MatrikkelenhetServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public MatrikkelenhetServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public MatrikkelenhetServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public MatrikkelenhetServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }


        public MatrikkelenhetIdent findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdent(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext) {
            return base.Channel.findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdent(matrikkelenhetIdent, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<MatrikkelenhetIdent> findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdentAsync(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdent(matrikkelenhetIdent, matrikkelContext));
        }

        #region findMatrikkelenheterForTeig overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeigResponse MatrikkelenhetService.findMatrikkelenheterForTeig(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeigRequest request) {
            return base.Channel.findMatrikkelenheterForTeig(request);
        }

        public MatrikkelenhetId[] findMatrikkelenheterForTeig(TeigId teigId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeigRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeigRequest();
            inValue.teigId = teigId;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeigResponse retVal = ((MatrikkelenhetService)(this)).findMatrikkelenheterForTeig(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeigResponse> MatrikkelenhetService.findMatrikkelenheterForTeigAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeigRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findMatrikkelenheterForTeig(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeigResponse> findMatrikkelenheterForTeigAsync(TeigId teigId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeigRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeigRequest();
            inValue.teigId = teigId;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findMatrikkelenheterForTeigAsync(inValue);
        }

        #endregion

        #region findMatrikkelenheterForTeiger overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeigerResponse MatrikkelenhetService.findMatrikkelenheterForTeiger(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeigerRequest request) {
            return base.Channel.findMatrikkelenheterForTeiger(request);
        }

        public TeigIdTilMatrikkelenhetIdsMapEntry[] findMatrikkelenheterForTeiger(TeigId[] teigIds, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeigerRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeigerRequest();
            inValue.teigIds = teigIds;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeigerResponse retVal = ((MatrikkelenhetService)(this)).findMatrikkelenheterForTeiger(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeigerResponse> MatrikkelenhetService.findMatrikkelenheterForTeigerAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeigerRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findMatrikkelenheterForTeiger(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeigerResponse> findMatrikkelenheterForTeigerAsync(TeigId[] teigIds, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeigerRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeigerRequest();
            inValue.teigIds = teigIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findMatrikkelenheterForTeigerAsync(inValue);
        }

        #endregion

        #region findMatrikkelenheterForAnleggsprojeksjonsflate overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAnleggsprojeksjonsflateResponse MatrikkelenhetService.findMatrikkelenheterForAnleggsprojeksjonsflate(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAnleggsprojeksjonsflateRequest request) {
            return base.Channel.findMatrikkelenheterForAnleggsprojeksjonsflate(request);
        }

        public MatrikkelenhetId[] findMatrikkelenheterForAnleggsprojeksjonsflate(AnleggsprojeksjonsflateId flateId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAnleggsprojeksjonsflateRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAnleggsprojeksjonsflateRequest();
            inValue.flateId = flateId;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAnleggsprojeksjonsflateResponse retVal = ((MatrikkelenhetService)(this)).findMatrikkelenheterForAnleggsprojeksjonsflate(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAnleggsprojeksjonsflateResponse> MatrikkelenhetService.findMatrikkelenheterForAnleggsprojeksjonsflateAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAnleggsprojeksjonsflateRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findMatrikkelenheterForAnleggsprojeksjonsflate(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAnleggsprojeksjonsflateResponse> findMatrikkelenheterForAnleggsprojeksjonsflateAsync(AnleggsprojeksjonsflateId flateId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAnleggsprojeksjonsflateRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAnleggsprojeksjonsflateRequest();
            inValue.flateId = flateId;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findMatrikkelenheterForAnleggsprojeksjonsflateAsync(inValue);
        }

        #endregion

        #region findMatrikkelenheterForAnleggsprojeksjonsflater overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAnleggsprojeksjonsflaterResponse MatrikkelenhetService.findMatrikkelenheterForAnleggsprojeksjonsflater(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAnleggsprojeksjonsflaterRequest request) {
            return base.Channel.findMatrikkelenheterForAnleggsprojeksjonsflater(request);
        }

        public AnleggsprojeksjonsflateIdTilMatrikkelenhetIdsMapEntry[] findMatrikkelenheterForAnleggsprojeksjonsflater(AnleggsprojeksjonsflateId[] flateIds, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAnleggsprojeksjonsflaterRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAnleggsprojeksjonsflaterRequest();
            inValue.flateIds = flateIds;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAnleggsprojeksjonsflaterResponse retVal = ((MatrikkelenhetService)(this)).findMatrikkelenheterForAnleggsprojeksjonsflater(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAnleggsprojeksjonsflaterResponse> MatrikkelenhetService.findMatrikkelenheterForAnleggsprojeksjonsflaterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAnleggsprojeksjonsflaterRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findMatrikkelenheterForAnleggsprojeksjonsflater(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAnleggsprojeksjonsflaterResponse> findMatrikkelenheterForAnleggsprojeksjonsflaterAsync(AnleggsprojeksjonsflateId[] flateIds, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAnleggsprojeksjonsflaterRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAnleggsprojeksjonsflaterRequest();
            inValue.flateIds = flateIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findMatrikkelenheterForAnleggsprojeksjonsflaterAsync(inValue);
        }

        #endregion

        #region findMatrikkelenhetIdsForIdents overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetIdsForIdentsResponse MatrikkelenhetService.findMatrikkelenhetIdsForIdents(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetIdsForIdentsRequest request) {
            return base.Channel.findMatrikkelenhetIdsForIdents(request);
        }

        public MatrikkelenhetIdentTilMatrikkelenhetIdMapEntry[] findMatrikkelenhetIdsForIdents(MatrikkelenhetIdent[] matrikkelenhetIdentList, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetIdsForIdentsRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetIdsForIdentsRequest();
            inValue.matrikkelenhetIdentList = matrikkelenhetIdentList;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetIdsForIdentsResponse retVal = ((MatrikkelenhetService)(this)).findMatrikkelenhetIdsForIdents(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetIdsForIdentsResponse> MatrikkelenhetService.findMatrikkelenhetIdsForIdentsAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetIdsForIdentsRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findMatrikkelenhetIdsForIdents(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetIdsForIdentsResponse> findMatrikkelenhetIdsForIdentsAsync(MatrikkelenhetIdent[] matrikkelenhetIdentList, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetIdsForIdentsRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetIdsForIdentsRequest();
            inValue.matrikkelenhetIdentList = matrikkelenhetIdentList;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findMatrikkelenhetIdsForIdentsAsync(inValue);
        }

        #endregion

        #region findMatrikkelenheterForAdresse overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAdresseResponse MatrikkelenhetService.findMatrikkelenheterForAdresse(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAdresseRequest request) {
            return base.Channel.findMatrikkelenheterForAdresse(request);
        }

        public MatrikkelenhetId[] findMatrikkelenheterForAdresse(AdresseId adresseId, bool taMedUtgatte, bool viaBruksenhet, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAdresseRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAdresseRequest();
            inValue.adresseId = adresseId;
            inValue.taMedUtgatte = taMedUtgatte;
            inValue.viaBruksenhet = viaBruksenhet;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAdresseResponse retVal = ((MatrikkelenhetService)(this)).findMatrikkelenheterForAdresse(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAdresseResponse> MatrikkelenhetService.findMatrikkelenheterForAdresseAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAdresseRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findMatrikkelenheterForAdresse(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAdresseResponse> findMatrikkelenheterForAdresseAsync(AdresseId adresseId, bool taMedUtgatte, bool viaBruksenhet, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAdresseRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAdresseRequest();
            inValue.adresseId = adresseId;
            inValue.taMedUtgatte = taMedUtgatte;
            inValue.viaBruksenhet = viaBruksenhet;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findMatrikkelenheterForAdresseAsync(inValue);
        }

        #endregion

        #region findMatrikkelenheterForAdresser overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAdresserResponse MatrikkelenhetService.findMatrikkelenheterForAdresser(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAdresserRequest request) {
            return base.Channel.findMatrikkelenheterForAdresser(request);
        }

        public AdresseIdTilMatrikkelenhetIdsMapEntry[] findMatrikkelenheterForAdresser(AdresseId[] adresseIds, bool taMedUtgatte, bool viaBruksenhet, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAdresserRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAdresserRequest();
            inValue.adresseIds = adresseIds;
            inValue.taMedUtgatte = taMedUtgatte;
            inValue.viaBruksenhet = viaBruksenhet;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAdresserResponse retVal = ((MatrikkelenhetService)(this)).findMatrikkelenheterForAdresser(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAdresserResponse> MatrikkelenhetService.findMatrikkelenheterForAdresserAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAdresserRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findMatrikkelenheterForAdresser(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAdresserResponse> findMatrikkelenheterForAdresserAsync(AdresseId[] adresseIds, bool taMedUtgatte, bool viaBruksenhet, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAdresserRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAdresserRequest();
            inValue.adresseIds = adresseIds;
            inValue.taMedUtgatte = taMedUtgatte;
            inValue.viaBruksenhet = viaBruksenhet;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findMatrikkelenheterForAdresserAsync(inValue);
        }

        #endregion

        #region findMatrikkelenheterForVeg overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegResponse MatrikkelenhetService.findMatrikkelenheterForVeg(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegRequest request) {
            return base.Channel.findMatrikkelenheterForVeg(request);
        }

        public MatrikkelenhetId[] findMatrikkelenheterForVeg(VegId vegId, bool taMedUtgatte, bool viaBruksenhet, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegRequest();
            inValue.vegId = vegId;
            inValue.taMedUtgatte = taMedUtgatte;
            inValue.viaBruksenhet = viaBruksenhet;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegResponse retVal = ((MatrikkelenhetService)(this)).findMatrikkelenheterForVeg(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegResponse> MatrikkelenhetService.findMatrikkelenheterForVegAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findMatrikkelenheterForVeg(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegResponse> findMatrikkelenheterForVegAsync(VegId vegId, bool taMedUtgatte, bool viaBruksenhet, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegRequest();
            inValue.vegId = vegId;
            inValue.taMedUtgatte = taMedUtgatte;
            inValue.viaBruksenhet = viaBruksenhet;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findMatrikkelenheterForVegAsync(inValue);
        }

        #endregion

        #region findMatrikkelenheterForVeger overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegerResponse 
        MatrikkelenhetService.findMatrikkelenheterForVeger(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegerRequest request) {
            return base.Channel.findMatrikkelenheterForVeger(request);
        }

        public VegIdTilMatrikkelenhetIdsMapEntry[] findMatrikkelenheterForVeger(VegId[] vegIds, bool taMedUtgatte, bool viaBruksenhet, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegerRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegerRequest();
            inValue.vegIds = vegIds;
            inValue.taMedUtgatte = taMedUtgatte;
            inValue.viaBruksenhet = viaBruksenhet;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegerResponse retVal = ((MatrikkelenhetService)(this)).findMatrikkelenheterForVeger(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegerResponse> MatrikkelenhetService.findMatrikkelenheterForVegerAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegerRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findMatrikkelenheterForVeger(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegerResponse> findMatrikkelenheterForVegerAsync(VegId[] vegIds, bool taMedUtgatte, bool viaBruksenhet, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegerRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegerRequest();
            inValue.vegIds = vegIds;
            inValue.taMedUtgatte = taMedUtgatte;
            inValue.viaBruksenhet = viaBruksenhet;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findMatrikkelenheterForVegerAsync(inValue);
        }

        #endregion

        #region findNaboer overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNaboerResponse MatrikkelenhetService.findNaboer(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNaboerRequest request) {
            return base.Channel.findNaboer(request);
        }

        public MatrikkelenhetId[] findNaboer(EnkelNaboSokModel enkelNaboSokModel, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNaboerRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNaboerRequest();
            inValue.enkelNaboSokModel = enkelNaboSokModel;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNaboerResponse retVal = ((MatrikkelenhetService)(this)).findNaboer(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNaboerResponse> MatrikkelenhetService.findNaboerAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNaboerRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findNaboer(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNaboerResponse> findNaboerAsync(EnkelNaboSokModel enkelNaboSokModel, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNaboerRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNaboerRequest();
            inValue.enkelNaboSokModel = enkelNaboSokModel;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findNaboerAsync(inValue);
        }

        #endregion

        #region findMatrikkelenheterForBygg overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggResponse MatrikkelenhetService.findMatrikkelenheterForBygg(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggRequest request) {
            return base.Channel.findMatrikkelenheterForBygg(request);
        }

        public MatrikkelenhetId[] findMatrikkelenheterForBygg(ByggId byggId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggRequest();
            inValue.byggId = byggId;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggResponse retVal = ((MatrikkelenhetService)(this)).findMatrikkelenheterForBygg(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggResponse> MatrikkelenhetService.findMatrikkelenheterForByggAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findMatrikkelenheterForBygg(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggResponse> findMatrikkelenheterForByggAsync(ByggId byggId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggRequest();
            inValue.byggId = byggId;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findMatrikkelenheterForByggAsync(inValue);
        }

        #endregion

        #region findMatrikkelenheterForByggList overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggListResponse 
        MatrikkelenhetService.findMatrikkelenheterForByggList(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggListRequest request) {
            return base.Channel.findMatrikkelenheterForByggList(request);
        }

        public ByggIdTilMatrikkelenhetIdsMapEntry[] findMatrikkelenheterForByggList(ByggId[] byggIds, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggListRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggListRequest();
            inValue.byggIds = byggIds;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggListResponse retVal = ((MatrikkelenhetService)(this)).findMatrikkelenheterForByggList(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggListResponse> MatrikkelenhetService.findMatrikkelenheterForByggListAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggListRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findMatrikkelenheterForByggList(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggListResponse> findMatrikkelenheterForByggListAsync(ByggId[] byggIds, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggListRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggListRequest();
            inValue.byggIds = byggIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findMatrikkelenheterForByggListAsync(inValue);
        }

        #endregion

        #region findSamlaFastEiendomForMatrikkelenhet overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenhetResponse 
        MatrikkelenhetService.findSamlaFastEiendomForMatrikkelenhet(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenhetRequest request) {
            return base.Channel.findSamlaFastEiendomForMatrikkelenhet(request);
        }

        public SamlaFastEiendomId[] findSamlaFastEiendomForMatrikkelenhet(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenhetRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenhetResponse retVal = ((MatrikkelenhetService)(this)).findSamlaFastEiendomForMatrikkelenhet(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenhetResponse> MatrikkelenhetService.findSamlaFastEiendomForMatrikkelenhetAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenhetRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findSamlaFastEiendomForMatrikkelenhet(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenhetResponse> findSamlaFastEiendomForMatrikkelenhetAsync(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenhetRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findSamlaFastEiendomForMatrikkelenhetAsync(inValue);
        }

        #endregion

        #region findSamlaFastEiendomForMatrikkelenheter overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenheterResponse 
        MatrikkelenhetService.findSamlaFastEiendomForMatrikkelenheter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenheterRequest request) {
            return base.Channel.findSamlaFastEiendomForMatrikkelenheter(request);
        }

        public MatrikkelenhetIdTilSamlaFastEiendomIdsMapEntry[] findSamlaFastEiendomForMatrikkelenheter(MatrikkelenhetId[] matrikkelenhetIds, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenheterRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenheterRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenheterResponse retVal = ((MatrikkelenhetService)(this)).findSamlaFastEiendomForMatrikkelenheter(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenheterResponse> MatrikkelenhetService.findSamlaFastEiendomForMatrikkelenheterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenheterRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findSamlaFastEiendomForMatrikkelenheter(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenheterResponse> findSamlaFastEiendomForMatrikkelenheterAsync(MatrikkelenhetId[] matrikkelenhetIds, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenheterRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenheterRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findSamlaFastEiendomForMatrikkelenheterAsync(inValue);
        }

        #endregion

        #region findKlagerForMatrikkelenhet overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenhetResponse MatrikkelenhetService.findKlagerForMatrikkelenhet(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenhetRequest request) {
            return base.Channel.findKlagerForMatrikkelenhet(request);
        }

        public KlageId[] findKlagerForMatrikkelenhet(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenhetRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenhetResponse retVal = ((MatrikkelenhetService)(this)).findKlagerForMatrikkelenhet(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenhetResponse> MatrikkelenhetService.findKlagerForMatrikkelenhetAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenhetRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findKlagerForMatrikkelenhet(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenhetResponse> findKlagerForMatrikkelenhetAsync(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenhetRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findKlagerForMatrikkelenhetAsync(inValue);
        }

        #endregion

        #region findKlagerForMatrikkelenheter overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenheterResponse MatrikkelenhetService.findKlagerForMatrikkelenheter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenheterRequest request) {
            return base.Channel.findKlagerForMatrikkelenheter(request);
        }

        public MatrikkelenhetIdTilKlageIdsMapEntry[] findKlagerForMatrikkelenheter(
                    MatrikkelenhetId[] matrikkelenhetIds, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenheterRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenheterRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenheterResponse retVal = ((MatrikkelenhetService)(this)).findKlagerForMatrikkelenheter(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenheterResponse> MatrikkelenhetService.findKlagerForMatrikkelenheterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenheterRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findKlagerForMatrikkelenheter(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenheterResponse> findKlagerForMatrikkelenheterAsync(
                    MatrikkelenhetId[] matrikkelenhetIds, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenheterRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenheterRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findKlagerForMatrikkelenheterAsync(inValue);
        }

        #endregion

        #region findGrunnervervForMatrikkelenhet overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenhetResponse 
        MatrikkelenhetService.findGrunnervervForMatrikkelenhet(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenhetRequest request) {
            return base.Channel.findGrunnervervForMatrikkelenhet(request);
        }

        public GrunnervervId[] findGrunnervervForMatrikkelenhet(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenhetRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenhetResponse retVal = ((MatrikkelenhetService)(this)).findGrunnervervForMatrikkelenhet(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenhetResponse> MatrikkelenhetService.findGrunnervervForMatrikkelenhetAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenhetRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findGrunnervervForMatrikkelenhet(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenhetResponse> findGrunnervervForMatrikkelenhetAsync(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenhetRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findGrunnervervForMatrikkelenhetAsync(inValue);
        }

        #endregion

        #region findGrunnervervForMatrikkelenheter overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenheterResponse 
        MatrikkelenhetService.findGrunnervervForMatrikkelenheter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenheterRequest request) {
            return base.Channel.findGrunnervervForMatrikkelenheter(request);
        }

        public MatrikkelenhetIdTilGrunnervervIdsMapEntry[] findGrunnervervForMatrikkelenheter(
                    MatrikkelenhetId[] matrikkelenhetIds, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenheterRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenheterRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenheterResponse retVal = ((MatrikkelenhetService)(this)).findGrunnervervForMatrikkelenheter(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenheterResponse> MatrikkelenhetService.findGrunnervervForMatrikkelenheterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenheterRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findGrunnervervForMatrikkelenheter(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenheterResponse> findGrunnervervForMatrikkelenheterAsync(
                    MatrikkelenhetId[] matrikkelenhetIds, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenheterRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenheterRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findGrunnervervForMatrikkelenheterAsync(inValue);
        }

        #endregion

        #region findJordskifteKrevdForMatrikkelenhet overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenhetResponse 
        MatrikkelenhetService.findJordskifteKrevdForMatrikkelenhet(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenhetRequest request) {
            return base.Channel.findJordskifteKrevdForMatrikkelenhet(request);
        }

        public JordskifteKrevdId[] findJordskifteKrevdForMatrikkelenhet(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenhetRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenhetResponse retVal = ((MatrikkelenhetService)(this)).findJordskifteKrevdForMatrikkelenhet(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenhetResponse> MatrikkelenhetService.findJordskifteKrevdForMatrikkelenhetAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenhetRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findJordskifteKrevdForMatrikkelenhet(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenhetResponse> findJordskifteKrevdForMatrikkelenhetAsync(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenhetRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findJordskifteKrevdForMatrikkelenhetAsync(inValue);
        }

        #endregion

        #region findJordskifteKrevdForMatrikkelenheter overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenheterResponse 
        MatrikkelenhetService.findJordskifteKrevdForMatrikkelenheter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenheterRequest request) {
            return base.Channel.findJordskifteKrevdForMatrikkelenheter(request);
        }

        public MatrikkelenhetIdTilJordskifteKrevdIdsMapEntry[] findJordskifteKrevdForMatrikkelenheter(
                    MatrikkelenhetId[] matrikkelenhetIds, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenheterRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenheterRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenheterResponse retVal = ((MatrikkelenhetService)(this)).findJordskifteKrevdForMatrikkelenheter(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenheterResponse> MatrikkelenhetService.findJordskifteKrevdForMatrikkelenheterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenheterRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findJordskifteKrevdForMatrikkelenheter(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenheterResponse> findJordskifteKrevdForMatrikkelenheterAsync(
                    MatrikkelenhetId[] matrikkelenhetIds, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenheterRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenheterRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findJordskifteKrevdForMatrikkelenheterAsync(inValue);
        }

        #endregion

        #region findSeksjonerForMatrikkelenhet overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenhetResponse MatrikkelenhetService.findSeksjonerForMatrikkelenhet(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenhetRequest request) {
            return base.Channel.findSeksjonerForMatrikkelenhet(request);
        }

        public SeksjonId[] findSeksjonerForMatrikkelenhet(MatrikkelenhetId matrikkelenhetId, bool taMedUtgatte, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenhetRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.taMedUtgatte = taMedUtgatte;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenhetResponse retVal = ((MatrikkelenhetService)(this)).findSeksjonerForMatrikkelenhet(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenhetResponse> MatrikkelenhetService.findSeksjonerForMatrikkelenhetAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenhetRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findSeksjonerForMatrikkelenhet(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenhetResponse> findSeksjonerForMatrikkelenhetAsync(MatrikkelenhetId matrikkelenhetId, bool taMedUtgatte, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenhetRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.taMedUtgatte = taMedUtgatte;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findSeksjonerForMatrikkelenhetAsync(inValue);
        }

        #endregion

        #region findSeksjonerForMatrikkelenheter overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenheterResponse MatrikkelenhetService.findSeksjonerForMatrikkelenheter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenheterRequest request) {
            return base.Channel.findSeksjonerForMatrikkelenheter(request);
        }

        public MatrikkelenhetIdTilSeksjonIdsMapEntry[] findSeksjonerForMatrikkelenheter(MatrikkelenhetId[] matrikkelenhetIds, bool taMedUtgatte, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenheterRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenheterRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.taMedUtgatte = taMedUtgatte;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenheterResponse retVal = ((MatrikkelenhetService)(this)).findSeksjonerForMatrikkelenheter(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenheterResponse> MatrikkelenhetService.findSeksjonerForMatrikkelenheterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenheterRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findSeksjonerForMatrikkelenheter(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenheterResponse> findSeksjonerForMatrikkelenheterAsync(
                    MatrikkelenhetId[] matrikkelenhetIds, bool taMedUtgatte, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenheterRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenheterRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.taMedUtgatte = taMedUtgatte;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findSeksjonerForMatrikkelenheterAsync(inValue);
        }

        #endregion

        #region findFestegrunnerForMatrikkelenhet overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenhetResponse MatrikkelenhetService.findFestegrunnerForMatrikkelenhet(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenhetRequest request) {
            return base.Channel.findFestegrunnerForMatrikkelenhet(request);
        }

        public FestegrunnId[] findFestegrunnerForMatrikkelenhet(MatrikkelenhetId matrikkelenhetId, bool taMedUtgatte, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenhetRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.taMedUtgatte = taMedUtgatte;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenhetResponse retVal = ((MatrikkelenhetService)(this)).findFestegrunnerForMatrikkelenhet(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenhetResponse> MatrikkelenhetService.findFestegrunnerForMatrikkelenhetAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenhetRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findFestegrunnerForMatrikkelenhet(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenhetResponse> findFestegrunnerForMatrikkelenhetAsync(MatrikkelenhetId matrikkelenhetId, bool taMedUtgatte, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenhetRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.taMedUtgatte = taMedUtgatte;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findFestegrunnerForMatrikkelenhetAsync(inValue);
        }

        #endregion

        #region findFestegrunnerForMatrikkelenheter overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenheterResponse MatrikkelenhetService.findFestegrunnerForMatrikkelenheter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenheterRequest request) {
            return base.Channel.findFestegrunnerForMatrikkelenheter(request);
        }

        public MatrikkelenhetIdTilFestegrunnIdsMapEntry[] findFestegrunnerForMatrikkelenheter(MatrikkelenhetId[] matrikkelenhetIds, bool taMedUtgatte, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenheterRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenheterRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.taMedUtgatte = taMedUtgatte;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenheterResponse retVal = ((MatrikkelenhetService)(this)).findFestegrunnerForMatrikkelenheter(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenheterResponse> MatrikkelenhetService.findFestegrunnerForMatrikkelenheterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenheterRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findFestegrunnerForMatrikkelenheter(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenheterResponse> findFestegrunnerForMatrikkelenheterAsync(MatrikkelenhetId[] matrikkelenhetIds, bool taMedUtgatte, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenheterRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenheterRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.taMedUtgatte = taMedUtgatte;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findFestegrunnerForMatrikkelenheterAsync(inValue);
        }

        #endregion

        #region findMatrikkelenheter overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterResponse MatrikkelenhetService.findMatrikkelenheter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterRequest request) {
            return base.Channel.findMatrikkelenheter(request);
        }

        public MatrikkelenhetId[] findMatrikkelenheter(MatrikkelenhetsokModel matrikkelenhetsokModel, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterRequest();
            inValue.matrikkelenhetsokModel = matrikkelenhetsokModel;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterResponse retVal = ((MatrikkelenhetService)(this)).findMatrikkelenheter(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterResponse> MatrikkelenhetService.findMatrikkelenheterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findMatrikkelenheter(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterResponse> findMatrikkelenheterAsync(MatrikkelenhetsokModel matrikkelenhetsokModel, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterRequest();
            inValue.matrikkelenhetsokModel = matrikkelenhetsokModel;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findMatrikkelenheterAsync(inValue);
        }

        #endregion

        #region findEideMatrikkelenheterForPerson overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonResponse 
        MatrikkelenhetService.findEideMatrikkelenheterForPerson(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonRequest request) {
            return base.Channel.findEideMatrikkelenheterForPerson(request);
        }

        public MatrikkelenhetId[] findEideMatrikkelenheterForPerson(PersonId personId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonRequest();
            inValue.personId = personId;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonResponse retVal = ((MatrikkelenhetService)(this)).findEideMatrikkelenheterForPerson(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonResponse> MatrikkelenhetService.findEideMatrikkelenheterForPersonAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findEideMatrikkelenheterForPerson(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonResponse> findEideMatrikkelenheterForPersonAsync(PersonId personId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonRequest();
            inValue.personId = personId;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findEideMatrikkelenheterForPersonAsync(inValue);
        }

        #endregion

        #region findEideMatrikkelenheterForPersoner overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonerResponse 
        MatrikkelenhetService.findEideMatrikkelenheterForPersoner(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonerRequest request) {
            return base.Channel.findEideMatrikkelenheterForPersoner(request);
        }

        public PersonIdTilEideMatrikkelenhetIdsMapEntry[] findEideMatrikkelenheterForPersoner(PersonId[] personIds, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonerRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonerRequest();
            inValue.personIds = personIds;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonerResponse retVal = ((MatrikkelenhetService)(this)).findEideMatrikkelenheterForPersoner(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonerResponse> MatrikkelenhetService.findEideMatrikkelenheterForPersonerAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonerRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findEideMatrikkelenheterForPersoner(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonerResponse> findEideMatrikkelenheterForPersonerAsync(PersonId[] personIds, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonerRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonerRequest();
            inValue.personIds = personIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findEideMatrikkelenheterForPersonerAsync(inValue);
        }

        #endregion

        #region findEideMatrikkelenheterForMatrikkelenhet overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenhetResponse 
        MatrikkelenhetService.findEideMatrikkelenheterForMatrikkelenhet(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenhetRequest request) {
            return base.Channel.findEideMatrikkelenheterForMatrikkelenhet(request);
        }

        public MatrikkelenhetId[] findEideMatrikkelenheterForMatrikkelenhet(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenhetRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenhetResponse retVal = ((MatrikkelenhetService)(this)).findEideMatrikkelenheterForMatrikkelenhet(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenhetResponse> MatrikkelenhetService.findEideMatrikkelenheterForMatrikkelenhetAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenhetRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findEideMatrikkelenheterForMatrikkelenhet(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenhetResponse> findEideMatrikkelenheterForMatrikkelenhetAsync(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenhetRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findEideMatrikkelenheterForMatrikkelenhetAsync(inValue);
        }

        #endregion

        #region findEideMatrikkelenheterForMatrikkelenheter overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenheterResponse 
        MatrikkelenhetService.findEideMatrikkelenheterForMatrikkelenheter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenheterRequest request) {
            return base.Channel.findEideMatrikkelenheterForMatrikkelenheter(request);
        }

        public MatrikkelenhetIdTilEideMatrikkelenhetIdsMapEntry[] findEideMatrikkelenheterForMatrikkelenheter(MatrikkelenhetId[] matrikkelenhetIds, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenheterRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenheterRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenheterResponse retVal = ((MatrikkelenhetService)(this)).findEideMatrikkelenheterForMatrikkelenheter(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenheterResponse> MatrikkelenhetService.findEideMatrikkelenheterForMatrikkelenheterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenheterRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findEideMatrikkelenheterForMatrikkelenheter(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenheterResponse> findEideMatrikkelenheterForMatrikkelenheterAsync(MatrikkelenhetId[] matrikkelenhetIds, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenheterRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenheterRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findEideMatrikkelenheterForMatrikkelenheterAsync(inValue);
        }

        #endregion
        
        public MatrikkelenhetId findMatrikkelenhetIdForIdent(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext) {
            return base.Channel.findMatrikkelenhetIdForIdent(matrikkelenhetIdent, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<MatrikkelenhetId> findMatrikkelenhetIdForIdentAsync(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findMatrikkelenhetIdForIdent(matrikkelenhetIdent, matrikkelContext));
        }

        #region findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenter overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterResponse 
        MatrikkelenhetService.findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterRequest request) {
            return base.Channel.findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenter(request);
        }

        public MatrikkelenhetIdentTilMatrikkelenhetIdentMapEntry[] findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenter(
                    MatrikkelenhetIdent[] matrikkelenhetIdentList, 
                    MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterRequest();
            inValue.matrikkelenhetIdentList = matrikkelenhetIdentList;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterResponse retVal = ((MatrikkelenhetService)(this)).findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenter(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterResponse> MatrikkelenhetService.findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenter(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterResponse> findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterAsync(
                    MatrikkelenhetIdent[] matrikkelenhetIdentList, 
                    MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterRequest();
            inValue.matrikkelenhetIdentList = matrikkelenhetIdentList;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterAsync(inValue);
        }

        #endregion

        #region findGamleMatrikkelenhetIdentForMatrikkelenhetIdent overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdentForMatrikkelenhetIdentResponse 
        MatrikkelenhetService.findGamleMatrikkelenhetIdentForMatrikkelenhetIdent(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdentForMatrikkelenhetIdentRequest request) {
            return base.Channel.findGamleMatrikkelenhetIdentForMatrikkelenhetIdent(request);
        }

        public MatrikkelenhetIdent[] findGamleMatrikkelenhetIdentForMatrikkelenhetIdent(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdentForMatrikkelenhetIdentRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdentForMatrikkelenhetIdentRequest();
            inValue.matrikkelenhetIdent = matrikkelenhetIdent;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdentForMatrikkelenhetIdentResponse retVal = ((MatrikkelenhetService)(this)).findGamleMatrikkelenhetIdentForMatrikkelenhetIdent(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdentForMatrikkelenhetIdentResponse> MatrikkelenhetService.findGamleMatrikkelenhetIdentForMatrikkelenhetIdentAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdentForMatrikkelenhetIdentRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findGamleMatrikkelenhetIdentForMatrikkelenhetIdent(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdentForMatrikkelenhetIdentResponse> findGamleMatrikkelenhetIdentForMatrikkelenhetIdentAsync(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdentForMatrikkelenhetIdentRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdentForMatrikkelenhetIdentRequest();
            inValue.matrikkelenhetIdent = matrikkelenhetIdent;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findGamleMatrikkelenhetIdentForMatrikkelenhetIdentAsync(inValue);
        }

        #endregion

        #region findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenter overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterResponse 
        MatrikkelenhetService.findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterRequest request) {
            return base.Channel.findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenter(request);
        }

        public MatrikkelenhetIdentTilMatrikkelenhetIdentsMapEntry[] findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenter(
                    MatrikkelenhetIdent[] matrikkelenhetIdentList, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterRequest();
            inValue.matrikkelenhetIdentList = matrikkelenhetIdentList;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterResponse retVal = ((MatrikkelenhetService)(this)).findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenter(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterResponse> MatrikkelenhetService.findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenter(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterResponse> findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterAsync(
                    MatrikkelenhetIdent[] matrikkelenhetIdentList, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterRequest();
            inValue.matrikkelenhetIdentList = matrikkelenhetIdentList;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterAsync(inValue);
        }

        #endregion
        
        public MatrikkelenhetMedTeigerTransfer findMatrikkelenhetMedTeiger(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext) {
            return base.Channel.findMatrikkelenhetMedTeiger(matrikkelenhetIdent, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<MatrikkelenhetMedTeigerTransfer> findMatrikkelenhetMedTeigerAsync(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findMatrikkelenhetMedTeiger(matrikkelenhetIdent, matrikkelContext));
        }
        
        public MatrikkelenheterTransfer findMatrikkelenheterTransfer(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext) {
            return base.Channel.findMatrikkelenheterTransfer(matrikkelenhetIdent, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<MatrikkelenheterTransfer> findMatrikkelenheterTransferAsync(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findMatrikkelenheterTransfer(matrikkelenhetIdent, matrikkelContext));
        }
        
        public MatrikkelenhetInfoTransfer findObjekterForMatrikkelenhet(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            return base.Channel.findObjekterForMatrikkelenhet(matrikkelenhetId, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<MatrikkelenhetInfoTransfer> findObjekterForMatrikkelenhetAsync(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findObjekterForMatrikkelenhet(matrikkelenhetId, matrikkelContext));
        }
        
        public MatrikkelenhetIdent findMatrikkelenhetIdentForDato(MatrikkelenhetId matrikkelenhetId, LocalDate forretningsdokumentDato, MatrikkelContext matrikkelContext) {
            return base.Channel.findMatrikkelenhetIdentForDato(matrikkelenhetId, forretningsdokumentDato, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<MatrikkelenhetIdent> findMatrikkelenhetIdentForDatoAsync(MatrikkelenhetId matrikkelenhetId, LocalDate forretningsdokumentDato, MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findMatrikkelenhetIdentForDato(matrikkelenhetId, forretningsdokumentDato, matrikkelContext));
        }
        
        public int findNesteLedigeBruksnummer(KommuneId kommuneId, int gardsnummer, MatrikkelContext matrikkelContext) {
            return base.Channel.findNesteLedigeBruksnummer(kommuneId, gardsnummer, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<int> findNesteLedigeBruksnummerAsync(KommuneId kommuneId, int gardsnummer, MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findNesteLedigeBruksnummer(kommuneId, gardsnummer, matrikkelContext));
        }
        
        public MatrikkelenhetFraGrunnbokDTO findMatrikkelenhetIGrunnbok(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext) {
            return base.Channel.findMatrikkelenhetIGrunnbok(matrikkelenhetIdent, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<MatrikkelenhetFraGrunnbokDTO> findMatrikkelenhetIGrunnbokAsync(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findMatrikkelenhetIGrunnbok(matrikkelenhetIdent, matrikkelContext));
        }
        
        public string hentGrunnboksutskrift(MatrikkelenhetIdent matrikkelenhetIdent, bool historisk, bool medFodselsnr, MatrikkelContext matrikkelContext) {
            return base.Channel.hentGrunnboksutskrift(matrikkelenhetIdent, historisk, medFodselsnr, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<string> hentGrunnboksutskriftAsync(MatrikkelenhetIdent matrikkelenhetIdent, bool historisk, bool medFodselsnr, MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.hentGrunnboksutskrift(matrikkelenhetIdent, historisk, medFodselsnr, matrikkelContext));
        }
        
        public string hentGrunnboksutskriftIntern(MatrikkelenhetIdent matrikkelenhetIdent, bool historisk, int utskriftsDel, bool medFodselsnr, MatrikkelContext matrikkelContext) {
            return base.Channel.hentGrunnboksutskriftIntern(matrikkelenhetIdent, historisk, utskriftsDel, medFodselsnr, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<string> hentGrunnboksutskriftInternAsync(MatrikkelenhetIdent matrikkelenhetIdent, bool historisk, int utskriftsDel, bool medFodselsnr, MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.hentGrunnboksutskriftIntern(matrikkelenhetIdent, historisk, utskriftsDel, medFodselsnr, matrikkelContext));
        }
        
        public ArealavgivereTilMatrikkelenhetDTO findTinglysteArealavgivereForMatrikkelenhet(MatrikkelenhetIdent matrikkelenhetIdent, bool historisk, MatrikkelContext matrikkelContext) {
            return base.Channel.findTinglysteArealavgivereForMatrikkelenhet(matrikkelenhetIdent, historisk, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<ArealavgivereTilMatrikkelenhetDTO> findTinglysteArealavgivereForMatrikkelenhetAsync(MatrikkelenhetIdent matrikkelenhetIdent, bool historisk, MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findTinglysteArealavgivereForMatrikkelenhet(matrikkelenhetIdent, historisk, matrikkelContext));
        }

        public bool erMatrikkelenhetOmnummerert(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            return base.Channel.erMatrikkelenhetOmnummerert(matrikkelenhetId, matrikkelContext);
        }

        public System.Threading.Tasks.Task<bool> erMatrikkelenhetOmnummerertAsync(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.erMatrikkelenhetOmnummerert(matrikkelenhetId, matrikkelContext));
        }

        #region findGrunnervervForReferanse overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForReferanseResponse 
        MatrikkelenhetService.findGrunnervervForReferanse(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForReferanseRequest request) {
            return base.Channel.findGrunnervervForReferanse(request);
        }

        public GrunnervervId[] findGrunnervervForReferanse(string referanse, KommuneId kommuneId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForReferanseRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForReferanseRequest();
            inValue.referanse = referanse;
            inValue.kommuneId = kommuneId;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForReferanseResponse retVal = ((MatrikkelenhetService)(this)).findGrunnervervForReferanse(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForReferanseResponse> MatrikkelenhetService.findGrunnervervForReferanseAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForReferanseRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findGrunnervervForReferanse(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForReferanseResponse> findGrunnervervForReferanseAsync(string referanse, KommuneId kommuneId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForReferanseRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForReferanseRequest();
            inValue.referanse = referanse;
            inValue.kommuneId = kommuneId;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findGrunnervervForReferanseAsync(inValue);
        }

        #endregion

        #region findJordskifteKrevdForReferanse overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForReferanseResponse 
        MatrikkelenhetService.findJordskifteKrevdForReferanse(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForReferanseRequest request) {
            return base.Channel.findJordskifteKrevdForReferanse(request);
        }

        public JordskifteKrevdId[] findJordskifteKrevdForReferanse(string referanse, KommuneId kommuneId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForReferanseRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForReferanseRequest();
            inValue.referanse = referanse;
            inValue.kommuneId = kommuneId;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForReferanseResponse retVal = ((MatrikkelenhetService)(this)).findJordskifteKrevdForReferanse(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForReferanseResponse> MatrikkelenhetService.findJordskifteKrevdForReferanseAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForReferanseRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findJordskifteKrevdForReferanse(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForReferanseResponse> findJordskifteKrevdForReferanseAsync(string referanse, KommuneId kommuneId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForReferanseRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForReferanseRequest();
            inValue.referanse = referanse;
            inValue.kommuneId = kommuneId;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findJordskifteKrevdForReferanseAsync(inValue);
        }

        #endregion

        #region findKlageForReferanse overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlageForReferanseResponse MatrikkelenhetService.findKlageForReferanse(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlageForReferanseRequest request) {
            return base.Channel.findKlageForReferanse(request);
        }

        public KlageId[] findKlageForReferanse(string referanse, KommuneId kommuneId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlageForReferanseRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlageForReferanseRequest();
            inValue.referanse = referanse;
            inValue.kommuneId = kommuneId;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlageForReferanseResponse retVal = ((MatrikkelenhetService)(this)).findKlageForReferanse(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlageForReferanseResponse> MatrikkelenhetService.findKlageForReferanseAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlageForReferanseRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findKlageForReferanse(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlageForReferanseResponse> findKlageForReferanseAsync(string referanse, KommuneId kommuneId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlageForReferanseRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlageForReferanseRequest();
            inValue.referanse = referanse;
            inValue.kommuneId = kommuneId;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findKlageForReferanseAsync(inValue);
        }

        #endregion

        #region findFellesarealOgJordsameierForMatrikkelenhet overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFellesarealOgJordsameierForMatrikkelenhetResponse 
        MatrikkelenhetService.findFellesarealOgJordsameierForMatrikkelenhet(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFellesarealOgJordsameierForMatrikkelenhetRequest request) {
            return base.Channel.findFellesarealOgJordsameierForMatrikkelenhet(request);
        }

        public MatrikkelenhetId[] findFellesarealOgJordsameierForMatrikkelenhet(MatrikkelenhetId matrikkelenhetId, bool utgatte, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFellesarealOgJordsameierForMatrikkelenhetRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFellesarealOgJordsameierForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.utgatte = utgatte;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFellesarealOgJordsameierForMatrikkelenhetResponse retVal = ((MatrikkelenhetService)(this)).findFellesarealOgJordsameierForMatrikkelenhet(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFellesarealOgJordsameierForMatrikkelenhetResponse> MatrikkelenhetService.findFellesarealOgJordsameierForMatrikkelenhetAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFellesarealOgJordsameierForMatrikkelenhetRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findFellesarealOgJordsameierForMatrikkelenhet(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFellesarealOgJordsameierForMatrikkelenhetResponse> findFellesarealOgJordsameierForMatrikkelenhetAsync(MatrikkelenhetId matrikkelenhetId, bool utgatte, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFellesarealOgJordsameierForMatrikkelenhetRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFellesarealOgJordsameierForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.utgatte = utgatte;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findFellesarealOgJordsameierForMatrikkelenhetAsync(inValue);
        }

        #endregion

        #region findMatrikkelenheterForTeiggrense overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrenseResponse 
        MatrikkelenhetService.findMatrikkelenheterForTeiggrense(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrenseRequest request) {
            return base.Channel.findMatrikkelenheterForTeiggrense(request);
        }

        public MatrikkelenhetId[] findMatrikkelenheterForTeiggrense(TeiggrenseId teiggrenseId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrenseRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrenseRequest();
            inValue.teiggrenseId = teiggrenseId;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrenseResponse retVal = ((MatrikkelenhetService)(this)).findMatrikkelenheterForTeiggrense(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrenseResponse> MatrikkelenhetService.findMatrikkelenheterForTeiggrenseAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrenseRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findMatrikkelenheterForTeiggrense(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrenseResponse> findMatrikkelenheterForTeiggrenseAsync(TeiggrenseId teiggrenseId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrenseRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrenseRequest();
            inValue.teiggrenseId = teiggrenseId;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findMatrikkelenheterForTeiggrenseAsync(inValue);
        }

        #endregion

        #region findMatrikkelenheterForTeiggrensepunkt overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrensepunktResponse 
        MatrikkelenhetService.findMatrikkelenheterForTeiggrensepunkt(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrensepunktRequest request) {
            return base.Channel.findMatrikkelenheterForTeiggrensepunkt(request);
        }

        public MatrikkelenhetId[] findMatrikkelenheterForTeiggrensepunkt(TeiggrensepunktId grensepunktId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrensepunktRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrensepunktRequest();
            inValue.grensepunktId = grensepunktId;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrensepunktResponse retVal = ((MatrikkelenhetService)(this)).findMatrikkelenheterForTeiggrensepunkt(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrensepunktResponse> MatrikkelenhetService.findMatrikkelenheterForTeiggrensepunktAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrensepunktRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findMatrikkelenheterForTeiggrensepunkt(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrensepunktResponse> findMatrikkelenheterForTeiggrensepunktAsync(TeiggrensepunktId grensepunktId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrensepunktRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrensepunktRequest();
            inValue.grensepunktId = grensepunktId;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findMatrikkelenheterForTeiggrensepunktAsync(inValue);
        }

        #endregion
        
        #region findMatrikkelenhetInfoObjekter overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetInfoObjekterResponse 
        MatrikkelenhetService.findMatrikkelenhetInfoObjekter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetInfoObjekterRequest request) {
            return base.Channel.findMatrikkelenhetInfoObjekter(request);
        }

        public MatrikkelenhetBokInfo[] findMatrikkelenhetInfoObjekter(MatrikkelenhetsokModel model, 
                    bool sokEtterEierforholdSeksjonerOgFestetPa, bool finnAlleEierforhold, 
                    MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetInfoObjekterRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetInfoObjekterRequest();
            inValue.model = model;
            inValue.sokEtterEierforholdSeksjonerOgFestetPa = sokEtterEierforholdSeksjonerOgFestetPa;
            inValue.finnAlleEierforhold = finnAlleEierforhold;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetInfoObjekterResponse retVal = ((MatrikkelenhetService)(this)).findMatrikkelenhetInfoObjekter(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetInfoObjekterResponse> MatrikkelenhetService.findMatrikkelenhetInfoObjekterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetInfoObjekterRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findMatrikkelenhetInfoObjekter(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetInfoObjekterResponse> findMatrikkelenhetInfoObjekterAsync(
                    MatrikkelenhetsokModel model, bool sokEtterEierforholdSeksjonerOgFestetPa, 
                    bool finnAlleEierforhold, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetInfoObjekterRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetInfoObjekterRequest();
            inValue.model = model;
            inValue.sokEtterEierforholdSeksjonerOgFestetPa = sokEtterEierforholdSeksjonerOgFestetPa;
            inValue.finnAlleEierforhold = finnAlleEierforhold;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findMatrikkelenhetInfoObjekterAsync(inValue);
        }

        #endregion
        
        public MatrikkelenhetId findMatrikkelenhet(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext) {
            return base.Channel.findMatrikkelenhet(matrikkelenhetIdent, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<MatrikkelenhetId> findMatrikkelenhetAsync(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findMatrikkelenhet(matrikkelenhetIdent, matrikkelContext));
        }

        #region findOverenhetForMatrikkelenhet overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findOverenhetForMatrikkelenhetResponse 
        MatrikkelenhetService.findOverenhetForMatrikkelenhet(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findOverenhetForMatrikkelenhetRequest request) {
            return base.Channel.findOverenhetForMatrikkelenhet(request);
        }

        public MatrikkelenhetId[] findOverenhetForMatrikkelenhet(MatrikkelenhetId matrikkelenhetId, bool utgatte, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findOverenhetForMatrikkelenhetRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findOverenhetForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.utgatte = utgatte;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findOverenhetForMatrikkelenhetResponse retVal = ((MatrikkelenhetService)(this)).findOverenhetForMatrikkelenhet(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findOverenhetForMatrikkelenhetResponse> MatrikkelenhetService.findOverenhetForMatrikkelenhetAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findOverenhetForMatrikkelenhetRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findOverenhetForMatrikkelenhet(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findOverenhetForMatrikkelenhetResponse> findOverenhetForMatrikkelenhetAsync(MatrikkelenhetId matrikkelenhetId, bool utgatte, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findOverenhetForMatrikkelenhetRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findOverenhetForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.utgatte = utgatte;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findOverenhetForMatrikkelenhetAsync(inValue);
        }

        #endregion
        
        public bool gardsnrIBruk(KommuneId kommuneId, int gnr, MatrikkelContext matrikkelContext) {
            return base.Channel.gardsnrIBruk(kommuneId, gnr, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<bool> gardsnrIBrukAsync(KommuneId kommuneId, int gnr, MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.gardsnrIBruk(kommuneId, gnr, matrikkelContext));
        }
        
        public int findNesteLedigeFestenr(KommuneId kommuneId, int gardsnr, int bruksnr, MatrikkelContext matrikkelContext) {
            return base.Channel.findNesteLedigeFestenr(kommuneId, gardsnr, bruksnr, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<int> findNesteLedigeFestenrAsync(KommuneId kommuneId, int gardsnr, int bruksnr, MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findNesteLedigeFestenr(kommuneId, gardsnr, bruksnr, matrikkelContext));
        }
        
        public int findNesteLedigeSeksjonsnr(KommuneId kommuneId, int gardsnr, int bruksnr, int festenr, MatrikkelContext matrikkelContext) {
            return base.Channel.findNesteLedigeSeksjonsnr(kommuneId, gardsnr, bruksnr, festenr, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<int> findNesteLedigeSeksjonsnrAsync(KommuneId kommuneId, int gardsnr, int bruksnr, int festenr, MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findNesteLedigeSeksjonsnr(kommuneId, gardsnr, bruksnr, festenr, matrikkelContext));
        }

        #region findSamlaFastEiendomForReferanse overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForReferanseResponse 
        MatrikkelenhetService.findSamlaFastEiendomForReferanse(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForReferanseRequest request) {
            return base.Channel.findSamlaFastEiendomForReferanse(request);
        }

        public SamlaFastEiendomId[] findSamlaFastEiendomForReferanse(string referanse, KommuneId kommuneId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForReferanseRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForReferanseRequest();
            inValue.referanse = referanse;
            inValue.kommuneId = kommuneId;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForReferanseResponse retVal = ((MatrikkelenhetService)(this)).findSamlaFastEiendomForReferanse(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForReferanseResponse> MatrikkelenhetService.findSamlaFastEiendomForReferanseAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForReferanseRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findSamlaFastEiendomForReferanse(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForReferanseResponse> findSamlaFastEiendomForReferanseAsync(string referanse, KommuneId kommuneId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForReferanseRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForReferanseRequest();
            inValue.referanse = referanse;
            inValue.kommuneId = kommuneId;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findSamlaFastEiendomForReferanseAsync(inValue);
        }

        #endregion

        #region finnesAnnenMatrikkelenhetMedSammeMatrikkelNr overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.finnesAnnenMatrikkelenhetMedSammeMatrikkelNrResponse 
        MatrikkelenhetService.finnesAnnenMatrikkelenhetMedSammeMatrikkelNr(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.finnesAnnenMatrikkelenhetMedSammeMatrikkelNrRequest request) {
            return base.Channel.finnesAnnenMatrikkelenhetMedSammeMatrikkelNr(request);
        }

        public bool finnesAnnenMatrikkelenhetMedSammeMatrikkelNr(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.finnesAnnenMatrikkelenhetMedSammeMatrikkelNrRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.finnesAnnenMatrikkelenhetMedSammeMatrikkelNrRequest();
            inValue.matrikkelenhetIdent = matrikkelenhetIdent;
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.finnesAnnenMatrikkelenhetMedSammeMatrikkelNrResponse retVal = ((MatrikkelenhetService)(this)).finnesAnnenMatrikkelenhetMedSammeMatrikkelNr(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.finnesAnnenMatrikkelenhetMedSammeMatrikkelNrResponse> MatrikkelenhetService.finnesAnnenMatrikkelenhetMedSammeMatrikkelNrAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.finnesAnnenMatrikkelenhetMedSammeMatrikkelNrRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.finnesAnnenMatrikkelenhetMedSammeMatrikkelNr(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.finnesAnnenMatrikkelenhetMedSammeMatrikkelNrResponse> finnesAnnenMatrikkelenhetMedSammeMatrikkelNrAsync(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.finnesAnnenMatrikkelenhetMedSammeMatrikkelNrRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.finnesAnnenMatrikkelenhetMedSammeMatrikkelNrRequest();
            inValue.matrikkelenhetIdent = matrikkelenhetIdent;
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).finnesAnnenMatrikkelenhetMedSammeMatrikkelNrAsync(inValue);
        }

        #endregion
        
        public double findBeregnetArealForMatrikkelenhet(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            return base.Channel.findBeregnetArealForMatrikkelenhet(matrikkelenhetId, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<double> findBeregnetArealForMatrikkelenhetAsync(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findBeregnetArealForMatrikkelenhet(matrikkelenhetId, matrikkelContext));
        }

        #region findKontaktForSeksjonssameie overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameieResponse 
        MatrikkelenhetService.findKontaktForSeksjonssameie(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameieRequest request) {
            return base.Channel.findKontaktForSeksjonssameie(request);
        }

        public JuridiskPersonId[] findKontaktForSeksjonssameie(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameieRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameieRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameieResponse retVal = ((MatrikkelenhetService)(this)).findKontaktForSeksjonssameie(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameieResponse> MatrikkelenhetService.findKontaktForSeksjonssameieAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameieRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findKontaktForSeksjonssameie(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameieResponse> findKontaktForSeksjonssameieAsync(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameieRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameieRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findKontaktForSeksjonssameieAsync(inValue);
        }

        #endregion

        #region findKontaktForSeksjonssameier overloads

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameierResponse 
        MatrikkelenhetService.findKontaktForSeksjonssameier(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameierRequest request) {
            return base.Channel.findKontaktForSeksjonssameier(request);
        }

        public MatrikkelenhetIdTilJuridiskPersonIdMapEntry[] findKontaktForSeksjonssameier(MatrikkelenhetId[] matrikkelenhetIds, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameierRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameierRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameierResponse retVal = ((MatrikkelenhetService)(this)).findKontaktForSeksjonssameier(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameierResponse> MatrikkelenhetService.findKontaktForSeksjonssameierAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameierRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findKontaktForSeksjonssameier(request));
        }

        public System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameierResponse> findKontaktForSeksjonssameierAsync(MatrikkelenhetId[] matrikkelenhetIds, MatrikkelContext matrikkelContext) {
            no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameierRequest inValue = new no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameierRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelenhetService)(this)).findKontaktForSeksjonssameierAsync(inValue);
        }

        #endregion
    }
}
