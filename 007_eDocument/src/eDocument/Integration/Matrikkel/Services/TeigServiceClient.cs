namespace eDocument.Integration.Matrikkel.Services {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TeigServiceClient : System.ServiceModel.ClientBase<TeigService>, TeigService {
        
        public TeigServiceClient() {
        }
        
        public TeigServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TeigServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TeigServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TeigServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findTeigerForSelectionPolygonResponse TeigService.findTeigerForSelectionPolygon(findTeigerForSelectionPolygonRequest request) {
            return base.Channel.findTeigerForSelectionPolygon(request);
        }
        
        public TeigId[] findTeigerForSelectionPolygon(SelectionPolygon selectionPolygon, MatrikkelContext matrikkelContext) {
            findTeigerForSelectionPolygonRequest inValue = new findTeigerForSelectionPolygonRequest();
            inValue.selectionPolygon = selectionPolygon;
            inValue.matrikkelContext = matrikkelContext;
            findTeigerForSelectionPolygonResponse retVal = ((TeigService)(this)).findTeigerForSelectionPolygon(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findTeigerForSelectionPolygonResponse> TeigService.findTeigerForSelectionPolygonAsync(findTeigerForSelectionPolygonRequest request) {
            return base.Channel.findTeigerForSelectionPolygonAsync(request);
        }
        
        public System.Threading.Tasks.Task<findTeigerForSelectionPolygonResponse> findTeigerForSelectionPolygonAsync(SelectionPolygon selectionPolygon, MatrikkelContext matrikkelContext) {
            findTeigerForSelectionPolygonRequest inValue = new findTeigerForSelectionPolygonRequest();
            inValue.selectionPolygon = selectionPolygon;
            inValue.matrikkelContext = matrikkelContext;
            return ((TeigService)(this)).findTeigerForSelectionPolygonAsync(inValue);
        }
        
        public TeigInfoTransfer findObjekterForTeig(TeigId teigId, MatrikkelContext matrikkelContext) {
            return base.Channel.findObjekterForTeig(teigId, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<TeigInfoTransfer> findObjekterForTeigAsync(TeigId teigId, MatrikkelContext matrikkelContext) {
            return base.Channel.findObjekterForTeigAsync(teigId, matrikkelContext);
        }
        
        public AnleggsprojeksjonsflateInfoTransfer findObjekterForAnleggsprojeksjonsflate(AnleggsprojeksjonsflateId anleggsprojeksjonsflateId, MatrikkelContext matrikkelContext) {
            return base.Channel.findObjekterForAnleggsprojeksjonsflate(anleggsprojeksjonsflateId, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<AnleggsprojeksjonsflateInfoTransfer> findObjekterForAnleggsprojeksjonsflateAsync(AnleggsprojeksjonsflateId anleggsprojeksjonsflateId, MatrikkelContext matrikkelContext) {
            return base.Channel.findObjekterForAnleggsprojeksjonsflateAsync(anleggsprojeksjonsflateId, matrikkelContext);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findTeiggrenserSomKunHorerTilInteriorForTeigerResponse TeigService.findTeiggrenserSomKunHorerTilInteriorForTeiger(findTeiggrenserSomKunHorerTilInteriorForTeigerRequest request) {
            return base.Channel.findTeiggrenserSomKunHorerTilInteriorForTeiger(request);
        }
        
        public TeigIdTilTeiggrenseIdsMapEntry[] findTeiggrenserSomKunHorerTilInteriorForTeiger(TeigId[] teigIds, MatrikkelContext matrikkelContext) {
            findTeiggrenserSomKunHorerTilInteriorForTeigerRequest inValue = new findTeiggrenserSomKunHorerTilInteriorForTeigerRequest();
            inValue.teigIds = teigIds;
            inValue.matrikkelContext = matrikkelContext;
            findTeiggrenserSomKunHorerTilInteriorForTeigerResponse retVal = ((TeigService)(this)).findTeiggrenserSomKunHorerTilInteriorForTeiger(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findTeiggrenserSomKunHorerTilInteriorForTeigerResponse> TeigService.findTeiggrenserSomKunHorerTilInteriorForTeigerAsync(findTeiggrenserSomKunHorerTilInteriorForTeigerRequest request) {
            return base.Channel.findTeiggrenserSomKunHorerTilInteriorForTeigerAsync(request);
        }
        
        public System.Threading.Tasks.Task<findTeiggrenserSomKunHorerTilInteriorForTeigerResponse> findTeiggrenserSomKunHorerTilInteriorForTeigerAsync(TeigId[] teigIds, MatrikkelContext matrikkelContext) {
            findTeiggrenserSomKunHorerTilInteriorForTeigerRequest inValue = new findTeiggrenserSomKunHorerTilInteriorForTeigerRequest();
            inValue.teigIds = teigIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((TeigService)(this)).findTeiggrenserSomKunHorerTilInteriorForTeigerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findTeigerOgMatrikkelenheterForTeiggrensepunkterResponse TeigService.findTeigerOgMatrikkelenheterForTeiggrensepunkter(findTeigerOgMatrikkelenheterForTeiggrensepunkterRequest request) {
            return base.Channel.findTeigerOgMatrikkelenheterForTeiggrensepunkter(request);
        }
        
        public TeigIdTilMatrikkelenhetIdsMapEntry[] findTeigerOgMatrikkelenheterForTeiggrensepunkter(TeiggrensepunktId[] teiggrensepunktIds, MatrikkelContext matrikkelContext) {
            findTeigerOgMatrikkelenheterForTeiggrensepunkterRequest inValue = new findTeigerOgMatrikkelenheterForTeiggrensepunkterRequest();
            inValue.teiggrensepunktIds = teiggrensepunktIds;
            inValue.matrikkelContext = matrikkelContext;
            findTeigerOgMatrikkelenheterForTeiggrensepunkterResponse retVal = ((TeigService)(this)).findTeigerOgMatrikkelenheterForTeiggrensepunkter(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findTeigerOgMatrikkelenheterForTeiggrensepunkterResponse> TeigService.findTeigerOgMatrikkelenheterForTeiggrensepunkterAsync(findTeigerOgMatrikkelenheterForTeiggrensepunkterRequest request) {
            return base.Channel.findTeigerOgMatrikkelenheterForTeiggrensepunkterAsync(request);
        }
        
        public System.Threading.Tasks.Task<findTeigerOgMatrikkelenheterForTeiggrensepunkterResponse> findTeigerOgMatrikkelenheterForTeiggrensepunkterAsync(TeiggrensepunktId[] teiggrensepunktIds, MatrikkelContext matrikkelContext) {
            findTeigerOgMatrikkelenheterForTeiggrensepunkterRequest inValue = new findTeigerOgMatrikkelenheterForTeiggrensepunkterRequest();
            inValue.teiggrensepunktIds = teiggrensepunktIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((TeigService)(this)).findTeigerOgMatrikkelenheterForTeiggrensepunkterAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findTeigerOgMatrikkelenheterForTeiggrensepunktResponse TeigService.findTeigerOgMatrikkelenheterForTeiggrensepunkt(findTeigerOgMatrikkelenheterForTeiggrensepunktRequest request) {
            return base.Channel.findTeigerOgMatrikkelenheterForTeiggrensepunkt(request);
        }
        
        public TeigIdTilMatrikkelenhetIdsMapEntry[] findTeigerOgMatrikkelenheterForTeiggrensepunkt(TeiggrensepunktId teiggrensepunktId, MatrikkelContext matrikkelContext) {
            findTeigerOgMatrikkelenheterForTeiggrensepunktRequest inValue = new findTeigerOgMatrikkelenheterForTeiggrensepunktRequest();
            inValue.teiggrensepunktId = teiggrensepunktId;
            inValue.matrikkelContext = matrikkelContext;
            findTeigerOgMatrikkelenheterForTeiggrensepunktResponse retVal = ((TeigService)(this)).findTeigerOgMatrikkelenheterForTeiggrensepunkt(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findTeigerOgMatrikkelenheterForTeiggrensepunktResponse> TeigService.findTeigerOgMatrikkelenheterForTeiggrensepunktAsync(findTeigerOgMatrikkelenheterForTeiggrensepunktRequest request) {
            return base.Channel.findTeigerOgMatrikkelenheterForTeiggrensepunktAsync(request);
        }
        
        public System.Threading.Tasks.Task<findTeigerOgMatrikkelenheterForTeiggrensepunktResponse> findTeigerOgMatrikkelenheterForTeiggrensepunktAsync(TeiggrensepunktId teiggrensepunktId, MatrikkelContext matrikkelContext) {
            findTeigerOgMatrikkelenheterForTeiggrensepunktRequest inValue = new findTeigerOgMatrikkelenheterForTeiggrensepunktRequest();
            inValue.teiggrensepunktId = teiggrensepunktId;
            inValue.matrikkelContext = matrikkelContext;
            return ((TeigService)(this)).findTeigerOgMatrikkelenheterForTeiggrensepunktAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findOrphanedTeiggrenserForSelectionPolygonResponse TeigService.findOrphanedTeiggrenserForSelectionPolygon(findOrphanedTeiggrenserForSelectionPolygonRequest request) {
            return base.Channel.findOrphanedTeiggrenserForSelectionPolygon(request);
        }
        
        public TeiggrenseId[] findOrphanedTeiggrenserForSelectionPolygon(SelectionPolygon selectionPolygon, MatrikkelContext matrikkelContext) {
            findOrphanedTeiggrenserForSelectionPolygonRequest inValue = new findOrphanedTeiggrenserForSelectionPolygonRequest();
            inValue.selectionPolygon = selectionPolygon;
            inValue.matrikkelContext = matrikkelContext;
            findOrphanedTeiggrenserForSelectionPolygonResponse retVal = ((TeigService)(this)).findOrphanedTeiggrenserForSelectionPolygon(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findOrphanedTeiggrenserForSelectionPolygonResponse> TeigService.findOrphanedTeiggrenserForSelectionPolygonAsync(findOrphanedTeiggrenserForSelectionPolygonRequest request) {
            return base.Channel.findOrphanedTeiggrenserForSelectionPolygonAsync(request);
        }
        
        public System.Threading.Tasks.Task<findOrphanedTeiggrenserForSelectionPolygonResponse> findOrphanedTeiggrenserForSelectionPolygonAsync(SelectionPolygon selectionPolygon, MatrikkelContext matrikkelContext) {
            findOrphanedTeiggrenserForSelectionPolygonRequest inValue = new findOrphanedTeiggrenserForSelectionPolygonRequest();
            inValue.selectionPolygon = selectionPolygon;
            inValue.matrikkelContext = matrikkelContext;
            return ((TeigService)(this)).findOrphanedTeiggrenserForSelectionPolygonAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findTeigerOgMatrikkelenheterForTeiggrenseResponse TeigService.findTeigerOgMatrikkelenheterForTeiggrense(findTeigerOgMatrikkelenheterForTeiggrenseRequest request) {
            return base.Channel.findTeigerOgMatrikkelenheterForTeiggrense(request);
        }
        
        public TeigIdTilMatrikkelenhetIdsMapEntry[] findTeigerOgMatrikkelenheterForTeiggrense(TeiggrenseId teiggrenseId, MatrikkelContext matrikkelContext) {
            findTeigerOgMatrikkelenheterForTeiggrenseRequest inValue = new findTeigerOgMatrikkelenheterForTeiggrenseRequest();
            inValue.teiggrenseId = teiggrenseId;
            inValue.matrikkelContext = matrikkelContext;
            findTeigerOgMatrikkelenheterForTeiggrenseResponse retVal = ((TeigService)(this)).findTeigerOgMatrikkelenheterForTeiggrense(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findTeigerOgMatrikkelenheterForTeiggrenseResponse> TeigService.findTeigerOgMatrikkelenheterForTeiggrenseAsync(findTeigerOgMatrikkelenheterForTeiggrenseRequest request) {
            return base.Channel.findTeigerOgMatrikkelenheterForTeiggrenseAsync(request);
        }
        
        public System.Threading.Tasks.Task<findTeigerOgMatrikkelenheterForTeiggrenseResponse> findTeigerOgMatrikkelenheterForTeiggrenseAsync(TeiggrenseId teiggrenseId, MatrikkelContext matrikkelContext) {
            findTeigerOgMatrikkelenheterForTeiggrenseRequest inValue = new findTeigerOgMatrikkelenheterForTeiggrenseRequest();
            inValue.teiggrenseId = teiggrenseId;
            inValue.matrikkelContext = matrikkelContext;
            return ((TeigService)(this)).findTeigerOgMatrikkelenheterForTeiggrenseAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findGrensepunkterResponse TeigService.findGrensepunkter(findGrensepunkterRequest request) {
            return base.Channel.findGrensepunkter(request);
        }
        
        public TeiggrensepunktId[] findGrensepunkter(SelectionRectangle selectionRectangle, MatrikkelContext matrikkelContext) {
            findGrensepunkterRequest inValue = new findGrensepunkterRequest();
            inValue.selectionRectangle = selectionRectangle;
            inValue.matrikkelContext = matrikkelContext;
            findGrensepunkterResponse retVal = ((TeigService)(this)).findGrensepunkter(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findGrensepunkterResponse> TeigService.findGrensepunkterAsync(findGrensepunkterRequest request) {
            return base.Channel.findGrensepunkterAsync(request);
        }
        
        public System.Threading.Tasks.Task<findGrensepunkterResponse> findGrensepunkterAsync(SelectionRectangle selectionRectangle, MatrikkelContext matrikkelContext) {
            findGrensepunkterRequest inValue = new findGrensepunkterRequest();
            inValue.selectionRectangle = selectionRectangle;
            inValue.matrikkelContext = matrikkelContext;
            return ((TeigService)(this)).findGrensepunkterAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findTeigerForTeiggrenseResponse TeigService.findTeigerForTeiggrense(findTeigerForTeiggrenseRequest request) {
            return base.Channel.findTeigerForTeiggrense(request);
        }
        
        public TeigId[] findTeigerForTeiggrense(TeiggrenseId teiggrenseId, MatrikkelContext matrikkelContext) {
            findTeigerForTeiggrenseRequest inValue = new findTeigerForTeiggrenseRequest();
            inValue.teiggrenseId = teiggrenseId;
            inValue.matrikkelContext = matrikkelContext;
            findTeigerForTeiggrenseResponse retVal = ((TeigService)(this)).findTeigerForTeiggrense(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findTeigerForTeiggrenseResponse> TeigService.findTeigerForTeiggrenseAsync(findTeigerForTeiggrenseRequest request) {
            return base.Channel.findTeigerForTeiggrenseAsync(request);
        }
        
        public System.Threading.Tasks.Task<findTeigerForTeiggrenseResponse> findTeigerForTeiggrenseAsync(TeiggrenseId teiggrenseId, MatrikkelContext matrikkelContext) {
            findTeigerForTeiggrenseRequest inValue = new findTeigerForTeiggrenseRequest();
            inValue.teiggrenseId = teiggrenseId;
            inValue.matrikkelContext = matrikkelContext;
            return ((TeigService)(this)).findTeigerForTeiggrenseAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findTeigerForTeiggrenserResponse TeigService.findTeigerForTeiggrenser(findTeigerForTeiggrenserRequest request) {
            return base.Channel.findTeigerForTeiggrenser(request);
        }
        
        public TeiggrenseIdTilTeigIdsMapEntry[] findTeigerForTeiggrenser(TeiggrenseId[] teiggrenseIds, MatrikkelContext matrikkelContext) {
            findTeigerForTeiggrenserRequest inValue = new findTeigerForTeiggrenserRequest();
            inValue.teiggrenseIds = teiggrenseIds;
            inValue.matrikkelContext = matrikkelContext;
            findTeigerForTeiggrenserResponse retVal = ((TeigService)(this)).findTeigerForTeiggrenser(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findTeigerForTeiggrenserResponse> TeigService.findTeigerForTeiggrenserAsync(findTeigerForTeiggrenserRequest request) {
            return base.Channel.findTeigerForTeiggrenserAsync(request);
        }
        
        public System.Threading.Tasks.Task<findTeigerForTeiggrenserResponse> findTeigerForTeiggrenserAsync(TeiggrenseId[] teiggrenseIds, MatrikkelContext matrikkelContext) {
            findTeigerForTeiggrenserRequest inValue = new findTeigerForTeiggrenserRequest();
            inValue.teiggrenseIds = teiggrenseIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((TeigService)(this)).findTeigerForTeiggrenserAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findTeiggrenserResponse TeigService.findTeiggrenser(findTeiggrenserRequest request) {
            return base.Channel.findTeiggrenser(request);
        }
        
        public TeiggrenseId[] findTeiggrenser(SelectionRectangle selectionRectangle, MatrikkelContext matrikkelContext) {
            findTeiggrenserRequest inValue = new findTeiggrenserRequest();
            inValue.selectionRectangle = selectionRectangle;
            inValue.matrikkelContext = matrikkelContext;
            findTeiggrenserResponse retVal = ((TeigService)(this)).findTeiggrenser(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findTeiggrenserResponse> TeigService.findTeiggrenserAsync(findTeiggrenserRequest request) {
            return base.Channel.findTeiggrenserAsync(request);
        }
        
        public System.Threading.Tasks.Task<findTeiggrenserResponse> findTeiggrenserAsync(SelectionRectangle selectionRectangle, MatrikkelContext matrikkelContext) {
            findTeiggrenserRequest inValue = new findTeiggrenserRequest();
            inValue.selectionRectangle = selectionRectangle;
            inValue.matrikkelContext = matrikkelContext;
            return ((TeigService)(this)).findTeiggrenserAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findTeiggrensepunkterResponse TeigService.findTeiggrensepunkter(findTeiggrensepunkterRequest request) {
            return base.Channel.findTeiggrensepunkter(request);
        }
        
        public TeiggrensepunktId[] findTeiggrensepunkter(Multipolygon multiPolygon, MatrikkelContext matrikkelContext) {
            findTeiggrensepunkterRequest inValue = new findTeiggrensepunkterRequest();
            inValue.multiPolygon = multiPolygon;
            inValue.matrikkelContext = matrikkelContext;
            findTeiggrensepunkterResponse retVal = ((TeigService)(this)).findTeiggrensepunkter(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findTeiggrensepunkterResponse> TeigService.findTeiggrensepunkterAsync(findTeiggrensepunkterRequest request) {
            return base.Channel.findTeiggrensepunkterAsync(request);
        }
        
        public System.Threading.Tasks.Task<findTeiggrensepunkterResponse> findTeiggrensepunkterAsync(Multipolygon multiPolygon, MatrikkelContext matrikkelContext) {
            findTeiggrensepunkterRequest inValue = new findTeiggrensepunkterRequest();
            inValue.multiPolygon = multiPolygon;
            inValue.matrikkelContext = matrikkelContext;
            return ((TeigService)(this)).findTeiggrensepunkterAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findTeiggrenserForGrensepunktResponse TeigService.findTeiggrenserForGrensepunkt(findTeiggrenserForGrensepunktRequest request) {
            return base.Channel.findTeiggrenserForGrensepunkt(request);
        }
        
        public TeiggrenseId[] findTeiggrenserForGrensepunkt(TeiggrensepunktId teiggrensepunktId, MatrikkelContext matrikkelContext) {
            findTeiggrenserForGrensepunktRequest inValue = new findTeiggrenserForGrensepunktRequest();
            inValue.teiggrensepunktId = teiggrensepunktId;
            inValue.matrikkelContext = matrikkelContext;
            findTeiggrenserForGrensepunktResponse retVal = ((TeigService)(this)).findTeiggrenserForGrensepunkt(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findTeiggrenserForGrensepunktResponse> TeigService.findTeiggrenserForGrensepunktAsync(findTeiggrenserForGrensepunktRequest request) {
            return base.Channel.findTeiggrenserForGrensepunktAsync(request);
        }
        
        public System.Threading.Tasks.Task<findTeiggrenserForGrensepunktResponse> findTeiggrenserForGrensepunktAsync(TeiggrensepunktId teiggrensepunktId, MatrikkelContext matrikkelContext) {
            findTeiggrenserForGrensepunktRequest inValue = new findTeiggrenserForGrensepunktRequest();
            inValue.teiggrensepunktId = teiggrensepunktId;
            inValue.matrikkelContext = matrikkelContext;
            return ((TeigService)(this)).findTeiggrenserForGrensepunktAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findTeiggrenserMedTeigerResponse TeigService.findTeiggrenserMedTeiger(findTeiggrenserMedTeigerRequest request) {
            return base.Channel.findTeiggrenserMedTeiger(request);
        }
        
        public TeiggrenseIdTilTeigIdsMapEntry[] findTeiggrenserMedTeiger(TeiggrensepunktId teiggrensepunktId, MatrikkelContext matrikkelContext) {
            findTeiggrenserMedTeigerRequest inValue = new findTeiggrenserMedTeigerRequest();
            inValue.teiggrensepunktId = teiggrensepunktId;
            inValue.matrikkelContext = matrikkelContext;
            findTeiggrenserMedTeigerResponse retVal = ((TeigService)(this)).findTeiggrenserMedTeiger(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findTeiggrenserMedTeigerResponse> TeigService.findTeiggrenserMedTeigerAsync(findTeiggrenserMedTeigerRequest request) {
            return base.Channel.findTeiggrenserMedTeigerAsync(request);
        }
        
        public System.Threading.Tasks.Task<findTeiggrenserMedTeigerResponse> findTeiggrenserMedTeigerAsync(TeiggrensepunktId teiggrensepunktId, MatrikkelContext matrikkelContext) {
            findTeiggrenserMedTeigerRequest inValue = new findTeiggrenserMedTeigerRequest();
            inValue.teiggrensepunktId = teiggrensepunktId;
            inValue.matrikkelContext = matrikkelContext;
            return ((TeigService)(this)).findTeiggrenserMedTeigerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findTeigerOgMatrikkelenheterForTeiggrenserResponse TeigService.findTeigerOgMatrikkelenheterForTeiggrenser(findTeigerOgMatrikkelenheterForTeiggrenserRequest request) {
            return base.Channel.findTeigerOgMatrikkelenheterForTeiggrenser(request);
        }
        
        public TeigIdTilMatrikkelenhetIdsMapEntry[] findTeigerOgMatrikkelenheterForTeiggrenser(TeiggrenseId[] teiggrenseIds, MatrikkelContext matrikkelContext) {
            findTeigerOgMatrikkelenheterForTeiggrenserRequest inValue = new findTeigerOgMatrikkelenheterForTeiggrenserRequest();
            inValue.teiggrenseIds = teiggrenseIds;
            inValue.matrikkelContext = matrikkelContext;
            findTeigerOgMatrikkelenheterForTeiggrenserResponse retVal = ((TeigService)(this)).findTeigerOgMatrikkelenheterForTeiggrenser(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findTeigerOgMatrikkelenheterForTeiggrenserResponse> TeigService.findTeigerOgMatrikkelenheterForTeiggrenserAsync(findTeigerOgMatrikkelenheterForTeiggrenserRequest request) {
            return base.Channel.findTeigerOgMatrikkelenheterForTeiggrenserAsync(request);
        }
        
        public System.Threading.Tasks.Task<findTeigerOgMatrikkelenheterForTeiggrenserResponse> findTeigerOgMatrikkelenheterForTeiggrenserAsync(TeiggrenseId[] teiggrenseIds, MatrikkelContext matrikkelContext) {
            findTeigerOgMatrikkelenheterForTeiggrenserRequest inValue = new findTeigerOgMatrikkelenheterForTeiggrenserRequest();
            inValue.teiggrenseIds = teiggrenseIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((TeigService)(this)).findTeigerOgMatrikkelenheterForTeiggrenserAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findTeigerForTeiggrensepunktResponse TeigService.findTeigerForTeiggrensepunkt(findTeigerForTeiggrensepunktRequest request) {
            return base.Channel.findTeigerForTeiggrensepunkt(request);
        }
        
        public TeigId[] findTeigerForTeiggrensepunkt(TeiggrensepunktId teiggrensepunktId, MatrikkelContext matrikkelContext) {
            findTeigerForTeiggrensepunktRequest inValue = new findTeigerForTeiggrensepunktRequest();
            inValue.teiggrensepunktId = teiggrensepunktId;
            inValue.matrikkelContext = matrikkelContext;
            findTeigerForTeiggrensepunktResponse retVal = ((TeigService)(this)).findTeigerForTeiggrensepunkt(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findTeigerForTeiggrensepunktResponse> TeigService.findTeigerForTeiggrensepunktAsync(findTeigerForTeiggrensepunktRequest request) {
            return base.Channel.findTeigerForTeiggrensepunktAsync(request);
        }
        
        public System.Threading.Tasks.Task<findTeigerForTeiggrensepunktResponse> findTeigerForTeiggrensepunktAsync(TeiggrensepunktId teiggrensepunktId, MatrikkelContext matrikkelContext) {
            findTeigerForTeiggrensepunktRequest inValue = new findTeigerForTeiggrensepunktRequest();
            inValue.teiggrensepunktId = teiggrensepunktId;
            inValue.matrikkelContext = matrikkelContext;
            return ((TeigService)(this)).findTeigerForTeiggrensepunktAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findTeigerForPunktResponse TeigService.findTeigerForPunkt(findTeigerForPunktRequest request) {
            return base.Channel.findTeigerForPunkt(request);
        }
        
        public TeigId[] findTeigerForPunkt(Point punkt, MatrikkelContext matrikkelContext) {
            findTeigerForPunktRequest inValue = new findTeigerForPunktRequest();
            inValue.punkt = punkt;
            inValue.matrikkelContext = matrikkelContext;
            findTeigerForPunktResponse retVal = ((TeigService)(this)).findTeigerForPunkt(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findTeigerForPunktResponse> TeigService.findTeigerForPunktAsync(findTeigerForPunktRequest request) {
            return base.Channel.findTeigerForPunktAsync(request);
        }
        
        public System.Threading.Tasks.Task<findTeigerForPunktResponse> findTeigerForPunktAsync(Point punkt, MatrikkelContext matrikkelContext) {
            findTeigerForPunktRequest inValue = new findTeigerForPunktRequest();
            inValue.punkt = punkt;
            inValue.matrikkelContext = matrikkelContext;
            return ((TeigService)(this)).findTeigerForPunktAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheterResponse TeigService.findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheter(findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheterRequest request) {
            return base.Channel.findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheter(request);
        }
        
        public AnleggsprojeksjonsflateId[] findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheter(MatrikkelenhetId[] matrikkelenhetIds, MatrikkelContext matrikkelContext) {
            findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheterRequest inValue = new findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheterRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheterResponse retVal = ((TeigService)(this)).findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheter(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheterResponse> TeigService.findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheterAsync(findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheterRequest request) {
            return base.Channel.findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheterAsync(request);
        }
        
        public System.Threading.Tasks.Task<findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheterResponse> findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheterAsync(MatrikkelenhetId[] matrikkelenhetIds, MatrikkelContext matrikkelContext) {
            findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheterRequest inValue = new findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheterRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((TeigService)(this)).findAnleggsprojeksjonsFlaterUtenforTeigerForMatrikkelenheterAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findTeigerForEnvelopeResponse TeigService.findTeigerForEnvelope(findTeigerForEnvelopeRequest request) {
            return base.Channel.findTeigerForEnvelope(request);
        }
        
        public TeigId[] findTeigerForEnvelope(Envelope envelope, MatrikkelContext matrikkelContext) {
            findTeigerForEnvelopeRequest inValue = new findTeigerForEnvelopeRequest();
            inValue.envelope = envelope;
            inValue.matrikkelContext = matrikkelContext;
            findTeigerForEnvelopeResponse retVal = ((TeigService)(this)).findTeigerForEnvelope(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findTeigerForEnvelopeResponse> TeigService.findTeigerForEnvelopeAsync(findTeigerForEnvelopeRequest request) {
            return base.Channel.findTeigerForEnvelopeAsync(request);
        }
        
        public System.Threading.Tasks.Task<findTeigerForEnvelopeResponse> findTeigerForEnvelopeAsync(Envelope envelope, MatrikkelContext matrikkelContext) {
            findTeigerForEnvelopeRequest inValue = new findTeigerForEnvelopeRequest();
            inValue.envelope = envelope;
            inValue.matrikkelContext = matrikkelContext;
            return ((TeigService)(this)).findTeigerForEnvelopeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findEnvelopesForMatrikkelenheterResponse TeigService.findEnvelopesForMatrikkelenheter(findEnvelopesForMatrikkelenheterRequest request) {
            return base.Channel.findEnvelopesForMatrikkelenheter(request);
        }
        
        public Envelope[] findEnvelopesForMatrikkelenheter(MatrikkelenhetId[] matrikkelenhetIds, MatrikkelContext matrikkelContext) {
            findEnvelopesForMatrikkelenheterRequest inValue = new findEnvelopesForMatrikkelenheterRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            findEnvelopesForMatrikkelenheterResponse retVal = ((TeigService)(this)).findEnvelopesForMatrikkelenheter(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findEnvelopesForMatrikkelenheterResponse> TeigService.findEnvelopesForMatrikkelenheterAsync(findEnvelopesForMatrikkelenheterRequest request) {
            return base.Channel.findEnvelopesForMatrikkelenheterAsync(request);
        }
        
        public System.Threading.Tasks.Task<findEnvelopesForMatrikkelenheterResponse> findEnvelopesForMatrikkelenheterAsync(MatrikkelenhetId[] matrikkelenhetIds, MatrikkelContext matrikkelContext) {
            findEnvelopesForMatrikkelenheterRequest inValue = new findEnvelopesForMatrikkelenheterRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((TeigService)(this)).findEnvelopesForMatrikkelenheterAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findTeigerForAnleggsprojeksjonsflaterResponse TeigService.findTeigerForAnleggsprojeksjonsflater(findTeigerForAnleggsprojeksjonsflaterRequest request) {
            return base.Channel.findTeigerForAnleggsprojeksjonsflater(request);
        }
        
        public AnleggsprojeksjonsflateIdTilTeigIdsMapEntry[] findTeigerForAnleggsprojeksjonsflater(AnleggsprojeksjonsFlateIdTilPolygonMapEntry[] flater, MatrikkelContext matrikkelContext) {
            findTeigerForAnleggsprojeksjonsflaterRequest inValue = new findTeigerForAnleggsprojeksjonsflaterRequest();
            inValue.flater = flater;
            inValue.matrikkelContext = matrikkelContext;
            findTeigerForAnleggsprojeksjonsflaterResponse retVal = ((TeigService)(this)).findTeigerForAnleggsprojeksjonsflater(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findTeigerForAnleggsprojeksjonsflaterResponse> TeigService.findTeigerForAnleggsprojeksjonsflaterAsync(findTeigerForAnleggsprojeksjonsflaterRequest request) {
            return base.Channel.findTeigerForAnleggsprojeksjonsflaterAsync(request);
        }
        
        public System.Threading.Tasks.Task<findTeigerForAnleggsprojeksjonsflaterResponse> findTeigerForAnleggsprojeksjonsflaterAsync(AnleggsprojeksjonsFlateIdTilPolygonMapEntry[] flater, MatrikkelContext matrikkelContext) {
            findTeigerForAnleggsprojeksjonsflaterRequest inValue = new findTeigerForAnleggsprojeksjonsflaterRequest();
            inValue.flater = flater;
            inValue.matrikkelContext = matrikkelContext;
            return ((TeigService)(this)).findTeigerForAnleggsprojeksjonsflaterAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        transformerGeometriResponse TeigService.transformerGeometri(transformerGeometriRequest request) {
            return base.Channel.transformerGeometri(request);
        }
        
        public MatrikkelBubbleIdTilPointsMapEntry[] transformerGeometri(MatrikkelBubbleObject[] geometriForTransformering, KoordinatsystemKodeId koordinatsystemKodeId, MatrikkelContext matrikkelContext) {
            transformerGeometriRequest inValue = new transformerGeometriRequest();
            inValue.geometriForTransformering = geometriForTransformering;
            inValue.koordinatsystemKodeId = koordinatsystemKodeId;
            inValue.matrikkelContext = matrikkelContext;
            transformerGeometriResponse retVal = ((TeigService)(this)).transformerGeometri(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<transformerGeometriResponse> TeigService.transformerGeometriAsync(transformerGeometriRequest request) {
            return base.Channel.transformerGeometriAsync(request);
        }
        
        public System.Threading.Tasks.Task<transformerGeometriResponse> transformerGeometriAsync(MatrikkelBubbleObject[] geometriForTransformering, KoordinatsystemKodeId koordinatsystemKodeId, MatrikkelContext matrikkelContext) {
            transformerGeometriRequest inValue = new transformerGeometriRequest();
            inValue.geometriForTransformering = geometriForTransformering;
            inValue.koordinatsystemKodeId = koordinatsystemKodeId;
            inValue.matrikkelContext = matrikkelContext;
            return ((TeigService)(this)).transformerGeometriAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findAdresserForTeigerResponse TeigService.findAdresserForTeiger(findAdresserForTeigerRequest request) {
            return base.Channel.findAdresserForTeiger(request);
        }
        
        public AdresseId[] findAdresserForTeiger(TeigId[] teigIds, MatrikkelContext matrikkelContext) {
            findAdresserForTeigerRequest inValue = new findAdresserForTeigerRequest();
            inValue.teigIds = teigIds;
            inValue.matrikkelContext = matrikkelContext;
            findAdresserForTeigerResponse retVal = ((TeigService)(this)).findAdresserForTeiger(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findAdresserForTeigerResponse> TeigService.findAdresserForTeigerAsync(findAdresserForTeigerRequest request) {
            return base.Channel.findAdresserForTeigerAsync(request);
        }
        
        public System.Threading.Tasks.Task<findAdresserForTeigerResponse> findAdresserForTeigerAsync(TeigId[] teigIds, MatrikkelContext matrikkelContext) {
            findAdresserForTeigerRequest inValue = new findAdresserForTeigerRequest();
            inValue.teigIds = teigIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((TeigService)(this)).findAdresserForTeigerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findAdresserForAnleggsprojeksjonsflaterResponse TeigService.findAdresserForAnleggsprojeksjonsflater(findAdresserForAnleggsprojeksjonsflaterRequest request) {
            return base.Channel.findAdresserForAnleggsprojeksjonsflater(request);
        }
        
        public AdresseId[] findAdresserForAnleggsprojeksjonsflater(AnleggsprojeksjonsflateId[] flateIds, MatrikkelContext matrikkelContext) {
            findAdresserForAnleggsprojeksjonsflaterRequest inValue = new findAdresserForAnleggsprojeksjonsflaterRequest();
            inValue.flateIds = flateIds;
            inValue.matrikkelContext = matrikkelContext;
            findAdresserForAnleggsprojeksjonsflaterResponse retVal = ((TeigService)(this)).findAdresserForAnleggsprojeksjonsflater(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findAdresserForAnleggsprojeksjonsflaterResponse> TeigService.findAdresserForAnleggsprojeksjonsflaterAsync(findAdresserForAnleggsprojeksjonsflaterRequest request) {
            return base.Channel.findAdresserForAnleggsprojeksjonsflaterAsync(request);
        }
        
        public System.Threading.Tasks.Task<findAdresserForAnleggsprojeksjonsflaterResponse> findAdresserForAnleggsprojeksjonsflaterAsync(AnleggsprojeksjonsflateId[] flateIds, MatrikkelContext matrikkelContext) {
            findAdresserForAnleggsprojeksjonsflaterRequest inValue = new findAdresserForAnleggsprojeksjonsflaterRequest();
            inValue.flateIds = flateIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((TeigService)(this)).findAdresserForAnleggsprojeksjonsflaterAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findByggForTeigerResponse TeigService.findByggForTeiger(findByggForTeigerRequest request) {
            return base.Channel.findByggForTeiger(request);
        }
        
        public ByggId[] findByggForTeiger(TeigId[] teigIds, MatrikkelContext matrikkelContext) {
            findByggForTeigerRequest inValue = new findByggForTeigerRequest();
            inValue.teigIds = teigIds;
            inValue.matrikkelContext = matrikkelContext;
            findByggForTeigerResponse retVal = ((TeigService)(this)).findByggForTeiger(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findByggForTeigerResponse> TeigService.findByggForTeigerAsync(findByggForTeigerRequest request) {
            return base.Channel.findByggForTeigerAsync(request);
        }
        
        public System.Threading.Tasks.Task<findByggForTeigerResponse> findByggForTeigerAsync(TeigId[] teigIds, MatrikkelContext matrikkelContext) {
            findByggForTeigerRequest inValue = new findByggForTeigerRequest();
            inValue.teigIds = teigIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((TeigService)(this)).findByggForTeigerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findByggForAnleggsprojeksjonsflaterResponse TeigService.findByggForAnleggsprojeksjonsflater(findByggForAnleggsprojeksjonsflaterRequest request) {
            return base.Channel.findByggForAnleggsprojeksjonsflater(request);
        }
        
        public ByggId[] findByggForAnleggsprojeksjonsflater(AnleggsprojeksjonsflateId[] flateIds, MatrikkelContext matrikkelContext) {
            findByggForAnleggsprojeksjonsflaterRequest inValue = new findByggForAnleggsprojeksjonsflaterRequest();
            inValue.flateIds = flateIds;
            inValue.matrikkelContext = matrikkelContext;
            findByggForAnleggsprojeksjonsflaterResponse retVal = ((TeigService)(this)).findByggForAnleggsprojeksjonsflater(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findByggForAnleggsprojeksjonsflaterResponse> TeigService.findByggForAnleggsprojeksjonsflaterAsync(findByggForAnleggsprojeksjonsflaterRequest request) {
            return base.Channel.findByggForAnleggsprojeksjonsflaterAsync(request);
        }
        
        public System.Threading.Tasks.Task<findByggForAnleggsprojeksjonsflaterResponse> findByggForAnleggsprojeksjonsflaterAsync(AnleggsprojeksjonsflateId[] flateIds, MatrikkelContext matrikkelContext) {
            findByggForAnleggsprojeksjonsflaterRequest inValue = new findByggForAnleggsprojeksjonsflaterRequest();
            inValue.flateIds = flateIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((TeigService)(this)).findByggForAnleggsprojeksjonsflaterAsync(inValue);
        }
    }
}
