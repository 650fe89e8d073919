namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="finnesAnnenBruksenhetMedSammeIdent", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", IsWrapped=true)]
    public partial class finnesAnnenBruksenhetMedSammeIdentRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public eDocument.Integration.Matrikkel.Services.AdresseId adresseId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=1)]
        public eDocument.Integration.Matrikkel.Services.EtasjeplanKodeId etasjeplanKodeId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=2)]
        public int etasjenr;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=3)]
        public int lopenr;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public eDocument.Integration.Matrikkel.Services.BruksenhetId bruksenhetId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=5)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;
        
        public finnesAnnenBruksenhetMedSammeIdentRequest() {
        }
        
        public finnesAnnenBruksenhetMedSammeIdentRequest(
                    eDocument.Integration.Matrikkel.Services.AdresseId adresseId, 
                    eDocument.Integration.Matrikkel.Services.EtasjeplanKodeId etasjeplanKodeId, 
                    int etasjenr, 
                    int lopenr, 
                    eDocument.Integration.Matrikkel.Services.BruksenhetId bruksenhetId, 
                    eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            this.adresseId = adresseId;
            this.etasjeplanKodeId = etasjeplanKodeId;
            this.etasjenr = etasjenr;
            this.lopenr = lopenr;
            this.bruksenhetId = bruksenhetId;
            this.matrikkelContext = matrikkelContext;
        }
    }
}
