namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findOffisielleAdresserForBruksenheter", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", IsWrapped=true)]
    public partial class findOffisielleAdresserForBruksenheterRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.BruksenhetId[] bruksenhetIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public findOffisielleAdresserForBruksenheterRequest() {
        }
        
        public findOffisielleAdresserForBruksenheterRequest(
                eDocument.Integration.Matrikkel.Services.BruksenhetId[] bruksenhetIds, 
                eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.bruksenhetIds = bruksenhetIds;
            this.matrikkelContext = matrikkelContext;
        }
    }
}
