namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    // The Task-based operations run the synchronous one on the thread pool: Mono's WCF client
    // hands back no response for a Task-based operation with an XmlSerializer message
    // contract (the synchronous call over the same binding reads it).
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class BruksenhetServiceClient : System.ServiceModel.ClientBase<BruksenhetService>, BruksenhetService {
        
        public BruksenhetServiceClient() {
        }
        
        public BruksenhetServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public BruksenhetServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BruksenhetServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BruksenhetServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findBruksenheterForAdresseResponse BruksenhetService.findBruksenheterForAdresse(findBruksenheterForAdresseRequest request) {
            return base.Channel.findBruksenheterForAdresse(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.BruksenhetId[] findBruksenheterForAdresse(eDocument.Integration.Matrikkel.Services.AdresseId adresseId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBruksenheterForAdresseRequest inValue = new findBruksenheterForAdresseRequest();
            inValue.adresseId = adresseId;
            inValue.matrikkelContext = matrikkelContext;
            findBruksenheterForAdresseResponse retVal = ((BruksenhetService)(this)).findBruksenheterForAdresse(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findBruksenheterForAdresseResponse> BruksenhetService.findBruksenheterForAdresseAsync(findBruksenheterForAdresseRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findBruksenheterForAdresse(request));
        }
        
        public System.Threading.Tasks.Task<findBruksenheterForAdresseResponse> findBruksenheterForAdresseAsync(eDocument.Integration.Matrikkel.Services.AdresseId adresseId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBruksenheterForAdresseRequest inValue = new findBruksenheterForAdresseRequest();
            inValue.adresseId = adresseId;
            inValue.matrikkelContext = matrikkelContext;
            return ((BruksenhetService)(this)).findBruksenheterForAdresseAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findBruksenheterForMatrikkelenhetResponse BruksenhetService.findBruksenheterForMatrikkelenhet(findBruksenheterForMatrikkelenhetRequest request) {
            return base.Channel.findBruksenheterForMatrikkelenhet(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.BruksenhetId[] findBruksenheterForMatrikkelenhet(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId matrikkelenhetId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBruksenheterForMatrikkelenhetRequest inValue = new findBruksenheterForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.matrikkelContext = matrikkelContext;
            findBruksenheterForMatrikkelenhetResponse retVal = ((BruksenhetService)(this)).findBruksenheterForMatrikkelenhet(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findBruksenheterForMatrikkelenhetResponse> BruksenhetService.findBruksenheterForMatrikkelenhetAsync(findBruksenheterForMatrikkelenhetRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findBruksenheterForMatrikkelenhet(request));
        }
        
        public System.Threading.Tasks.Task<findBruksenheterForMatrikkelenhetResponse> findBruksenheterForMatrikkelenhetAsync(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId matrikkelenhetId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBruksenheterForMatrikkelenhetRequest inValue = new findBruksenheterForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.matrikkelContext = matrikkelContext;
            return ((BruksenhetService)(this)).findBruksenheterForMatrikkelenhetAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findBruksenheterForMatrikkelenheterResponse BruksenhetService.findBruksenheterForMatrikkelenheter(findBruksenheterForMatrikkelenheterRequest request) {
            return base.Channel.findBruksenheterForMatrikkelenheter(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.MatrikkelenhetIdTilBruksenhetIdsMapEntry[] findBruksenheterForMatrikkelenheter(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId[] matrikkelenhetIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBruksenheterForMatrikkelenheterRequest inValue = new findBruksenheterForMatrikkelenheterRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            findBruksenheterForMatrikkelenheterResponse retVal = ((BruksenhetService)(this)).findBruksenheterForMatrikkelenheter(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findBruksenheterForMatrikkelenheterResponse> BruksenhetService.findBruksenheterForMatrikkelenheterAsync(findBruksenheterForMatrikkelenheterRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findBruksenheterForMatrikkelenheter(request));
        }
        
        public System.Threading.Tasks.Task<findBruksenheterForMatrikkelenheterResponse> findBruksenheterForMatrikkelenheterAsync(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId[] matrikkelenhetIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBruksenheterForMatrikkelenheterRequest inValue = new findBruksenheterForMatrikkelenheterRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((BruksenhetService)(this)).findBruksenheterForMatrikkelenheterAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findBruksenheterForByggResponse BruksenhetService.findBruksenheterForBygg(findBruksenheterForByggRequest request) {
            return base.Channel.findBruksenheterForBygg(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.BruksenhetId[] findBruksenheterForBygg(eDocument.Integration.Matrikkel.Services.ByggId byggId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBruksenheterForByggRequest inValue = new findBruksenheterForByggRequest();
            inValue.byggId = byggId;
            inValue.matrikkelContext = matrikkelContext;
            findBruksenheterForByggResponse retVal = ((BruksenhetService)(this)).findBruksenheterForBygg(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findBruksenheterForByggResponse> BruksenhetService.findBruksenheterForByggAsync(findBruksenheterForByggRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findBruksenheterForBygg(request));
        }
        
        public System.Threading.Tasks.Task<findBruksenheterForByggResponse> findBruksenheterForByggAsync(eDocument.Integration.Matrikkel.Services.ByggId byggId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBruksenheterForByggRequest inValue = new findBruksenheterForByggRequest();
            inValue.byggId = byggId;
            inValue.matrikkelContext = matrikkelContext;
            return ((BruksenhetService)(this)).findBruksenheterForByggAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findBruksenheterForByggListResponse BruksenhetService.findBruksenheterForByggList(findBruksenheterForByggListRequest request) {
            return base.Channel.findBruksenheterForByggList(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.ByggIdTilBruksenhetIdsMapEntry[] findBruksenheterForByggList(eDocument.Integration.Matrikkel.Services.ByggId[] byggIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBruksenheterForByggListRequest inValue = new findBruksenheterForByggListRequest();
            inValue.byggIds = byggIds;
            inValue.matrikkelContext = matrikkelContext;
            findBruksenheterForByggListResponse retVal = ((BruksenhetService)(this)).findBruksenheterForByggList(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findBruksenheterForByggListResponse> BruksenhetService.findBruksenheterForByggListAsync(findBruksenheterForByggListRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findBruksenheterForByggList(request));
        }
        
        public System.Threading.Tasks.Task<findBruksenheterForByggListResponse> findBruksenheterForByggListAsync(eDocument.Integration.Matrikkel.Services.ByggId[] byggIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBruksenheterForByggListRequest inValue = new findBruksenheterForByggListRequest();
            inValue.byggIds = byggIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((BruksenhetService)(this)).findBruksenheterForByggListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findBoligerForAdresserResponse BruksenhetService.findBoligerForAdresser(findBoligerForAdresserRequest request) {
            return base.Channel.findBoligerForAdresser(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.BruksenhetId[] findBoligerForAdresser(eDocument.Integration.Matrikkel.Services.AdresseId[] adresseIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBoligerForAdresserRequest inValue = new findBoligerForAdresserRequest();
            inValue.adresseIds = adresseIds;
            inValue.matrikkelContext = matrikkelContext;
            findBoligerForAdresserResponse retVal = ((BruksenhetService)(this)).findBoligerForAdresser(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findBoligerForAdresserResponse> BruksenhetService.findBoligerForAdresserAsync(findBoligerForAdresserRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findBoligerForAdresser(request));
        }
        
        public System.Threading.Tasks.Task<findBoligerForAdresserResponse> findBoligerForAdresserAsync(eDocument.Integration.Matrikkel.Services.AdresseId[] adresseIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBoligerForAdresserRequest inValue = new findBoligerForAdresserRequest();
            inValue.adresseIds = adresseIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((BruksenhetService)(this)).findBoligerForAdresserAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findBoligerForMatrikkelenhetResponse BruksenhetService.findBoligerForMatrikkelenhet(findBoligerForMatrikkelenhetRequest request) {
            return base.Channel.findBoligerForMatrikkelenhet(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.BruksenhetId[] findBoligerForMatrikkelenhet(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId matrikkelenhetId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBoligerForMatrikkelenhetRequest inValue = new findBoligerForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.matrikkelContext = matrikkelContext;
            findBoligerForMatrikkelenhetResponse retVal = ((BruksenhetService)(this)).findBoligerForMatrikkelenhet(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findBoligerForMatrikkelenhetResponse> BruksenhetService.findBoligerForMatrikkelenhetAsync(findBoligerForMatrikkelenhetRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findBoligerForMatrikkelenhet(request));
        }
        
        public System.Threading.Tasks.Task<findBoligerForMatrikkelenhetResponse> findBoligerForMatrikkelenhetAsync(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId matrikkelenhetId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBoligerForMatrikkelenhetRequest inValue = new findBoligerForMatrikkelenhetRequest();
            inValue.matrikkelenhetId = matrikkelenhetId;
            inValue.matrikkelContext = matrikkelContext;
            return ((BruksenhetService)(this)).findBoligerForMatrikkelenhetAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findBoligerForMatrikkelenheterResponse BruksenhetService.findBoligerForMatrikkelenheter(findBoligerForMatrikkelenheterRequest request) {
            return base.Channel.findBoligerForMatrikkelenheter(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.BruksenhetId[] findBoligerForMatrikkelenheter(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId[] matrikkelenhetIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBoligerForMatrikkelenheterRequest inValue = new findBoligerForMatrikkelenheterRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            findBoligerForMatrikkelenheterResponse retVal = ((BruksenhetService)(this)).findBoligerForMatrikkelenheter(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findBoligerForMatrikkelenheterResponse> BruksenhetService.findBoligerForMatrikkelenheterAsync(findBoligerForMatrikkelenheterRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findBoligerForMatrikkelenheter(request));
        }
        
        public System.Threading.Tasks.Task<findBoligerForMatrikkelenheterResponse> findBoligerForMatrikkelenheterAsync(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId[] matrikkelenhetIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBoligerForMatrikkelenheterRequest inValue = new findBoligerForMatrikkelenheterRequest();
            inValue.matrikkelenhetIds = matrikkelenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((BruksenhetService)(this)).findBoligerForMatrikkelenheterAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findBruksenheterForVegadresseResponse BruksenhetService.findBruksenheterForVegadresse(findBruksenheterForVegadresseRequest request) {
            return base.Channel.findBruksenheterForVegadresse(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.BruksenhetId[] findBruksenheterForVegadresse(string adressenavn, int husnummer, string bokstav, int postnummer, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBruksenheterForVegadresseRequest inValue = new findBruksenheterForVegadresseRequest();
            inValue.adressenavn = adressenavn;
            inValue.husnummer = husnummer;
            inValue.bokstav = bokstav;
            inValue.postnummer = postnummer;
            inValue.matrikkelContext = matrikkelContext;
            findBruksenheterForVegadresseResponse retVal = ((BruksenhetService)(this)).findBruksenheterForVegadresse(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findBruksenheterForVegadresseResponse> BruksenhetService.findBruksenheterForVegadresseAsync(findBruksenheterForVegadresseRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findBruksenheterForVegadresse(request));
        }
        
        public System.Threading.Tasks.Task<findBruksenheterForVegadresseResponse> findBruksenheterForVegadresseAsync(string adressenavn, int husnummer, string bokstav, int postnummer, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBruksenheterForVegadresseRequest inValue = new findBruksenheterForVegadresseRequest();
            inValue.adressenavn = adressenavn;
            inValue.husnummer = husnummer;
            inValue.bokstav = bokstav;
            inValue.postnummer = postnummer;
            inValue.matrikkelContext = matrikkelContext;
            return ((BruksenhetService)(this)).findBruksenheterForVegadresseAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findBruksenheterForVegadresseIKommuneResponse BruksenhetService.findBruksenheterForVegadresseIKommune(findBruksenheterForVegadresseIKommuneRequest request) {
            return base.Channel.findBruksenheterForVegadresseIKommune(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.BruksenhetId[] findBruksenheterForVegadresseIKommune(int adressekode, int husnummer, string bokstav, string kommunenummer, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBruksenheterForVegadresseIKommuneRequest inValue = new findBruksenheterForVegadresseIKommuneRequest();
            inValue.adressekode = adressekode;
            inValue.husnummer = husnummer;
            inValue.bokstav = bokstav;
            inValue.kommunenummer = kommunenummer;
            inValue.matrikkelContext = matrikkelContext;
            findBruksenheterForVegadresseIKommuneResponse retVal = ((BruksenhetService)(this)).findBruksenheterForVegadresseIKommune(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findBruksenheterForVegadresseIKommuneResponse> BruksenhetService.findBruksenheterForVegadresseIKommuneAsync(findBruksenheterForVegadresseIKommuneRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findBruksenheterForVegadresseIKommune(request));
        }
        
        public System.Threading.Tasks.Task<findBruksenheterForVegadresseIKommuneResponse> findBruksenheterForVegadresseIKommuneAsync(int adressekode, int husnummer, string bokstav, string kommunenummer, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBruksenheterForVegadresseIKommuneRequest inValue = new findBruksenheterForVegadresseIKommuneRequest();
            inValue.adressekode = adressekode;
            inValue.husnummer = husnummer;
            inValue.bokstav = bokstav;
            inValue.kommunenummer = kommunenummer;
            inValue.matrikkelContext = matrikkelContext;
            return ((BruksenhetService)(this)).findBruksenheterForVegadresseIKommuneAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findBruksenheterForAdresserResponse BruksenhetService.findBruksenheterForAdresser(findBruksenheterForAdresserRequest request) {
            return base.Channel.findBruksenheterForAdresser(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.AdresseIdTilBruksenhetIdsMapEntry[] findBruksenheterForAdresser(eDocument.Integration.Matrikkel.Services.AdresseId[] adresseIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBruksenheterForAdresserRequest inValue = new findBruksenheterForAdresserRequest();
            inValue.adresseIds = adresseIds;
            inValue.matrikkelContext = matrikkelContext;
            findBruksenheterForAdresserResponse retVal = ((BruksenhetService)(this)).findBruksenheterForAdresser(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findBruksenheterForAdresserResponse> BruksenhetService.findBruksenheterForAdresserAsync(findBruksenheterForAdresserRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findBruksenheterForAdresser(request));
        }
        
        public System.Threading.Tasks.Task<findBruksenheterForAdresserResponse> findBruksenheterForAdresserAsync(eDocument.Integration.Matrikkel.Services.AdresseId[] adresseIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBruksenheterForAdresserRequest inValue = new findBruksenheterForAdresserRequest();
            inValue.adresseIds = adresseIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((BruksenhetService)(this)).findBruksenheterForAdresserAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findBruksenheterForMatrikkeladresseResponse BruksenhetService.findBruksenheterForMatrikkeladresse(findBruksenheterForMatrikkeladresseRequest request) {
            return base.Channel.findBruksenheterForMatrikkeladresse(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.BruksenhetId[] findBruksenheterForMatrikkeladresse(string kommunenummer, int gardsnummer, int bruksnummer, int festenummer, int lopenummer, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBruksenheterForMatrikkeladresseRequest inValue = new findBruksenheterForMatrikkeladresseRequest();
            inValue.kommunenummer = kommunenummer;
            inValue.gardsnummer = gardsnummer;
            inValue.bruksnummer = bruksnummer;
            inValue.festenummer = festenummer;
            inValue.lopenummer = lopenummer;
            inValue.matrikkelContext = matrikkelContext;
            findBruksenheterForMatrikkeladresseResponse retVal = ((BruksenhetService)(this)).findBruksenheterForMatrikkeladresse(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findBruksenheterForMatrikkeladresseResponse> BruksenhetService.findBruksenheterForMatrikkeladresseAsync(findBruksenheterForMatrikkeladresseRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findBruksenheterForMatrikkeladresse(request));
        }
        
        public System.Threading.Tasks.Task<findBruksenheterForMatrikkeladresseResponse> findBruksenheterForMatrikkeladresseAsync(string kommunenummer, int gardsnummer, int bruksnummer, int festenummer, int lopenummer, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBruksenheterForMatrikkeladresseRequest inValue = new findBruksenheterForMatrikkeladresseRequest();
            inValue.kommunenummer = kommunenummer;
            inValue.gardsnummer = gardsnummer;
            inValue.bruksnummer = bruksnummer;
            inValue.festenummer = festenummer;
            inValue.lopenummer = lopenummer;
            inValue.matrikkelContext = matrikkelContext;
            return ((BruksenhetService)(this)).findBruksenheterForMatrikkeladresseAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findBruksenhetsnummerForBruksenheterResponse BruksenhetService.findBruksenhetsnummerForBruksenheter(findBruksenhetsnummerForBruksenheterRequest request) {
            return base.Channel.findBruksenhetsnummerForBruksenheter(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.BruksenhetIdTilStringMapEntry[] findBruksenhetsnummerForBruksenheter(eDocument.Integration.Matrikkel.Services.BruksenhetId[] bruksenhetIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBruksenhetsnummerForBruksenheterRequest inValue = new findBruksenhetsnummerForBruksenheterRequest();
            inValue.bruksenhetIds = bruksenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            findBruksenhetsnummerForBruksenheterResponse retVal = ((BruksenhetService)(this)).findBruksenhetsnummerForBruksenheter(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findBruksenhetsnummerForBruksenheterResponse> BruksenhetService.findBruksenhetsnummerForBruksenheterAsync(findBruksenhetsnummerForBruksenheterRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findBruksenhetsnummerForBruksenheter(request));
        }
        
        public System.Threading.Tasks.Task<findBruksenhetsnummerForBruksenheterResponse> findBruksenhetsnummerForBruksenheterAsync(eDocument.Integration.Matrikkel.Services.BruksenhetId[] bruksenhetIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findBruksenhetsnummerForBruksenheterRequest inValue = new findBruksenhetsnummerForBruksenheterRequest();
            inValue.bruksenhetIds = bruksenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((BruksenhetService)(this)).findBruksenhetsnummerForBruksenheterAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findOffisielleAdresserForBruksenheterResponse BruksenhetService.findOffisielleAdresserForBruksenheter(findOffisielleAdresserForBruksenheterRequest request) {
            return base.Channel.findOffisielleAdresserForBruksenheter(request);
        }
        
        public eDocument.Integration.Matrikkel.Services.BruksenhetIdTilStringMapEntry[] findOffisielleAdresserForBruksenheter(eDocument.Integration.Matrikkel.Services.BruksenhetId[] bruksenhetIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findOffisielleAdresserForBruksenheterRequest inValue = new findOffisielleAdresserForBruksenheterRequest();
            inValue.bruksenhetIds = bruksenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            findOffisielleAdresserForBruksenheterResponse retVal = ((BruksenhetService)(this)).findOffisielleAdresserForBruksenheter(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findOffisielleAdresserForBruksenheterResponse> BruksenhetService.findOffisielleAdresserForBruksenheterAsync(findOffisielleAdresserForBruksenheterRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findOffisielleAdresserForBruksenheter(request));
        }
        
        public System.Threading.Tasks.Task<findOffisielleAdresserForBruksenheterResponse> findOffisielleAdresserForBruksenheterAsync(eDocument.Integration.Matrikkel.Services.BruksenhetId[] bruksenhetIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            findOffisielleAdresserForBruksenheterRequest inValue = new findOffisielleAdresserForBruksenheterRequest();
            inValue.bruksenhetIds = bruksenhetIds;
            inValue.matrikkelContext = matrikkelContext;
            return ((BruksenhetService)(this)).findOffisielleAdresserForBruksenheterAsync(inValue);
        }
        
        public string findOffisiellAdresseForBruksenhet(eDocument.Integration.Matrikkel.Services.BruksenhetId bruksenhetId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return base.Channel.findOffisiellAdresseForBruksenhet(bruksenhetId, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<string> findOffisiellAdresseForBruksenhetAsync(eDocument.Integration.Matrikkel.Services.BruksenhetId bruksenhetId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findOffisiellAdresseForBruksenhet(bruksenhetId, matrikkelContext));
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        finnesAnnenBruksenhetMedSammeIdentResponse BruksenhetService.finnesAnnenBruksenhetMedSammeIdent(finnesAnnenBruksenhetMedSammeIdentRequest request) {
            return base.Channel.finnesAnnenBruksenhetMedSammeIdent(request);
        }
        
        public bool finnesAnnenBruksenhetMedSammeIdent(eDocument.Integration.Matrikkel.Services.AdresseId adresseId, eDocument.Integration.Matrikkel.Services.EtasjeplanKodeId etasjeplanKodeId, int etasjenr, int lopenr, eDocument.Integration.Matrikkel.Services.BruksenhetId bruksenhetId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            finnesAnnenBruksenhetMedSammeIdentRequest inValue = new finnesAnnenBruksenhetMedSammeIdentRequest();
            inValue.adresseId = adresseId;
            inValue.etasjeplanKodeId = etasjeplanKodeId;
            inValue.etasjenr = etasjenr;
            inValue.lopenr = lopenr;
            inValue.bruksenhetId = bruksenhetId;
            inValue.matrikkelContext = matrikkelContext;
            finnesAnnenBruksenhetMedSammeIdentResponse retVal = ((BruksenhetService)(this)).finnesAnnenBruksenhetMedSammeIdent(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<finnesAnnenBruksenhetMedSammeIdentResponse> BruksenhetService.finnesAnnenBruksenhetMedSammeIdentAsync(finnesAnnenBruksenhetMedSammeIdentRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.finnesAnnenBruksenhetMedSammeIdent(request));
        }
        
        public System.Threading.Tasks.Task<finnesAnnenBruksenhetMedSammeIdentResponse> finnesAnnenBruksenhetMedSammeIdentAsync(eDocument.Integration.Matrikkel.Services.AdresseId adresseId, eDocument.Integration.Matrikkel.Services.EtasjeplanKodeId etasjeplanKodeId, int etasjenr, int lopenr, eDocument.Integration.Matrikkel.Services.BruksenhetId bruksenhetId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            finnesAnnenBruksenhetMedSammeIdentRequest inValue = new finnesAnnenBruksenhetMedSammeIdentRequest();
            inValue.adresseId = adresseId;
            inValue.etasjeplanKodeId = etasjeplanKodeId;
            inValue.etasjenr = etasjenr;
            inValue.lopenr = lopenr;
            inValue.bruksenhetId = bruksenhetId;
            inValue.matrikkelContext = matrikkelContext;
            return ((BruksenhetService)(this)).finnesAnnenBruksenhetMedSammeIdentAsync(inValue);
        }
    }
}
