namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.person {
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using eDocument.Integration.Matrikkel.Services;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findPersonIdsForIdents", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person", IsWrapped=true)]
    public class findPersonIdsForIdentsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/person", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.PersonIdent[] personIdentList;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findPersonIdsForIdentsRequest() {
        }
        
        public findPersonIdsForIdentsRequest(eDocument.Integration.Matrikkel.Services.PersonIdent[] personIdentList, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.personIdentList = personIdentList;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findPersonIdsForIdentsResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person", IsWrapped=true)]
    public class findPersonIdsForIdentsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/person", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.PersonIdentTilPersonIdMapEntry[] @return;
        
        public findPersonIdsForIdentsResponse() {
        }
        
        public findPersonIdsForIdentsResponse(eDocument.Integration.Matrikkel.Services.PersonIdentTilPersonIdMapEntry[] @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findPersoner", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person", IsWrapped=true)]
    public class findPersonerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person", Order=0)]
        public eDocument.Integration.Matrikkel.Services.PersonsokModel personsokModel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findPersonerRequest() {
        }
        
        public findPersonerRequest(eDocument.Integration.Matrikkel.Services.PersonsokModel personsokModel, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.personsokModel = personsokModel;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findPersonerResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person", IsWrapped=true)]
    public class findPersonerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/person", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.PersonId[] @return;
        
        public findPersonerResponse() {
        }
        
        public findPersonerResponse(eDocument.Integration.Matrikkel.Services.PersonId[] @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findFysiskePersonIds", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person", IsWrapped=true)]
    public class findFysiskePersonIdsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain", IsNullable=false)]
        public string[] personNumre;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findFysiskePersonIdsRequest() {
        }
        
        public findFysiskePersonIdsRequest(string[] personNumre, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.personNumre = personNumre;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findFysiskePersonIdsResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person", IsWrapped=true)]
    public class findFysiskePersonIdsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/person", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.StringTilFysiskPersonIdMapEntry[] @return;
        
        public findFysiskePersonIdsResponse() {
        }
        
        public findFysiskePersonIdsResponse(eDocument.Integration.Matrikkel.Services.StringTilFysiskPersonIdMapEntry[] @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="finnesPersonMedSammeIdent", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person", IsWrapped=true)]
    public class finnesPersonMedSammeIdentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public eDocument.Integration.Matrikkel.Services.PersonId personId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person", Order=1)]
        public string identnr;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person", Order=2)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public finnesPersonMedSammeIdentRequest() {
        }
        
        public finnesPersonMedSammeIdentRequest(eDocument.Integration.Matrikkel.Services.PersonId personId, string identnr, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.personId = personId;
            this.identnr = identnr;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="finnesPersonMedSammeIdentResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person", IsWrapped=true)]
    public class finnesPersonMedSammeIdentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/person", Order=0)]
        public bool @return;
        
        public finnesPersonMedSammeIdentResponse() {
        }
        
        public finnesPersonMedSammeIdentResponse(bool @return) {
            this.@return = @return;
        }
    }
    
    // The Task-based operations run the synchronous one on the thread pool: Mono's WCF client
    // hands back no response for a Task-based operation with an XmlSerializer message
    // contract (the synchronous call over the same binding reads it).
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PersonServiceClient : System.ServiceModel.ClientBase<PersonService>, PersonService {
        
        public PersonServiceClient() {
        }
        
        public PersonServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PersonServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PersonServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PersonServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public PersonId findPersonIdForIdent(PersonIdent personIdent, MatrikkelContext matrikkelContext) {
            return base.Channel.findPersonIdForIdent(personIdent, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<PersonId> findPersonIdForIdentAsync(PersonIdent personIdent, MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findPersonIdForIdent(personIdent, matrikkelContext));
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findPersonIdsForIdentsResponse PersonService.findPersonIdsForIdents(findPersonIdsForIdentsRequest request) {
            return base.Channel.findPersonIdsForIdents(request);
        }
        
        public PersonIdentTilPersonIdMapEntry[] findPersonIdsForIdents(PersonIdent[] personIdentList, MatrikkelContext matrikkelContext) {
            findPersonIdsForIdentsRequest inValue = new findPersonIdsForIdentsRequest();
            inValue.personIdentList = personIdentList;
            inValue.matrikkelContext = matrikkelContext;
            findPersonIdsForIdentsResponse retVal = ((PersonService)(this)).findPersonIdsForIdents(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findPersonIdsForIdentsResponse> PersonService.findPersonIdsForIdentsAsync(findPersonIdsForIdentsRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findPersonIdsForIdents(request));
        }

        public System.Threading.Tasks.Task<findPersonIdsForIdentsResponse> findPersonIdsForIdentsAsync(PersonIdent[] personIdentList, MatrikkelContext matrikkelContext) {
            findPersonIdsForIdentsRequest inValue = new findPersonIdsForIdentsRequest();
            inValue.personIdentList = personIdentList;
            inValue.matrikkelContext = matrikkelContext;
            return ((PersonService)(this)).findPersonIdsForIdentsAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findPersonerResponse PersonService.findPersoner(findPersonerRequest request) {
            return base.Channel.findPersoner(request);
        }
        
        public PersonId[] findPersoner(PersonsokModel personsokModel, MatrikkelContext matrikkelContext) {
            findPersonerRequest inValue = new findPersonerRequest();
            inValue.personsokModel = personsokModel;
            inValue.matrikkelContext = matrikkelContext;
            findPersonerResponse retVal = ((PersonService)(this)).findPersoner(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findPersonerResponse> PersonService.findPersonerAsync(findPersonerRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findPersoner(request));
        }
        
        public System.Threading.Tasks.Task<findPersonerResponse> findPersonerAsync(PersonsokModel personsokModel, MatrikkelContext matrikkelContext) {
            findPersonerRequest inValue = new findPersonerRequest();
            inValue.personsokModel = personsokModel;
            inValue.matrikkelContext = matrikkelContext;
            return ((PersonService)(this)).findPersonerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findFysiskePersonIdsResponse PersonService.findFysiskePersonIds(findFysiskePersonIdsRequest request) {
            return base.Channel.findFysiskePersonIds(request);
        }
        
        public StringTilFysiskPersonIdMapEntry[] findFysiskePersonIds(string[] personNumre, MatrikkelContext matrikkelContext) {
            findFysiskePersonIdsRequest inValue = new findFysiskePersonIdsRequest();
            inValue.personNumre = personNumre;
            inValue.matrikkelContext = matrikkelContext;
            findFysiskePersonIdsResponse retVal = ((PersonService)(this)).findFysiskePersonIds(inValue);
            return retVal.@return;
        }        
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findFysiskePersonIdsResponse> PersonService.findFysiskePersonIdsAsync(findFysiskePersonIdsRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findFysiskePersonIds(request));
        }
        
        public System.Threading.Tasks.Task<findFysiskePersonIdsResponse> findFysiskePersonIdsAsync(string[] personNumre, MatrikkelContext matrikkelContext) {
            findFysiskePersonIdsRequest inValue = new findFysiskePersonIdsRequest();
            inValue.personNumre = personNumre;
            inValue.matrikkelContext = matrikkelContext;
            return ((PersonService)(this)).findFysiskePersonIdsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        finnesPersonMedSammeIdentResponse PersonService.finnesPersonMedSammeIdent(finnesPersonMedSammeIdentRequest request) {
            return base.Channel.finnesPersonMedSammeIdent(request);
        }
        
        public bool finnesPersonMedSammeIdent(PersonId personId, string identnr, MatrikkelContext matrikkelContext) {
            finnesPersonMedSammeIdentRequest inValue = new finnesPersonMedSammeIdentRequest();
            inValue.personId = personId;
            inValue.identnr = identnr;
            inValue.matrikkelContext = matrikkelContext;
            finnesPersonMedSammeIdentResponse retVal = ((PersonService)(this)).finnesPersonMedSammeIdent(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<finnesPersonMedSammeIdentResponse> PersonService.finnesPersonMedSammeIdentAsync(finnesPersonMedSammeIdentRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.finnesPersonMedSammeIdent(request));
        }
        
        public System.Threading.Tasks.Task<finnesPersonMedSammeIdentResponse> finnesPersonMedSammeIdentAsync(PersonId personId, string identnr, MatrikkelContext matrikkelContext) {
            finnesPersonMedSammeIdentRequest inValue = new finnesPersonMedSammeIdentRequest();
            inValue.personId = personId;
            inValue.identnr = identnr;
            inValue.matrikkelContext = matrikkelContext;
            return ((PersonService)(this)).finnesPersonMedSammeIdentAsync(inValue);
        }
        
        public PersonId findPerson(string personnr, MatrikkelContext matrikkelContext) {
            return base.Channel.findPerson(personnr, matrikkelContext);
        }
        
        public System.Threading.Tasks.Task<PersonId> findPersonAsync(string personnr, MatrikkelContext matrikkelContext) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findPerson(personnr, matrikkelContext));
        }
    }
}
