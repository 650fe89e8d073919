namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelsok {
    using eDocument.Integration.Matrikkel.Services;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelsok", ConfigurationName="matrikkel.statkart.no.matrikkelapi.wsapi.v1.service.matrikkelsok.MatrikkelsokServic" +
        "e")]
    public interface MatrikkelsokService {

        // CODEGEN: Generating message contract since the wrapper name
        // (findTekstelementerForAutoutfyllingRequest) of message findTekstelementerForAutoutfyllingRequest does not match
        // the default value (findTekstelementerForAutoutfylling)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelsok/Matrikkelsok" +
            "Service/findTekstelementerForAutoutfyllingRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        findTekstelementerForAutoutfyllingResponse findTekstelementerForAutoutfylling(findTekstelementerForAutoutfyllingRequest request);

        // CODEGEN: Generating message contract since the wrapper name
        // (findTekstelementerForAutoutfyllingRequest) of message findTekstelementerForAutoutfyllingRequest does not match
        // the default value (findTekstelementerForAutoutfylling)
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelsok/Matrikkelsok" +
            "Service/findTekstelementerForAutoutfyllingRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<findTekstelementerForAutoutfyllingResponse> findTekstelementerForAutoutfyllingAsync(findTekstelementerForAutoutfyllingRequest request);
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findTekstelementerForAutoutfylling", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelsok", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class findTekstelementerForAutoutfyllingRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelsok", Order=0)]
        public string sokeStreng;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelsok", Order=1)]
        public string parametre;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelsok", Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain", IsNullable=false)]
        public string[] returFelter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelsok", Order=3)]
        public int startPosisjon;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelsok", Order=4)]
        public MatrikkelContext matrikkelContext;
        
        public findTekstelementerForAutoutfyllingRequest() {
        }
        
        public findTekstelementerForAutoutfyllingRequest(string sokeStreng, string parametre, string[] returFelter, int startPosisjon, MatrikkelContext matrikkelContext) {
            this.sokeStreng = sokeStreng;
            this.parametre = parametre;
            this.returFelter = returFelter;
            this.startPosisjon = startPosisjon;
            this.matrikkelContext = matrikkelContext;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="findTekstelementerForAutoutfyllingResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelsok", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class findTekstelementerForAutoutfyllingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelsok", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain", IsNullable=false)]
        public string[] @return;
        
        public findTekstelementerForAutoutfyllingResponse() {
        }
        
        public findTekstelementerForAutoutfyllingResponse(string[] @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface MatrikkelsokServiceChannel : MatrikkelsokService, System.ServiceModel.IClientChannel {
    }
    
    // The Task-based operations run the synchronous one on the thread pool: Mono's WCF client
    // hands back no response for a Task-based operation with an XmlSerializer message
    // contract (the synchronous call over the same binding reads it).
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class MatrikkelsokServiceClient : System.ServiceModel.ClientBase<MatrikkelsokService>, MatrikkelsokService {
        
        public MatrikkelsokServiceClient() {
        }
        
        public MatrikkelsokServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MatrikkelsokServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MatrikkelsokServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MatrikkelsokServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        findTekstelementerForAutoutfyllingResponse MatrikkelsokService.findTekstelementerForAutoutfylling(findTekstelementerForAutoutfyllingRequest request) {
            return base.Channel.findTekstelementerForAutoutfylling(request);
        }
        
        public string[] findTekstelementerForAutoutfylling(string sokeStreng, string parametre, string[] returFelter, int startPosisjon, MatrikkelContext matrikkelContext) {
            findTekstelementerForAutoutfyllingRequest inValue = new findTekstelementerForAutoutfyllingRequest();
            inValue.sokeStreng = sokeStreng;
            inValue.parametre = parametre;
            inValue.returFelter = returFelter;
            inValue.startPosisjon = startPosisjon;
            inValue.matrikkelContext = matrikkelContext;
            findTekstelementerForAutoutfyllingResponse retVal = ((MatrikkelsokService)(this)).findTekstelementerForAutoutfylling(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findTekstelementerForAutoutfyllingResponse> MatrikkelsokService.findTekstelementerForAutoutfyllingAsync(findTekstelementerForAutoutfyllingRequest request) {
            return System.Threading.Tasks.Task.Run(() => this.Channel.findTekstelementerForAutoutfylling(request));
        }
        
        public System.Threading.Tasks.Task<findTekstelementerForAutoutfyllingResponse> findTekstelementerForAutoutfyllingAsync(string sokeStreng, string parametre, string[] returFelter, int startPosisjon, MatrikkelContext matrikkelContext) {
            findTekstelementerForAutoutfyllingRequest inValue = new findTekstelementerForAutoutfyllingRequest();
            inValue.sokeStreng = sokeStreng;
            inValue.parametre = parametre;
            inValue.returFelter = returFelter;
            inValue.startPosisjon = startPosisjon;
            inValue.matrikkelContext = matrikkelContext;
            return ((MatrikkelsokService)(this)).findTekstelementerForAutoutfyllingAsync(inValue);
        }
    }
}
