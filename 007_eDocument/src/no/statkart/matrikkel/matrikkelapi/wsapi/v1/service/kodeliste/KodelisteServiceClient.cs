namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kodeliste {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class KodelisteServiceClient : System.ServiceModel.ClientBase<KodelisteService>, no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kodeliste.KodelisteService {
        
        public KodelisteServiceClient() {
        }
        public KodelisteServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        public KodelisteServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        public KodelisteServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        public KodelisteServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public eDocument.Integration.Matrikkel.Services.KodelisteTransfer getKodelister(eDocument.Integration.Matrikkel.Services.Timestamp snapshotVersion, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return base.Channel.getKodelister(snapshotVersion, matrikkelContext);
        }

        public System.Threading.Tasks.Task<eDocument.Integration.Matrikkel.Services.KodelisteTransfer> getKodelisterAsync(eDocument.Integration.Matrikkel.Services.Timestamp snapshotVersion, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return base.Channel.getKodelisterAsync(snapshotVersion, matrikkelContext);
        }

        public eDocument.Integration.Matrikkel.Services.KodelisteTransfer getKodelisterEnkel(eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return base.Channel.getKodelisterEnkel(matrikkelContext);
        }

        public System.Threading.Tasks.Task<eDocument.Integration.Matrikkel.Services.KodelisteTransfer> getKodelisterEnkelAsync(eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext) {
            return base.Channel.getKodelisterEnkelAsync(matrikkelContext);
        }
    }
}
