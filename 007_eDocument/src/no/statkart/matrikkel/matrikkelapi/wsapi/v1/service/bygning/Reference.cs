namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findBruksenheterForAdresse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", IsWrapped=true)]
    public class findBruksenheterForAdresseRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        public eDocument.Integration.Matrikkel.Services.AdresseId adresseId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findBruksenheterForAdresseRequest() {
        }
        
        public findBruksenheterForAdresseRequest(eDocument.Integration.Matrikkel.Services.AdresseId adresseId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.adresseId = adresseId;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findBruksenheterForAdresseResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", IsWrapped=true)]
    public class findBruksenheterForAdresseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.BruksenhetId[] @return;
        
        public findBruksenheterForAdresseResponse() {
        }
        
        public findBruksenheterForAdresseResponse(eDocument.Integration.Matrikkel.Services.BruksenhetId[] @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findBruksenheterForMatrikkelenhet", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", IsWrapped=true)]
    public class findBruksenheterForMatrikkelenhetRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelenhetId matrikkelenhetId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findBruksenheterForMatrikkelenhetRequest() {
        }
        
        public findBruksenheterForMatrikkelenhetRequest(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId matrikkelenhetId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.matrikkelenhetId = matrikkelenhetId;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findBruksenheterForMatrikkelenhetResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", IsWrapped=true)]
    public class findBruksenheterForMatrikkelenhetResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.BruksenhetId[] @return;
        
        public findBruksenheterForMatrikkelenhetResponse() {
        }
        
        public findBruksenheterForMatrikkelenhetResponse(eDocument.Integration.Matrikkel.Services.BruksenhetId[] @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findBruksenheterForMatrikkelenheter", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", IsWrapped=true)]
    public class findBruksenheterForMatrikkelenheterRequest {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelenhetId[] matrikkelenhetIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findBruksenheterForMatrikkelenheterRequest() {
        }
        
        public findBruksenheterForMatrikkelenheterRequest(eDocument.Integration.Matrikkel.Services.MatrikkelenhetId[] matrikkelenhetIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.matrikkelenhetIds = matrikkelenhetIds;
            this.matrikkelContext = matrikkelContext;
        }
    }
}
