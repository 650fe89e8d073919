namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findOffisielleAdresserForBruksenheterResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", IsWrapped=true)]
    public partial class findOffisielleAdresserForBruksenheterResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public eDocument.Integration.Matrikkel.Services.BruksenhetIdTilStringMapEntry[] @return;
        
        public findOffisielleAdresserForBruksenheterResponse() {
        }
        
        public findOffisielleAdresserForBruksenheterResponse(eDocument.Integration.Matrikkel.Services.BruksenhetIdTilStringMapEntry[] @return) {
            this.@return = @return;
        }
    }
}
