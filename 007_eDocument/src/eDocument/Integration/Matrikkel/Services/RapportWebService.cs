namespace eDocument.Integration.Matrikkel.Services {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;

    using eDocument.Integration.Matrikkel.Entities.Rapport;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="RapportWebServiceSoapBinding", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/service/rapport")]
    public class RapportWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback createAdresseKontrollRapportOperationCompleted;
        private System.Threading.SendOrPostCallback hentRapportOperationCompleted;
        private System.Threading.SendOrPostCallback createSefrakRapportOperationCompleted;
        private System.Threading.SendOrPostCallback createByggKontrollRapportOperationCompleted;
        private System.Threading.SendOrPostCallback createAdresseendringsRapportOperationCompleted;
        private System.Threading.SendOrPostCallback createGrunnboksutskriftOperationCompleted;
        private System.Threading.SendOrPostCallback createManglerVedMatrikkelforingskravRapportOperationCompleted;
        private System.Threading.SendOrPostCallback createAdresseEnkelRapportOperationCompleted;
        private System.Threading.SendOrPostCallback createMatrikkelenhetEnkelRapportOperationCompleted;
        private System.Threading.SendOrPostCallback createSamletRapportRestanserOppmalingOperationCompleted;
        private System.Threading.SendOrPostCallback createBygningFKBRapportOperationCompleted;
        private System.Threading.SendOrPostCallback createMatrikkelReprPktAlleOperationCompleted;
        private System.Threading.SendOrPostCallback createIkkeFullfortOppmalingsforretningRapportOperationCompleted;
        private System.Threading.SendOrPostCallback createBygningstypestatistikkRapportOperationCompleted;
        private System.Threading.SendOrPostCallback createBoligbyggingsstatistikkRapportOperationCompleted;
        private System.Threading.SendOrPostCallback createMatrikkelkartSosi34OperationCompleted;
        private System.Threading.SendOrPostCallback createMatrikkelenhetMassivRapportOperationCompleted;
        private System.Threading.SendOrPostCallback createNabolisteOperationCompleted;
        private System.Threading.SendOrPostCallback createSingleBygningMassivRapportOperationCompleted;
        private System.Threading.SendOrPostCallback createVegendringsRapportOperationCompleted;
        private System.Threading.SendOrPostCallback createKretserRapportOperationCompleted;
        private System.Threading.SendOrPostCallback createMatrikkelReprPktHovedOperationCompleted;
        private System.Threading.SendOrPostCallback createMatrikkelkartFullstendigSosi40OperationCompleted;
        private System.Threading.SendOrPostCallback createSefrakstatusRapportOperationCompleted;
        private System.Threading.SendOrPostCallback createSamletRapportForMatrikkelenhetUtenKartOperationCompleted;
        private System.Threading.SendOrPostCallback createMidlertidigForretningRapportOperationCompleted;
        private System.Threading.SendOrPostCallback createByggRapportOperationCompleted;
        private System.Threading.SendOrPostCallback createKommunalTilleggsdelForMatrikkelenhetOperationCompleted;
        private System.Threading.SendOrPostCallback createMatrikkelbrevOperationCompleted;
        private System.Threading.SendOrPostCallback createBygningTotalRapportOperationCompleted;
        private System.Threading.SendOrPostCallback createVeghistorikkRapportOperationCompleted;
        private System.Threading.SendOrPostCallback createTeigerUtenMatrikkelnummerSosi40OperationCompleted;
        private System.Threading.SendOrPostCallback createAdresseMassivRapportOperationCompleted;
        private System.Threading.SendOrPostCallback createMatrikkelenhetMedUfullstendingGeometriRapportOperationCompleted;
        private System.Threading.SendOrPostCallback createBygningMassivRapportOperationCompleted;
        private System.Threading.SendOrPostCallback createIkkeFullfortMatrikkelenhetRapportOperationCompleted;
        private System.Threading.SendOrPostCallback findRapportJobberForPaloggetBrukerOperationCompleted;
        private System.Threading.SendOrPostCallback createSamletRapportForMatrikkelenhetOperationCompleted;
        private System.Threading.SendOrPostCallback createByggKontrollOperationCompleted;
        private System.Threading.SendOrPostCallback createMatrikkelkartDekTeigSosi40OperationCompleted;
        private System.Threading.SendOrPostCallback createBygningSosiRapportOperationCompleted;
        private System.Threading.SendOrPostCallback createAdresseSosiRapportOperationCompleted;
        private System.Threading.SendOrPostCallback slettRapportJobberOperationCompleted;
        private System.Threading.SendOrPostCallback createNabolisteMedFormatvalgOperationCompleted;
        private System.Threading.SendOrPostCallback createMatrikkelenhetKontrollRapportOperationCompleted;
        
        public RapportWebService() {
            this.Url = "https://www.matrikkel.no:443/innsynapi_v3/rapport/RapportWebService";
        }
        
        public event createAdresseKontrollRapportCompletedEventHandler createAdresseKontrollRapportCompleted;
        
        public event hentRapportCompletedEventHandler hentRapportCompleted;
        
        public event createSefrakRapportCompletedEventHandler createSefrakRapportCompleted;
        
        public event createByggKontrollRapportCompletedEventHandler createByggKontrollRapportCompleted;
        
        public event createAdresseendringsRapportCompletedEventHandler createAdresseendringsRapportCompleted;
        
        public event createGrunnboksutskriftCompletedEventHandler createGrunnboksutskriftCompleted;
        
        public event createManglerVedMatrikkelforingskravRapportCompletedEventHandler createManglerVedMatrikkelforingskravRapportCompleted;
        
        public event createAdresseEnkelRapportCompletedEventHandler createAdresseEnkelRapportCompleted;
        
        public event createMatrikkelenhetEnkelRapportCompletedEventHandler createMatrikkelenhetEnkelRapportCompleted;
        
        public event createSamletRapportRestanserOppmalingCompletedEventHandler createSamletRapportRestanserOppmalingCompleted;
        
        public event createBygningFKBRapportCompletedEventHandler createBygningFKBRapportCompleted;
        
        public event createMatrikkelReprPktAlleCompletedEventHandler createMatrikkelReprPktAlleCompleted;
        
        public event createIkkeFullfortOppmalingsforretningRapportCompletedEventHandler createIkkeFullfortOppmalingsforretningRapportCompleted;
        
        public event createBygningstypestatistikkRapportCompletedEventHandler createBygningstypestatistikkRapportCompleted;
        
        public event createBoligbyggingsstatistikkRapportCompletedEventHandler createBoligbyggingsstatistikkRapportCompleted;
        
        public event createMatrikkelkartSosi34CompletedEventHandler createMatrikkelkartSosi34Completed;
        
        public event createMatrikkelenhetMassivRapportCompletedEventHandler createMatrikkelenhetMassivRapportCompleted;
        
        public event createNabolisteCompletedEventHandler createNabolisteCompleted;
        
        public event createSingleBygningMassivRapportCompletedEventHandler createSingleBygningMassivRapportCompleted;
        
        public event createVegendringsRapportCompletedEventHandler createVegendringsRapportCompleted;
        
        public event createKretserRapportCompletedEventHandler createKretserRapportCompleted;
        
        public event createMatrikkelReprPktHovedCompletedEventHandler createMatrikkelReprPktHovedCompleted;
        
        public event createMatrikkelkartFullstendigSosi40CompletedEventHandler createMatrikkelkartFullstendigSosi40Completed;
        
        public event createSefrakstatusRapportCompletedEventHandler createSefrakstatusRapportCompleted;
        
        public event createSamletRapportForMatrikkelenhetUtenKartCompletedEventHandler createSamletRapportForMatrikkelenhetUtenKartCompleted;
        
        public event createMidlertidigForretningRapportCompletedEventHandler createMidlertidigForretningRapportCompleted;
        
        public event createByggRapportCompletedEventHandler createByggRapportCompleted;
        
        public event createKommunalTilleggsdelForMatrikkelenhetCompletedEventHandler createKommunalTilleggsdelForMatrikkelenhetCompleted;
        
        public event createMatrikkelbrevCompletedEventHandler createMatrikkelbrevCompleted;
        
        public event createBygningTotalRapportCompletedEventHandler createBygningTotalRapportCompleted;
        
        public event createVeghistorikkRapportCompletedEventHandler createVeghistorikkRapportCompleted;
        
        public event createTeigerUtenMatrikkelnummerSosi40CompletedEventHandler createTeigerUtenMatrikkelnummerSosi40Completed;
        
        public event createAdresseMassivRapportCompletedEventHandler createAdresseMassivRapportCompleted;
        
        public event createMatrikkelenhetMedUfullstendingGeometriRapportCompletedEventHandler createMatrikkelenhetMedUfullstendingGeometriRapportCompleted;
        
        public event createBygningMassivRapportCompletedEventHandler createBygningMassivRapportCompleted;
        
        public event createIkkeFullfortMatrikkelenhetRapportCompletedEventHandler createIkkeFullfortMatrikkelenhetRapportCompleted;
        
        public event findRapportJobberForPaloggetBrukerCompletedEventHandler findRapportJobberForPaloggetBrukerCompleted;
        
        public event createSamletRapportForMatrikkelenhetCompletedEventHandler createSamletRapportForMatrikkelenhetCompleted;
        
        public event createByggKontrollCompletedEventHandler createByggKontrollCompleted;
        
        public event createMatrikkelkartDekTeigSosi40CompletedEventHandler createMatrikkelkartDekTeigSosi40Completed;
        
        public event createBygningSosiRapportCompletedEventHandler createBygningSosiRapportCompleted;
        
        public event createAdresseSosiRapportCompletedEventHandler createAdresseSosiRapportCompleted;
        
        public event slettRapportJobberCompletedEventHandler slettRapportJobberCompleted;
        
        public event createNabolisteMedFormatvalgCompletedEventHandler createNabolisteMedFormatvalgCompleted;
        
        public event createMatrikkelenhetKontrollRapportCompletedEventHandler createMatrikkelenhetKontrollRapportCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createAdresseKontrollRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createAdresseKontrollRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateAdresseKontrollRapportRequest CreateAdresseKontrollRapportRequest) {
            object[] results = this.Invoke("createAdresseKontrollRapport", new object[] {
                        CreateAdresseKontrollRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateAdresseKontrollRapport(CreateAdresseKontrollRapportRequest CreateAdresseKontrollRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createAdresseKontrollRapport", new object[] {
                        CreateAdresseKontrollRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateAdresseKontrollRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createAdresseKontrollRapportAsync(CreateAdresseKontrollRapportRequest CreateAdresseKontrollRapportRequest) {
            this.createAdresseKontrollRapportAsync(CreateAdresseKontrollRapportRequest, null);
        }
        
        public void createAdresseKontrollRapportAsync(CreateAdresseKontrollRapportRequest CreateAdresseKontrollRapportRequest, object userState) {
            if ((this.createAdresseKontrollRapportOperationCompleted == null)) {
                this.createAdresseKontrollRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateAdresseKontrollRapportOperationCompleted);
            }
            this.InvokeAsync("createAdresseKontrollRapport", new object[] {
                        CreateAdresseKontrollRapportRequest}, this.createAdresseKontrollRapportOperationCompleted, userState);
        }
        
        private void OncreateAdresseKontrollRapportOperationCompleted(object arg) {
            if ((this.createAdresseKontrollRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createAdresseKontrollRapportCompleted(this, new createAdresseKontrollRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("hentRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("RapportResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public RapportResponse hentRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] JobbIdentRequest JobbIdentRequest) {
            object[] results = this.Invoke("hentRapport", new object[] {
                        JobbIdentRequest});
            return ((RapportResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginhentRapport(JobbIdentRequest JobbIdentRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hentRapport", new object[] {
                        JobbIdentRequest}, callback, asyncState);
        }
        
        public RapportResponse EndhentRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RapportResponse)(results[0]));
        }
        
        public void hentRapportAsync(JobbIdentRequest JobbIdentRequest) {
            this.hentRapportAsync(JobbIdentRequest, null);
        }
        
        public void hentRapportAsync(JobbIdentRequest JobbIdentRequest, object userState) {
            if ((this.hentRapportOperationCompleted == null)) {
                this.hentRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentRapportOperationCompleted);
            }
            this.InvokeAsync("hentRapport", new object[] {
                        JobbIdentRequest}, this.hentRapportOperationCompleted, userState);
        }
        
        private void OnhentRapportOperationCompleted(object arg) {
            if ((this.hentRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentRapportCompleted(this, new hentRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createSefrakRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createSefrakRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateSefrakRapportRequest CreateSefrakRapportRequest) {
            object[] results = this.Invoke("createSefrakRapport", new object[] {
                        CreateSefrakRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateSefrakRapport(CreateSefrakRapportRequest CreateSefrakRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createSefrakRapport", new object[] {
                        CreateSefrakRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateSefrakRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createSefrakRapportAsync(CreateSefrakRapportRequest CreateSefrakRapportRequest) {
            this.createSefrakRapportAsync(CreateSefrakRapportRequest, null);
        }
        
        public void createSefrakRapportAsync(CreateSefrakRapportRequest CreateSefrakRapportRequest, object userState) {
            if ((this.createSefrakRapportOperationCompleted == null)) {
                this.createSefrakRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateSefrakRapportOperationCompleted);
            }
            this.InvokeAsync("createSefrakRapport", new object[] {
                        CreateSefrakRapportRequest}, this.createSefrakRapportOperationCompleted, userState);
        }
        
        private void OncreateSefrakRapportOperationCompleted(object arg) {
            if ((this.createSefrakRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createSefrakRapportCompleted(this, new createSefrakRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createByggKontrollRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createByggKontrollRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateByggKontrollRapportRequest CreateByggKontrollRapportRequest) {
            object[] results = this.Invoke("createByggKontrollRapport", new object[] {
                        CreateByggKontrollRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateByggKontrollRapport(CreateByggKontrollRapportRequest CreateByggKontrollRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createByggKontrollRapport", new object[] {
                        CreateByggKontrollRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateByggKontrollRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createByggKontrollRapportAsync(CreateByggKontrollRapportRequest CreateByggKontrollRapportRequest) {
            this.createByggKontrollRapportAsync(CreateByggKontrollRapportRequest, null);
        }
        
        public void createByggKontrollRapportAsync(CreateByggKontrollRapportRequest CreateByggKontrollRapportRequest, object userState) {
            if ((this.createByggKontrollRapportOperationCompleted == null)) {
                this.createByggKontrollRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateByggKontrollRapportOperationCompleted);
            }
            this.InvokeAsync("createByggKontrollRapport", new object[] {
                        CreateByggKontrollRapportRequest}, this.createByggKontrollRapportOperationCompleted, userState);
        }
        
        private void OncreateByggKontrollRapportOperationCompleted(object arg) {
            if ((this.createByggKontrollRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createByggKontrollRapportCompleted(this, new createByggKontrollRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createAdresseendringsRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createAdresseendringsRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateAdresseEndringRapportRequest CreateAdresseEndringRapportRequest) {
            object[] results = this.Invoke("createAdresseendringsRapport", new object[] {
                        CreateAdresseEndringRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateAdresseendringsRapport(CreateAdresseEndringRapportRequest CreateAdresseEndringRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createAdresseendringsRapport", new object[] {
                        CreateAdresseEndringRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateAdresseendringsRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createAdresseendringsRapportAsync(CreateAdresseEndringRapportRequest CreateAdresseEndringRapportRequest) {
            this.createAdresseendringsRapportAsync(CreateAdresseEndringRapportRequest, null);
        }
        
        public void createAdresseendringsRapportAsync(CreateAdresseEndringRapportRequest CreateAdresseEndringRapportRequest, object userState) {
            if ((this.createAdresseendringsRapportOperationCompleted == null)) {
                this.createAdresseendringsRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateAdresseendringsRapportOperationCompleted);
            }
            this.InvokeAsync("createAdresseendringsRapport", new object[] {
                        CreateAdresseEndringRapportRequest}, this.createAdresseendringsRapportOperationCompleted, userState);
        }
        
        private void OncreateAdresseendringsRapportOperationCompleted(object arg) {
            if ((this.createAdresseendringsRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createAdresseendringsRapportCompleted(this, new createAdresseendringsRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createGrunnboksutskrift", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createGrunnboksutskrift([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateGrunnboksutskriftRequest CreateGrunnboksutskriftRequest) {
            object[] results = this.Invoke("createGrunnboksutskrift", new object[] {
                        CreateGrunnboksutskriftRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateGrunnboksutskrift(CreateGrunnboksutskriftRequest CreateGrunnboksutskriftRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createGrunnboksutskrift", new object[] {
                        CreateGrunnboksutskriftRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateGrunnboksutskrift(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createGrunnboksutskriftAsync(CreateGrunnboksutskriftRequest CreateGrunnboksutskriftRequest) {
            this.createGrunnboksutskriftAsync(CreateGrunnboksutskriftRequest, null);
        }
        
        public void createGrunnboksutskriftAsync(CreateGrunnboksutskriftRequest CreateGrunnboksutskriftRequest, object userState) {
            if ((this.createGrunnboksutskriftOperationCompleted == null)) {
                this.createGrunnboksutskriftOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateGrunnboksutskriftOperationCompleted);
            }
            this.InvokeAsync("createGrunnboksutskrift", new object[] {
                        CreateGrunnboksutskriftRequest}, this.createGrunnboksutskriftOperationCompleted, userState);
        }
        
        private void OncreateGrunnboksutskriftOperationCompleted(object arg) {
            if ((this.createGrunnboksutskriftCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createGrunnboksutskriftCompleted(this, new createGrunnboksutskriftCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createManglerVedMatrikkelforingskravRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createManglerVedMatrikkelforingskravRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateManglerVedMatrikkelforingskravRapportRequest CreateManglerVedMatrikkelforingskravRapportRequest) {
            object[] results = this.Invoke("createManglerVedMatrikkelforingskravRapport", new object[] {
                        CreateManglerVedMatrikkelforingskravRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateManglerVedMatrikkelforingskravRapport(CreateManglerVedMatrikkelforingskravRapportRequest CreateManglerVedMatrikkelforingskravRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createManglerVedMatrikkelforingskravRapport", new object[] {
                        CreateManglerVedMatrikkelforingskravRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateManglerVedMatrikkelforingskravRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createManglerVedMatrikkelforingskravRapportAsync(CreateManglerVedMatrikkelforingskravRapportRequest CreateManglerVedMatrikkelforingskravRapportRequest) {
            this.createManglerVedMatrikkelforingskravRapportAsync(CreateManglerVedMatrikkelforingskravRapportRequest, null);
        }
        
        public void createManglerVedMatrikkelforingskravRapportAsync(CreateManglerVedMatrikkelforingskravRapportRequest CreateManglerVedMatrikkelforingskravRapportRequest, object userState) {
            if ((this.createManglerVedMatrikkelforingskravRapportOperationCompleted == null)) {
                this.createManglerVedMatrikkelforingskravRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateManglerVedMatrikkelforingskravRapportOperationCompleted);
            }
            this.InvokeAsync("createManglerVedMatrikkelforingskravRapport", new object[] {
                        CreateManglerVedMatrikkelforingskravRapportRequest}, this.createManglerVedMatrikkelforingskravRapportOperationCompleted, userState);
        }
        
        private void OncreateManglerVedMatrikkelforingskravRapportOperationCompleted(object arg) {
            if ((this.createManglerVedMatrikkelforingskravRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createManglerVedMatrikkelforingskravRapportCompleted(this, new createManglerVedMatrikkelforingskravRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createAdresseEnkelRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createAdresseEnkelRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateAdresseEnkelRapportRequest CreateAdresseEnkelRapportRequest) {
            object[] results = this.Invoke("createAdresseEnkelRapport", new object[] {
                        CreateAdresseEnkelRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateAdresseEnkelRapport(CreateAdresseEnkelRapportRequest CreateAdresseEnkelRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createAdresseEnkelRapport", new object[] {
                        CreateAdresseEnkelRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateAdresseEnkelRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createAdresseEnkelRapportAsync(CreateAdresseEnkelRapportRequest CreateAdresseEnkelRapportRequest) {
            this.createAdresseEnkelRapportAsync(CreateAdresseEnkelRapportRequest, null);
        }
        
        public void createAdresseEnkelRapportAsync(CreateAdresseEnkelRapportRequest CreateAdresseEnkelRapportRequest, object userState) {
            if ((this.createAdresseEnkelRapportOperationCompleted == null)) {
                this.createAdresseEnkelRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateAdresseEnkelRapportOperationCompleted);
            }
            this.InvokeAsync("createAdresseEnkelRapport", new object[] {
                        CreateAdresseEnkelRapportRequest}, this.createAdresseEnkelRapportOperationCompleted, userState);
        }
        
        private void OncreateAdresseEnkelRapportOperationCompleted(object arg) {
            if ((this.createAdresseEnkelRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createAdresseEnkelRapportCompleted(this, new createAdresseEnkelRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createMatrikkelenhetEnkelRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createMatrikkelenhetEnkelRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateMatrikkelenhetEnkelRapportRequest CreateMatrikkelenhetEnkelRapportRequest) {
            object[] results = this.Invoke("createMatrikkelenhetEnkelRapport", new object[] {
                        CreateMatrikkelenhetEnkelRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateMatrikkelenhetEnkelRapport(CreateMatrikkelenhetEnkelRapportRequest CreateMatrikkelenhetEnkelRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createMatrikkelenhetEnkelRapport", new object[] {
                        CreateMatrikkelenhetEnkelRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateMatrikkelenhetEnkelRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createMatrikkelenhetEnkelRapportAsync(CreateMatrikkelenhetEnkelRapportRequest CreateMatrikkelenhetEnkelRapportRequest) {
            this.createMatrikkelenhetEnkelRapportAsync(CreateMatrikkelenhetEnkelRapportRequest, null);
        }
        
        public void createMatrikkelenhetEnkelRapportAsync(CreateMatrikkelenhetEnkelRapportRequest CreateMatrikkelenhetEnkelRapportRequest, object userState) {
            if ((this.createMatrikkelenhetEnkelRapportOperationCompleted == null)) {
                this.createMatrikkelenhetEnkelRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateMatrikkelenhetEnkelRapportOperationCompleted);
            }
            this.InvokeAsync("createMatrikkelenhetEnkelRapport", new object[] {
                        CreateMatrikkelenhetEnkelRapportRequest}, this.createMatrikkelenhetEnkelRapportOperationCompleted, userState);
        }
        
        private void OncreateMatrikkelenhetEnkelRapportOperationCompleted(object arg) {
            if ((this.createMatrikkelenhetEnkelRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createMatrikkelenhetEnkelRapportCompleted(this, new createMatrikkelenhetEnkelRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createSamletRapportRestanserOppmaling", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createSamletRapportRestanserOppmaling([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateSamletRapportRestanserOppmalingRequest CreateSamletRapportRestanserOppmalingRequest) {
            object[] results = this.Invoke("createSamletRapportRestanserOppmaling", new object[] {
                        CreateSamletRapportRestanserOppmalingRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateSamletRapportRestanserOppmaling(CreateSamletRapportRestanserOppmalingRequest CreateSamletRapportRestanserOppmalingRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createSamletRapportRestanserOppmaling", new object[] {
                        CreateSamletRapportRestanserOppmalingRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateSamletRapportRestanserOppmaling(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createSamletRapportRestanserOppmalingAsync(CreateSamletRapportRestanserOppmalingRequest CreateSamletRapportRestanserOppmalingRequest) {
            this.createSamletRapportRestanserOppmalingAsync(CreateSamletRapportRestanserOppmalingRequest, null);
        }
        
        public void createSamletRapportRestanserOppmalingAsync(CreateSamletRapportRestanserOppmalingRequest CreateSamletRapportRestanserOppmalingRequest, object userState) {
            if ((this.createSamletRapportRestanserOppmalingOperationCompleted == null)) {
                this.createSamletRapportRestanserOppmalingOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateSamletRapportRestanserOppmalingOperationCompleted);
            }
            this.InvokeAsync("createSamletRapportRestanserOppmaling", new object[] {
                        CreateSamletRapportRestanserOppmalingRequest}, this.createSamletRapportRestanserOppmalingOperationCompleted, userState);
        }
        
        private void OncreateSamletRapportRestanserOppmalingOperationCompleted(object arg) {
            if ((this.createSamletRapportRestanserOppmalingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createSamletRapportRestanserOppmalingCompleted(this, new createSamletRapportRestanserOppmalingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createBygningFKBRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createBygningFKBRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateBygningFKBRapportRequest CreateBygningFKBRapportRequest) {
            object[] results = this.Invoke("createBygningFKBRapport", new object[] {
                        CreateBygningFKBRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateBygningFKBRapport(CreateBygningFKBRapportRequest CreateBygningFKBRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createBygningFKBRapport", new object[] {
                        CreateBygningFKBRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateBygningFKBRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createBygningFKBRapportAsync(CreateBygningFKBRapportRequest CreateBygningFKBRapportRequest) {
            this.createBygningFKBRapportAsync(CreateBygningFKBRapportRequest, null);
        }
        
        public void createBygningFKBRapportAsync(CreateBygningFKBRapportRequest CreateBygningFKBRapportRequest, object userState) {
            if ((this.createBygningFKBRapportOperationCompleted == null)) {
                this.createBygningFKBRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateBygningFKBRapportOperationCompleted);
            }
            this.InvokeAsync("createBygningFKBRapport", new object[] {
                        CreateBygningFKBRapportRequest}, this.createBygningFKBRapportOperationCompleted, userState);
        }
        
        private void OncreateBygningFKBRapportOperationCompleted(object arg) {
            if ((this.createBygningFKBRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createBygningFKBRapportCompleted(this, new createBygningFKBRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createMatrikkelReprPktAlle", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createMatrikkelReprPktAlle([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateMatrikkelReprPktAlleRapportRequest CreateMatrikkelReprPktAlleRapportRequest) {
            object[] results = this.Invoke("createMatrikkelReprPktAlle", new object[] {
                        CreateMatrikkelReprPktAlleRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateMatrikkelReprPktAlle(CreateMatrikkelReprPktAlleRapportRequest CreateMatrikkelReprPktAlleRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createMatrikkelReprPktAlle", new object[] {
                        CreateMatrikkelReprPktAlleRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateMatrikkelReprPktAlle(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createMatrikkelReprPktAlleAsync(CreateMatrikkelReprPktAlleRapportRequest CreateMatrikkelReprPktAlleRapportRequest) {
            this.createMatrikkelReprPktAlleAsync(CreateMatrikkelReprPktAlleRapportRequest, null);
        }
        
        public void createMatrikkelReprPktAlleAsync(CreateMatrikkelReprPktAlleRapportRequest CreateMatrikkelReprPktAlleRapportRequest, object userState) {
            if ((this.createMatrikkelReprPktAlleOperationCompleted == null)) {
                this.createMatrikkelReprPktAlleOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateMatrikkelReprPktAlleOperationCompleted);
            }
            this.InvokeAsync("createMatrikkelReprPktAlle", new object[] {
                        CreateMatrikkelReprPktAlleRapportRequest}, this.createMatrikkelReprPktAlleOperationCompleted, userState);
        }
        
        private void OncreateMatrikkelReprPktAlleOperationCompleted(object arg) {
            if ((this.createMatrikkelReprPktAlleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createMatrikkelReprPktAlleCompleted(this, new createMatrikkelReprPktAlleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createIkkeFullforteOppmalingsforretningerRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createIkkeFullfortOppmalingsforretningRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateIkkeFullfortOppmalingsforretningRapportRequest CreateIkkeFullfortOppmalingsforretningRapportRequest) {
            object[] results = this.Invoke("createIkkeFullfortOppmalingsforretningRapport", new object[] {
                        CreateIkkeFullfortOppmalingsforretningRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateIkkeFullfortOppmalingsforretningRapport(CreateIkkeFullfortOppmalingsforretningRapportRequest CreateIkkeFullfortOppmalingsforretningRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createIkkeFullfortOppmalingsforretningRapport", new object[] {
                        CreateIkkeFullfortOppmalingsforretningRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateIkkeFullfortOppmalingsforretningRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createIkkeFullfortOppmalingsforretningRapportAsync(CreateIkkeFullfortOppmalingsforretningRapportRequest CreateIkkeFullfortOppmalingsforretningRapportRequest) {
            this.createIkkeFullfortOppmalingsforretningRapportAsync(CreateIkkeFullfortOppmalingsforretningRapportRequest, null);
        }
        
        public void createIkkeFullfortOppmalingsforretningRapportAsync(CreateIkkeFullfortOppmalingsforretningRapportRequest CreateIkkeFullfortOppmalingsforretningRapportRequest, object userState) {
            if ((this.createIkkeFullfortOppmalingsforretningRapportOperationCompleted == null)) {
                this.createIkkeFullfortOppmalingsforretningRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateIkkeFullfortOppmalingsforretningRapportOperationCompleted);
            }
            this.InvokeAsync("createIkkeFullfortOppmalingsforretningRapport", new object[] {
                        CreateIkkeFullfortOppmalingsforretningRapportRequest}, this.createIkkeFullfortOppmalingsforretningRapportOperationCompleted, userState);
        }
        
        private void OncreateIkkeFullfortOppmalingsforretningRapportOperationCompleted(object arg) {
            if ((this.createIkkeFullfortOppmalingsforretningRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createIkkeFullfortOppmalingsforretningRapportCompleted(this, new createIkkeFullfortOppmalingsforretningRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createBygningstypestatistikkRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createBygningstypestatistikkRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateBygningstypestatistikkRapportRequest CreateBygningstypestatistikkRapportRequest) {
            object[] results = this.Invoke("createBygningstypestatistikkRapport", new object[] {
                        CreateBygningstypestatistikkRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateBygningstypestatistikkRapport(CreateBygningstypestatistikkRapportRequest CreateBygningstypestatistikkRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createBygningstypestatistikkRapport", new object[] {
                        CreateBygningstypestatistikkRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateBygningstypestatistikkRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createBygningstypestatistikkRapportAsync(CreateBygningstypestatistikkRapportRequest CreateBygningstypestatistikkRapportRequest) {
            this.createBygningstypestatistikkRapportAsync(CreateBygningstypestatistikkRapportRequest, null);
        }
        
        public void createBygningstypestatistikkRapportAsync(CreateBygningstypestatistikkRapportRequest CreateBygningstypestatistikkRapportRequest, object userState) {
            if ((this.createBygningstypestatistikkRapportOperationCompleted == null)) {
                this.createBygningstypestatistikkRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateBygningstypestatistikkRapportOperationCompleted);
            }
            this.InvokeAsync("createBygningstypestatistikkRapport", new object[] {
                        CreateBygningstypestatistikkRapportRequest}, this.createBygningstypestatistikkRapportOperationCompleted, userState);
        }
        
        private void OncreateBygningstypestatistikkRapportOperationCompleted(object arg) {
            if ((this.createBygningstypestatistikkRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createBygningstypestatistikkRapportCompleted(this, new createBygningstypestatistikkRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createBoligbyggingsstatistikkRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createBoligbyggingsstatistikkRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateBoligbyggingsstatistikkRapportRequest CreateBoligbyggingsstatistikkRapportRequest) {
            object[] results = this.Invoke("createBoligbyggingsstatistikkRapport", new object[] {
                        CreateBoligbyggingsstatistikkRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateBoligbyggingsstatistikkRapport(CreateBoligbyggingsstatistikkRapportRequest CreateBoligbyggingsstatistikkRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createBoligbyggingsstatistikkRapport", new object[] {
                        CreateBoligbyggingsstatistikkRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateBoligbyggingsstatistikkRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createBoligbyggingsstatistikkRapportAsync(CreateBoligbyggingsstatistikkRapportRequest CreateBoligbyggingsstatistikkRapportRequest) {
            this.createBoligbyggingsstatistikkRapportAsync(CreateBoligbyggingsstatistikkRapportRequest, null);
        }
        
        public void createBoligbyggingsstatistikkRapportAsync(CreateBoligbyggingsstatistikkRapportRequest CreateBoligbyggingsstatistikkRapportRequest, object userState) {
            if ((this.createBoligbyggingsstatistikkRapportOperationCompleted == null)) {
                this.createBoligbyggingsstatistikkRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateBoligbyggingsstatistikkRapportOperationCompleted);
            }
            this.InvokeAsync("createBoligbyggingsstatistikkRapport", new object[] {
                        CreateBoligbyggingsstatistikkRapportRequest}, this.createBoligbyggingsstatistikkRapportOperationCompleted, userState);
        }
        
        private void OncreateBoligbyggingsstatistikkRapportOperationCompleted(object arg) {
            if ((this.createBoligbyggingsstatistikkRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createBoligbyggingsstatistikkRapportCompleted(this, new createBoligbyggingsstatistikkRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createMatrikkelkartEnkelSosi34", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createMatrikkelkartSosi34([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateMatrikkelkartEnkelSosi34RapportRequest CreateMatrikkelkartEnkelSosi34RapportRequest) {
            object[] results = this.Invoke("createMatrikkelkartSosi34", new object[] {
                        CreateMatrikkelkartEnkelSosi34RapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateMatrikkelkartSosi34(CreateMatrikkelkartEnkelSosi34RapportRequest CreateMatrikkelkartEnkelSosi34RapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createMatrikkelkartSosi34", new object[] {
                        CreateMatrikkelkartEnkelSosi34RapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateMatrikkelkartSosi34(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createMatrikkelkartSosi34Async(CreateMatrikkelkartEnkelSosi34RapportRequest CreateMatrikkelkartEnkelSosi34RapportRequest) {
            this.createMatrikkelkartSosi34Async(CreateMatrikkelkartEnkelSosi34RapportRequest, null);
        }
        
        public void createMatrikkelkartSosi34Async(CreateMatrikkelkartEnkelSosi34RapportRequest CreateMatrikkelkartEnkelSosi34RapportRequest, object userState) {
            if ((this.createMatrikkelkartSosi34OperationCompleted == null)) {
                this.createMatrikkelkartSosi34OperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateMatrikkelkartSosi34OperationCompleted);
            }
            this.InvokeAsync("createMatrikkelkartSosi34", new object[] {
                        CreateMatrikkelkartEnkelSosi34RapportRequest}, this.createMatrikkelkartSosi34OperationCompleted, userState);
        }
        
        private void OncreateMatrikkelkartSosi34OperationCompleted(object arg) {
            if ((this.createMatrikkelkartSosi34Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createMatrikkelkartSosi34Completed(this, new createMatrikkelkartSosi34CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createMatrikkelenhetMassivRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createMatrikkelenhetMassivRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateMatrikkelenhetMassivRapportRequest CreateMatrikkelenhetMassivRapportRequest) {
            object[] results = this.Invoke("createMatrikkelenhetMassivRapport", new object[] {
                        CreateMatrikkelenhetMassivRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateMatrikkelenhetMassivRapport(CreateMatrikkelenhetMassivRapportRequest CreateMatrikkelenhetMassivRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createMatrikkelenhetMassivRapport", new object[] {
                        CreateMatrikkelenhetMassivRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateMatrikkelenhetMassivRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createMatrikkelenhetMassivRapportAsync(CreateMatrikkelenhetMassivRapportRequest CreateMatrikkelenhetMassivRapportRequest) {
            this.createMatrikkelenhetMassivRapportAsync(CreateMatrikkelenhetMassivRapportRequest, null);
        }
        
        public void createMatrikkelenhetMassivRapportAsync(CreateMatrikkelenhetMassivRapportRequest CreateMatrikkelenhetMassivRapportRequest, object userState) {
            if ((this.createMatrikkelenhetMassivRapportOperationCompleted == null)) {
                this.createMatrikkelenhetMassivRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateMatrikkelenhetMassivRapportOperationCompleted);
            }
            this.InvokeAsync("createMatrikkelenhetMassivRapport", new object[] {
                        CreateMatrikkelenhetMassivRapportRequest}, this.createMatrikkelenhetMassivRapportOperationCompleted, userState);
        }
        
        private void OncreateMatrikkelenhetMassivRapportOperationCompleted(object arg) {
            if ((this.createMatrikkelenhetMassivRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createMatrikkelenhetMassivRapportCompleted(this, new createMatrikkelenhetMassivRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createNaboliste", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createNaboliste([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateNabolisteRapportRequest CreateNabolisteRapportRequest) {
            object[] results = this.Invoke("createNaboliste", new object[] {
                        CreateNabolisteRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateNaboliste(CreateNabolisteRapportRequest CreateNabolisteRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createNaboliste", new object[] {
                        CreateNabolisteRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateNaboliste(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createNabolisteAsync(CreateNabolisteRapportRequest CreateNabolisteRapportRequest) {
            this.createNabolisteAsync(CreateNabolisteRapportRequest, null);
        }
        
        public void createNabolisteAsync(CreateNabolisteRapportRequest CreateNabolisteRapportRequest, object userState) {
            if ((this.createNabolisteOperationCompleted == null)) {
                this.createNabolisteOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateNabolisteOperationCompleted);
            }
            this.InvokeAsync("createNaboliste", new object[] {
                        CreateNabolisteRapportRequest}, this.createNabolisteOperationCompleted, userState);
        }
        
        private void OncreateNabolisteOperationCompleted(object arg) {
            if ((this.createNabolisteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createNabolisteCompleted(this, new createNabolisteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createSingleBygningMassivRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createSingleBygningMassivRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateSingleBygningMassivRapportRequest CreateSingleBygningMassivRapportRequest) {
            object[] results = this.Invoke("createSingleBygningMassivRapport", new object[] {
                        CreateSingleBygningMassivRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateSingleBygningMassivRapport(CreateSingleBygningMassivRapportRequest CreateSingleBygningMassivRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createSingleBygningMassivRapport", new object[] {
                        CreateSingleBygningMassivRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateSingleBygningMassivRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createSingleBygningMassivRapportAsync(CreateSingleBygningMassivRapportRequest CreateSingleBygningMassivRapportRequest) {
            this.createSingleBygningMassivRapportAsync(CreateSingleBygningMassivRapportRequest, null);
        }
        
        public void createSingleBygningMassivRapportAsync(CreateSingleBygningMassivRapportRequest CreateSingleBygningMassivRapportRequest, object userState) {
            if ((this.createSingleBygningMassivRapportOperationCompleted == null)) {
                this.createSingleBygningMassivRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateSingleBygningMassivRapportOperationCompleted);
            }
            this.InvokeAsync("createSingleBygningMassivRapport", new object[] {
                        CreateSingleBygningMassivRapportRequest}, this.createSingleBygningMassivRapportOperationCompleted, userState);
        }
        
        private void OncreateSingleBygningMassivRapportOperationCompleted(object arg) {
            if ((this.createSingleBygningMassivRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createSingleBygningMassivRapportCompleted(this, new createSingleBygningMassivRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createVegendringsRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createVegendringsRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateVegendringsRapportRequest CreateVegendringsRapportRequest) {
            object[] results = this.Invoke("createVegendringsRapport", new object[] {
                        CreateVegendringsRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateVegendringsRapport(CreateVegendringsRapportRequest CreateVegendringsRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createVegendringsRapport", new object[] {
                        CreateVegendringsRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateVegendringsRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createVegendringsRapportAsync(CreateVegendringsRapportRequest CreateVegendringsRapportRequest) {
            this.createVegendringsRapportAsync(CreateVegendringsRapportRequest, null);
        }
        
        public void createVegendringsRapportAsync(CreateVegendringsRapportRequest CreateVegendringsRapportRequest, object userState) {
            if ((this.createVegendringsRapportOperationCompleted == null)) {
                this.createVegendringsRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateVegendringsRapportOperationCompleted);
            }
            this.InvokeAsync("createVegendringsRapport", new object[] {
                        CreateVegendringsRapportRequest}, this.createVegendringsRapportOperationCompleted, userState);
        }
        
        private void OncreateVegendringsRapportOperationCompleted(object arg) {
            if ((this.createVegendringsRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createVegendringsRapportCompleted(this, new createVegendringsRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createKretserRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createKretserRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateKretserRapportRequest CreateKretserRapportRequest) {
            object[] results = this.Invoke("createKretserRapport", new object[] {
                        CreateKretserRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateKretserRapport(CreateKretserRapportRequest CreateKretserRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createKretserRapport", new object[] {
                        CreateKretserRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateKretserRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createKretserRapportAsync(CreateKretserRapportRequest CreateKretserRapportRequest) {
            this.createKretserRapportAsync(CreateKretserRapportRequest, null);
        }
        
        public void createKretserRapportAsync(CreateKretserRapportRequest CreateKretserRapportRequest, object userState) {
            if ((this.createKretserRapportOperationCompleted == null)) {
                this.createKretserRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateKretserRapportOperationCompleted);
            }
            this.InvokeAsync("createKretserRapport", new object[] {
                        CreateKretserRapportRequest}, this.createKretserRapportOperationCompleted, userState);
        }
        
        private void OncreateKretserRapportOperationCompleted(object arg) {
            if ((this.createKretserRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createKretserRapportCompleted(this, new createKretserRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createMatrikkelReprPktHoved", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createMatrikkelReprPktHoved([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateMatrikkelReprPktHovedRapportRequest CreateMatrikkelReprPktHovedRapportRequest) {
            object[] results = this.Invoke("createMatrikkelReprPktHoved", new object[] {
                        CreateMatrikkelReprPktHovedRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateMatrikkelReprPktHoved(CreateMatrikkelReprPktHovedRapportRequest CreateMatrikkelReprPktHovedRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createMatrikkelReprPktHoved", new object[] {
                        CreateMatrikkelReprPktHovedRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateMatrikkelReprPktHoved(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createMatrikkelReprPktHovedAsync(CreateMatrikkelReprPktHovedRapportRequest CreateMatrikkelReprPktHovedRapportRequest) {
            this.createMatrikkelReprPktHovedAsync(CreateMatrikkelReprPktHovedRapportRequest, null);
        }
        
        public void createMatrikkelReprPktHovedAsync(CreateMatrikkelReprPktHovedRapportRequest CreateMatrikkelReprPktHovedRapportRequest, object userState) {
            if ((this.createMatrikkelReprPktHovedOperationCompleted == null)) {
                this.createMatrikkelReprPktHovedOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateMatrikkelReprPktHovedOperationCompleted);
            }
            this.InvokeAsync("createMatrikkelReprPktHoved", new object[] {
                        CreateMatrikkelReprPktHovedRapportRequest}, this.createMatrikkelReprPktHovedOperationCompleted, userState);
        }
        
        private void OncreateMatrikkelReprPktHovedOperationCompleted(object arg) {
            if ((this.createMatrikkelReprPktHovedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createMatrikkelReprPktHovedCompleted(this, new createMatrikkelReprPktHovedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createMatrikkelkartFullstendigSosi40", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createMatrikkelkartFullstendigSosi40([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateMatrikkelkartFullstendigSosi40RapportRequest CreateMatrikkelkartFullstendigSosi40RapportRequest) {
            object[] results = this.Invoke("createMatrikkelkartFullstendigSosi40", new object[] {
                        CreateMatrikkelkartFullstendigSosi40RapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateMatrikkelkartFullstendigSosi40(CreateMatrikkelkartFullstendigSosi40RapportRequest CreateMatrikkelkartFullstendigSosi40RapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createMatrikkelkartFullstendigSosi40", new object[] {
                        CreateMatrikkelkartFullstendigSosi40RapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateMatrikkelkartFullstendigSosi40(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createMatrikkelkartFullstendigSosi40Async(CreateMatrikkelkartFullstendigSosi40RapportRequest CreateMatrikkelkartFullstendigSosi40RapportRequest) {
            this.createMatrikkelkartFullstendigSosi40Async(CreateMatrikkelkartFullstendigSosi40RapportRequest, null);
        }
        
        public void createMatrikkelkartFullstendigSosi40Async(CreateMatrikkelkartFullstendigSosi40RapportRequest CreateMatrikkelkartFullstendigSosi40RapportRequest, object userState) {
            if ((this.createMatrikkelkartFullstendigSosi40OperationCompleted == null)) {
                this.createMatrikkelkartFullstendigSosi40OperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateMatrikkelkartFullstendigSosi40OperationCompleted);
            }
            this.InvokeAsync("createMatrikkelkartFullstendigSosi40", new object[] {
                        CreateMatrikkelkartFullstendigSosi40RapportRequest}, this.createMatrikkelkartFullstendigSosi40OperationCompleted, userState);
        }
        
        private void OncreateMatrikkelkartFullstendigSosi40OperationCompleted(object arg) {
            if ((this.createMatrikkelkartFullstendigSosi40Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createMatrikkelkartFullstendigSosi40Completed(this, new createMatrikkelkartFullstendigSosi40CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createSefrakstatusRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createSefrakstatusRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateSefrakstatusRapportRequest CreateSefrakstatusRapportRequest) {
            object[] results = this.Invoke("createSefrakstatusRapport", new object[] {
                        CreateSefrakstatusRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateSefrakstatusRapport(CreateSefrakstatusRapportRequest CreateSefrakstatusRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createSefrakstatusRapport", new object[] {
                        CreateSefrakstatusRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateSefrakstatusRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createSefrakstatusRapportAsync(CreateSefrakstatusRapportRequest CreateSefrakstatusRapportRequest) {
            this.createSefrakstatusRapportAsync(CreateSefrakstatusRapportRequest, null);
        }
        
        public void createSefrakstatusRapportAsync(CreateSefrakstatusRapportRequest CreateSefrakstatusRapportRequest, object userState) {
            if ((this.createSefrakstatusRapportOperationCompleted == null)) {
                this.createSefrakstatusRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateSefrakstatusRapportOperationCompleted);
            }
            this.InvokeAsync("createSefrakstatusRapport", new object[] {
                        CreateSefrakstatusRapportRequest}, this.createSefrakstatusRapportOperationCompleted, userState);
        }
        
        private void OncreateSefrakstatusRapportOperationCompleted(object arg) {
            if ((this.createSefrakstatusRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createSefrakstatusRapportCompleted(this, new createSefrakstatusRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createSamletRapportForMatrikkelenhetUtenKart", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createSamletRapportForMatrikkelenhetUtenKart([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateSamletMatrikkelUtenKartRapportRequest CreateSamletMatrikkelUtenKartRapportRequest) {
            object[] results = this.Invoke("createSamletRapportForMatrikkelenhetUtenKart", new object[] {
                        CreateSamletMatrikkelUtenKartRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateSamletRapportForMatrikkelenhetUtenKart(CreateSamletMatrikkelUtenKartRapportRequest CreateSamletMatrikkelUtenKartRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createSamletRapportForMatrikkelenhetUtenKart", new object[] {
                        CreateSamletMatrikkelUtenKartRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateSamletRapportForMatrikkelenhetUtenKart(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createSamletRapportForMatrikkelenhetUtenKartAsync(CreateSamletMatrikkelUtenKartRapportRequest CreateSamletMatrikkelUtenKartRapportRequest) {
            this.createSamletRapportForMatrikkelenhetUtenKartAsync(CreateSamletMatrikkelUtenKartRapportRequest, null);
        }
        
        public void createSamletRapportForMatrikkelenhetUtenKartAsync(CreateSamletMatrikkelUtenKartRapportRequest CreateSamletMatrikkelUtenKartRapportRequest, object userState) {
            if ((this.createSamletRapportForMatrikkelenhetUtenKartOperationCompleted == null)) {
                this.createSamletRapportForMatrikkelenhetUtenKartOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateSamletRapportForMatrikkelenhetUtenKartOperationCompleted);
            }
            this.InvokeAsync("createSamletRapportForMatrikkelenhetUtenKart", new object[] {
                        CreateSamletMatrikkelUtenKartRapportRequest}, this.createSamletRapportForMatrikkelenhetUtenKartOperationCompleted, userState);
        }
        
        private void OncreateSamletRapportForMatrikkelenhetUtenKartOperationCompleted(object arg) {
            if ((this.createSamletRapportForMatrikkelenhetUtenKartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createSamletRapportForMatrikkelenhetUtenKartCompleted(this, new createSamletRapportForMatrikkelenhetUtenKartCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createMidlertidigForretningRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createMidlertidigForretningRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateMidlertidigForretningRapportRequest CreateMidlertidigForretningRapportRequest) {
            object[] results = this.Invoke("createMidlertidigForretningRapport", new object[] {
                        CreateMidlertidigForretningRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateMidlertidigForretningRapport(CreateMidlertidigForretningRapportRequest CreateMidlertidigForretningRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createMidlertidigForretningRapport", new object[] {
                        CreateMidlertidigForretningRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateMidlertidigForretningRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createMidlertidigForretningRapportAsync(CreateMidlertidigForretningRapportRequest CreateMidlertidigForretningRapportRequest) {
            this.createMidlertidigForretningRapportAsync(CreateMidlertidigForretningRapportRequest, null);
        }
        
        public void createMidlertidigForretningRapportAsync(CreateMidlertidigForretningRapportRequest CreateMidlertidigForretningRapportRequest, object userState) {
            if ((this.createMidlertidigForretningRapportOperationCompleted == null)) {
                this.createMidlertidigForretningRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateMidlertidigForretningRapportOperationCompleted);
            }
            this.InvokeAsync("createMidlertidigForretningRapport", new object[] {
                        CreateMidlertidigForretningRapportRequest}, this.createMidlertidigForretningRapportOperationCompleted, userState);
        }
        
        private void OncreateMidlertidigForretningRapportOperationCompleted(object arg) {
            if ((this.createMidlertidigForretningRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createMidlertidigForretningRapportCompleted(this, new createMidlertidigForretningRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createByggRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createByggRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateByggRapportRequest CreateByggRapportRequest) {
            object[] results = this.Invoke("createByggRapport", new object[] {
                        CreateByggRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateByggRapport(CreateByggRapportRequest CreateByggRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createByggRapport", new object[] {
                        CreateByggRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateByggRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createByggRapportAsync(CreateByggRapportRequest CreateByggRapportRequest) {
            this.createByggRapportAsync(CreateByggRapportRequest, null);
        }
        
        public void createByggRapportAsync(CreateByggRapportRequest CreateByggRapportRequest, object userState) {
            if ((this.createByggRapportOperationCompleted == null)) {
                this.createByggRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateByggRapportOperationCompleted);
            }
            this.InvokeAsync("createByggRapport", new object[] {
                        CreateByggRapportRequest}, this.createByggRapportOperationCompleted, userState);
        }
        
        private void OncreateByggRapportOperationCompleted(object arg) {
            if ((this.createByggRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createByggRapportCompleted(this, new createByggRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createKommunalTilleggsdelForMatrikkelenhet", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createKommunalTilleggsdelForMatrikkelenhet([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateKommunalTilleggsdelRapportRequest CreateKommunalTilleggsdelRapportRequest) {
            object[] results = this.Invoke("createKommunalTilleggsdelForMatrikkelenhet", new object[] {
                        CreateKommunalTilleggsdelRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateKommunalTilleggsdelForMatrikkelenhet(CreateKommunalTilleggsdelRapportRequest CreateKommunalTilleggsdelRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createKommunalTilleggsdelForMatrikkelenhet", new object[] {
                        CreateKommunalTilleggsdelRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateKommunalTilleggsdelForMatrikkelenhet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createKommunalTilleggsdelForMatrikkelenhetAsync(CreateKommunalTilleggsdelRapportRequest CreateKommunalTilleggsdelRapportRequest) {
            this.createKommunalTilleggsdelForMatrikkelenhetAsync(CreateKommunalTilleggsdelRapportRequest, null);
        }
        
        public void createKommunalTilleggsdelForMatrikkelenhetAsync(CreateKommunalTilleggsdelRapportRequest CreateKommunalTilleggsdelRapportRequest, object userState) {
            if ((this.createKommunalTilleggsdelForMatrikkelenhetOperationCompleted == null)) {
                this.createKommunalTilleggsdelForMatrikkelenhetOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateKommunalTilleggsdelForMatrikkelenhetOperationCompleted);
            }
            this.InvokeAsync("createKommunalTilleggsdelForMatrikkelenhet", new object[] {
                        CreateKommunalTilleggsdelRapportRequest}, this.createKommunalTilleggsdelForMatrikkelenhetOperationCompleted, userState);
        }
        
        private void OncreateKommunalTilleggsdelForMatrikkelenhetOperationCompleted(object arg) {
            if ((this.createKommunalTilleggsdelForMatrikkelenhetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createKommunalTilleggsdelForMatrikkelenhetCompleted(this, new createKommunalTilleggsdelForMatrikkelenhetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createMatrikkelbrev", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createMatrikkelbrev([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateMatrikkelbrevRapportRequest CreateMatrikkelbrevRapportRequest) {
            object[] results = this.Invoke("createMatrikkelbrev", new object[] {
                        CreateMatrikkelbrevRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateMatrikkelbrev(CreateMatrikkelbrevRapportRequest CreateMatrikkelbrevRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createMatrikkelbrev", new object[] {
                        CreateMatrikkelbrevRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateMatrikkelbrev(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createMatrikkelbrevAsync(CreateMatrikkelbrevRapportRequest CreateMatrikkelbrevRapportRequest) {
            this.createMatrikkelbrevAsync(CreateMatrikkelbrevRapportRequest, null);
        }
        
        public void createMatrikkelbrevAsync(CreateMatrikkelbrevRapportRequest CreateMatrikkelbrevRapportRequest, object userState) {
            if ((this.createMatrikkelbrevOperationCompleted == null)) {
                this.createMatrikkelbrevOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateMatrikkelbrevOperationCompleted);
            }
            this.InvokeAsync("createMatrikkelbrev", new object[] {
                        CreateMatrikkelbrevRapportRequest}, this.createMatrikkelbrevOperationCompleted, userState);
        }
        
        private void OncreateMatrikkelbrevOperationCompleted(object arg) {
            if ((this.createMatrikkelbrevCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createMatrikkelbrevCompleted(this, new createMatrikkelbrevCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createBygningTotalRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createBygningTotalRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateBygningTotalRapportRequest CreateBygningTotalRapportRequest) {
            object[] results = this.Invoke("createBygningTotalRapport", new object[] {
                        CreateBygningTotalRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateBygningTotalRapport(CreateBygningTotalRapportRequest CreateBygningTotalRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createBygningTotalRapport", new object[] {
                        CreateBygningTotalRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateBygningTotalRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createBygningTotalRapportAsync(CreateBygningTotalRapportRequest CreateBygningTotalRapportRequest) {
            this.createBygningTotalRapportAsync(CreateBygningTotalRapportRequest, null);
        }
        
        public void createBygningTotalRapportAsync(CreateBygningTotalRapportRequest CreateBygningTotalRapportRequest, object userState) {
            if ((this.createBygningTotalRapportOperationCompleted == null)) {
                this.createBygningTotalRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateBygningTotalRapportOperationCompleted);
            }
            this.InvokeAsync("createBygningTotalRapport", new object[] {
                        CreateBygningTotalRapportRequest}, this.createBygningTotalRapportOperationCompleted, userState);
        }
        
        private void OncreateBygningTotalRapportOperationCompleted(object arg) {
            if ((this.createBygningTotalRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createBygningTotalRapportCompleted(this, new createBygningTotalRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createVeghistorikkRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createVeghistorikkRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateVeghistorikkRapportRequest CreateVeghistorikkRapportRequest) {
            object[] results = this.Invoke("createVeghistorikkRapport", new object[] {
                        CreateVeghistorikkRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateVeghistorikkRapport(CreateVeghistorikkRapportRequest CreateVeghistorikkRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createVeghistorikkRapport", new object[] {
                        CreateVeghistorikkRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateVeghistorikkRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createVeghistorikkRapportAsync(CreateVeghistorikkRapportRequest CreateVeghistorikkRapportRequest) {
            this.createVeghistorikkRapportAsync(CreateVeghistorikkRapportRequest, null);
        }
        
        public void createVeghistorikkRapportAsync(CreateVeghistorikkRapportRequest CreateVeghistorikkRapportRequest, object userState) {
            if ((this.createVeghistorikkRapportOperationCompleted == null)) {
                this.createVeghistorikkRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateVeghistorikkRapportOperationCompleted);
            }
            this.InvokeAsync("createVeghistorikkRapport", new object[] {
                        CreateVeghistorikkRapportRequest}, this.createVeghistorikkRapportOperationCompleted, userState);
        }
        
        private void OncreateVeghistorikkRapportOperationCompleted(object arg) {
            if ((this.createVeghistorikkRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createVeghistorikkRapportCompleted(this, new createVeghistorikkRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createTeigerUtenMatrikkelnummerSosi40", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createTeigerUtenMatrikkelnummerSosi40([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateTeigerUtenMatrikkelnummerSosi40RapportRequest CreateTeigerUtenMatrikkelnummerSosi40RapportRequest) {
            object[] results = this.Invoke("createTeigerUtenMatrikkelnummerSosi40", new object[] {
                        CreateTeigerUtenMatrikkelnummerSosi40RapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateTeigerUtenMatrikkelnummerSosi40(CreateTeigerUtenMatrikkelnummerSosi40RapportRequest CreateTeigerUtenMatrikkelnummerSosi40RapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createTeigerUtenMatrikkelnummerSosi40", new object[] {
                        CreateTeigerUtenMatrikkelnummerSosi40RapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateTeigerUtenMatrikkelnummerSosi40(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createTeigerUtenMatrikkelnummerSosi40Async(CreateTeigerUtenMatrikkelnummerSosi40RapportRequest CreateTeigerUtenMatrikkelnummerSosi40RapportRequest) {
            this.createTeigerUtenMatrikkelnummerSosi40Async(CreateTeigerUtenMatrikkelnummerSosi40RapportRequest, null);
        }
        
        public void createTeigerUtenMatrikkelnummerSosi40Async(CreateTeigerUtenMatrikkelnummerSosi40RapportRequest CreateTeigerUtenMatrikkelnummerSosi40RapportRequest, object userState) {
            if ((this.createTeigerUtenMatrikkelnummerSosi40OperationCompleted == null)) {
                this.createTeigerUtenMatrikkelnummerSosi40OperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateTeigerUtenMatrikkelnummerSosi40OperationCompleted);
            }
            this.InvokeAsync("createTeigerUtenMatrikkelnummerSosi40", new object[] {
                        CreateTeigerUtenMatrikkelnummerSosi40RapportRequest}, this.createTeigerUtenMatrikkelnummerSosi40OperationCompleted, userState);
        }
        
        private void OncreateTeigerUtenMatrikkelnummerSosi40OperationCompleted(object arg) {
            if ((this.createTeigerUtenMatrikkelnummerSosi40Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createTeigerUtenMatrikkelnummerSosi40Completed(this, new createTeigerUtenMatrikkelnummerSosi40CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createAdresseMassivRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createAdresseMassivRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateAdresseMassivRapportRequest CreateAdresseMassivRapportRequest) {
            object[] results = this.Invoke("createAdresseMassivRapport", new object[] {
                        CreateAdresseMassivRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateAdresseMassivRapport(CreateAdresseMassivRapportRequest CreateAdresseMassivRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createAdresseMassivRapport", new object[] {
                        CreateAdresseMassivRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateAdresseMassivRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createAdresseMassivRapportAsync(CreateAdresseMassivRapportRequest CreateAdresseMassivRapportRequest) {
            this.createAdresseMassivRapportAsync(CreateAdresseMassivRapportRequest, null);
        }
        
        public void createAdresseMassivRapportAsync(CreateAdresseMassivRapportRequest CreateAdresseMassivRapportRequest, object userState) {
            if ((this.createAdresseMassivRapportOperationCompleted == null)) {
                this.createAdresseMassivRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateAdresseMassivRapportOperationCompleted);
            }
            this.InvokeAsync("createAdresseMassivRapport", new object[] {
                        CreateAdresseMassivRapportRequest}, this.createAdresseMassivRapportOperationCompleted, userState);
        }
        
        private void OncreateAdresseMassivRapportOperationCompleted(object arg) {
            if ((this.createAdresseMassivRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createAdresseMassivRapportCompleted(this, new createAdresseMassivRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createMatrikkelenhetMedUfullstendingGeometriRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createMatrikkelenhetMedUfullstendingGeometriRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateMatrikkelenhetMedUfullstendingGeometriRapportRequest CreateMatrikkelenhetMedUfullstendingGeometriRapportRequest) {
            object[] results = this.Invoke("createMatrikkelenhetMedUfullstendingGeometriRapport", new object[] {
                        CreateMatrikkelenhetMedUfullstendingGeometriRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateMatrikkelenhetMedUfullstendingGeometriRapport(CreateMatrikkelenhetMedUfullstendingGeometriRapportRequest CreateMatrikkelenhetMedUfullstendingGeometriRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createMatrikkelenhetMedUfullstendingGeometriRapport", new object[] {
                        CreateMatrikkelenhetMedUfullstendingGeometriRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateMatrikkelenhetMedUfullstendingGeometriRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createMatrikkelenhetMedUfullstendingGeometriRapportAsync(CreateMatrikkelenhetMedUfullstendingGeometriRapportRequest CreateMatrikkelenhetMedUfullstendingGeometriRapportRequest) {
            this.createMatrikkelenhetMedUfullstendingGeometriRapportAsync(CreateMatrikkelenhetMedUfullstendingGeometriRapportRequest, null);
        }
        
        public void createMatrikkelenhetMedUfullstendingGeometriRapportAsync(CreateMatrikkelenhetMedUfullstendingGeometriRapportRequest CreateMatrikkelenhetMedUfullstendingGeometriRapportRequest, object userState) {
            if ((this.createMatrikkelenhetMedUfullstendingGeometriRapportOperationCompleted == null)) {
                this.createMatrikkelenhetMedUfullstendingGeometriRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateMatrikkelenhetMedUfullstendingGeometriRapportOperationCompleted);
            }
            this.InvokeAsync("createMatrikkelenhetMedUfullstendingGeometriRapport", new object[] {
                        CreateMatrikkelenhetMedUfullstendingGeometriRapportRequest}, this.createMatrikkelenhetMedUfullstendingGeometriRapportOperationCompleted, userState);
        }
        
        private void OncreateMatrikkelenhetMedUfullstendingGeometriRapportOperationCompleted(object arg) {
            if ((this.createMatrikkelenhetMedUfullstendingGeometriRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createMatrikkelenhetMedUfullstendingGeometriRapportCompleted(this, new createMatrikkelenhetMedUfullstendingGeometriRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createBygningMassivRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createBygningMassivRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateBygningMassivRapportRequest CreateBygningMassivRapportRequest) {
            object[] results = this.Invoke("createBygningMassivRapport", new object[] {
                        CreateBygningMassivRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateBygningMassivRapport(CreateBygningMassivRapportRequest CreateBygningMassivRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createBygningMassivRapport", new object[] {
                        CreateBygningMassivRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateBygningMassivRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createBygningMassivRapportAsync(CreateBygningMassivRapportRequest CreateBygningMassivRapportRequest) {
            this.createBygningMassivRapportAsync(CreateBygningMassivRapportRequest, null);
        }
        
        public void createBygningMassivRapportAsync(CreateBygningMassivRapportRequest CreateBygningMassivRapportRequest, object userState) {
            if ((this.createBygningMassivRapportOperationCompleted == null)) {
                this.createBygningMassivRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateBygningMassivRapportOperationCompleted);
            }
            this.InvokeAsync("createBygningMassivRapport", new object[] {
                        CreateBygningMassivRapportRequest}, this.createBygningMassivRapportOperationCompleted, userState);
        }
        
        private void OncreateBygningMassivRapportOperationCompleted(object arg) {
            if ((this.createBygningMassivRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createBygningMassivRapportCompleted(this, new createBygningMassivRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createIkkeFullfortMatrikkelenhetRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createIkkeFullfortMatrikkelenhetRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateIkkeFullfortMatrikkelenhetRapportRequest CreateIkkeFullfortMatrikkelenhetRapportRequest) {
            object[] results = this.Invoke("createIkkeFullfortMatrikkelenhetRapport", new object[] {
                        CreateIkkeFullfortMatrikkelenhetRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateIkkeFullfortMatrikkelenhetRapport(CreateIkkeFullfortMatrikkelenhetRapportRequest CreateIkkeFullfortMatrikkelenhetRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createIkkeFullfortMatrikkelenhetRapport", new object[] {
                        CreateIkkeFullfortMatrikkelenhetRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateIkkeFullfortMatrikkelenhetRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createIkkeFullfortMatrikkelenhetRapportAsync(CreateIkkeFullfortMatrikkelenhetRapportRequest CreateIkkeFullfortMatrikkelenhetRapportRequest) {
            this.createIkkeFullfortMatrikkelenhetRapportAsync(CreateIkkeFullfortMatrikkelenhetRapportRequest, null);
        }
        
        public void createIkkeFullfortMatrikkelenhetRapportAsync(CreateIkkeFullfortMatrikkelenhetRapportRequest CreateIkkeFullfortMatrikkelenhetRapportRequest, object userState) {
            if ((this.createIkkeFullfortMatrikkelenhetRapportOperationCompleted == null)) {
                this.createIkkeFullfortMatrikkelenhetRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateIkkeFullfortMatrikkelenhetRapportOperationCompleted);
            }
            this.InvokeAsync("createIkkeFullfortMatrikkelenhetRapport", new object[] {
                        CreateIkkeFullfortMatrikkelenhetRapportRequest}, this.createIkkeFullfortMatrikkelenhetRapportOperationCompleted, userState);
        }
        
        private void OncreateIkkeFullfortMatrikkelenhetRapportOperationCompleted(object arg) {
            if ((this.createIkkeFullfortMatrikkelenhetRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createIkkeFullfortMatrikkelenhetRapportCompleted(this, new createIkkeFullfortMatrikkelenhetRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findRapportJobberForPaloggetBruker", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("JobbListResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("jobber", IsNullable=false)]
        public Jobb[] findRapportJobberForPaloggetBruker([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] JobbStatusKodeListRequest JobbStatusKodeListRequest) {
            object[] results = this.Invoke("findRapportJobberForPaloggetBruker", new object[] {
                        JobbStatusKodeListRequest});
            return ((Jobb[])(results[0]));
        }
        
        public System.IAsyncResult BeginfindRapportJobberForPaloggetBruker(JobbStatusKodeListRequest JobbStatusKodeListRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findRapportJobberForPaloggetBruker", new object[] {
                        JobbStatusKodeListRequest}, callback, asyncState);
        }
        
        public Jobb[] EndfindRapportJobberForPaloggetBruker(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Jobb[])(results[0]));
        }
        
        public void findRapportJobberForPaloggetBrukerAsync(JobbStatusKodeListRequest JobbStatusKodeListRequest) {
            this.findRapportJobberForPaloggetBrukerAsync(JobbStatusKodeListRequest, null);
        }
        
        public void findRapportJobberForPaloggetBrukerAsync(JobbStatusKodeListRequest JobbStatusKodeListRequest, object userState) {
            if ((this.findRapportJobberForPaloggetBrukerOperationCompleted == null)) {
                this.findRapportJobberForPaloggetBrukerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindRapportJobberForPaloggetBrukerOperationCompleted);
            }
            this.InvokeAsync("findRapportJobberForPaloggetBruker", new object[] {
                        JobbStatusKodeListRequest}, this.findRapportJobberForPaloggetBrukerOperationCompleted, userState);
        }
        
        private void OnfindRapportJobberForPaloggetBrukerOperationCompleted(object arg) {
            if ((this.findRapportJobberForPaloggetBrukerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findRapportJobberForPaloggetBrukerCompleted(this, new findRapportJobberForPaloggetBrukerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createSamletRapportForMatrikkelenhet", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createSamletRapportForMatrikkelenhet([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateSamletMatrikkelRapportRequest CreateSamletMatrikkelRapportRequest) {
            object[] results = this.Invoke("createSamletRapportForMatrikkelenhet", new object[] {
                        CreateSamletMatrikkelRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateSamletRapportForMatrikkelenhet(CreateSamletMatrikkelRapportRequest CreateSamletMatrikkelRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createSamletRapportForMatrikkelenhet", new object[] {
                        CreateSamletMatrikkelRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateSamletRapportForMatrikkelenhet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createSamletRapportForMatrikkelenhetAsync(CreateSamletMatrikkelRapportRequest CreateSamletMatrikkelRapportRequest) {
            this.createSamletRapportForMatrikkelenhetAsync(CreateSamletMatrikkelRapportRequest, null);
        }
        
        public void createSamletRapportForMatrikkelenhetAsync(CreateSamletMatrikkelRapportRequest CreateSamletMatrikkelRapportRequest, object userState) {
            if ((this.createSamletRapportForMatrikkelenhetOperationCompleted == null)) {
                this.createSamletRapportForMatrikkelenhetOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateSamletRapportForMatrikkelenhetOperationCompleted);
            }
            this.InvokeAsync("createSamletRapportForMatrikkelenhet", new object[] {
                        CreateSamletMatrikkelRapportRequest}, this.createSamletRapportForMatrikkelenhetOperationCompleted, userState);
        }
        
        private void OncreateSamletRapportForMatrikkelenhetOperationCompleted(object arg) {
            if ((this.createSamletRapportForMatrikkelenhetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createSamletRapportForMatrikkelenhetCompleted(this, new createSamletRapportForMatrikkelenhetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createByggKontroll", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createByggKontroll([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateByggKontrollRequest CreateByggKontrollRequest) {
            object[] results = this.Invoke("createByggKontroll", new object[] {
                        CreateByggKontrollRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateByggKontroll(CreateByggKontrollRequest CreateByggKontrollRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createByggKontroll", new object[] {
                        CreateByggKontrollRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateByggKontroll(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createByggKontrollAsync(CreateByggKontrollRequest CreateByggKontrollRequest) {
            this.createByggKontrollAsync(CreateByggKontrollRequest, null);
        }
        
        public void createByggKontrollAsync(CreateByggKontrollRequest CreateByggKontrollRequest, object userState) {
            if ((this.createByggKontrollOperationCompleted == null)) {
                this.createByggKontrollOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateByggKontrollOperationCompleted);
            }
            this.InvokeAsync("createByggKontroll", new object[] {
                        CreateByggKontrollRequest}, this.createByggKontrollOperationCompleted, userState);
        }
        
        private void OncreateByggKontrollOperationCompleted(object arg) {
            if ((this.createByggKontrollCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createByggKontrollCompleted(this, new createByggKontrollCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createMatrikkelkartEnkelDekTeigSosi40", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createMatrikkelkartDekTeigSosi40([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateMatrikkelkartEnkelDekTeigSosi40RapportRequest CreateMatrikkelkartEnkelDekTeigSosi40RapportRequest) {
            object[] results = this.Invoke("createMatrikkelkartDekTeigSosi40", new object[] {
                        CreateMatrikkelkartEnkelDekTeigSosi40RapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateMatrikkelkartDekTeigSosi40(CreateMatrikkelkartEnkelDekTeigSosi40RapportRequest CreateMatrikkelkartEnkelDekTeigSosi40RapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createMatrikkelkartDekTeigSosi40", new object[] {
                        CreateMatrikkelkartEnkelDekTeigSosi40RapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateMatrikkelkartDekTeigSosi40(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createMatrikkelkartDekTeigSosi40Async(CreateMatrikkelkartEnkelDekTeigSosi40RapportRequest CreateMatrikkelkartEnkelDekTeigSosi40RapportRequest) {
            this.createMatrikkelkartDekTeigSosi40Async(CreateMatrikkelkartEnkelDekTeigSosi40RapportRequest, null);
        }
        
        public void createMatrikkelkartDekTeigSosi40Async(CreateMatrikkelkartEnkelDekTeigSosi40RapportRequest CreateMatrikkelkartEnkelDekTeigSosi40RapportRequest, object userState) {
            if ((this.createMatrikkelkartDekTeigSosi40OperationCompleted == null)) {
                this.createMatrikkelkartDekTeigSosi40OperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateMatrikkelkartDekTeigSosi40OperationCompleted);
            }
            this.InvokeAsync("createMatrikkelkartDekTeigSosi40", new object[] {
                        CreateMatrikkelkartEnkelDekTeigSosi40RapportRequest}, this.createMatrikkelkartDekTeigSosi40OperationCompleted, userState);
        }
        
        private void OncreateMatrikkelkartDekTeigSosi40OperationCompleted(object arg) {
            if ((this.createMatrikkelkartDekTeigSosi40Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createMatrikkelkartDekTeigSosi40Completed(this, new createMatrikkelkartDekTeigSosi40CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createBygningSosiRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createBygningSosiRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateBygningSosiRapportRequest CreateBygningSosiRapportRequest) {
            object[] results = this.Invoke("createBygningSosiRapport", new object[] {
                        CreateBygningSosiRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateBygningSosiRapport(CreateBygningSosiRapportRequest CreateBygningSosiRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createBygningSosiRapport", new object[] {
                        CreateBygningSosiRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateBygningSosiRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createBygningSosiRapportAsync(CreateBygningSosiRapportRequest CreateBygningSosiRapportRequest) {
            this.createBygningSosiRapportAsync(CreateBygningSosiRapportRequest, null);
        }
        
        public void createBygningSosiRapportAsync(CreateBygningSosiRapportRequest CreateBygningSosiRapportRequest, object userState) {
            if ((this.createBygningSosiRapportOperationCompleted == null)) {
                this.createBygningSosiRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateBygningSosiRapportOperationCompleted);
            }
            this.InvokeAsync("createBygningSosiRapport", new object[] {
                        CreateBygningSosiRapportRequest}, this.createBygningSosiRapportOperationCompleted, userState);
        }
        
        private void OncreateBygningSosiRapportOperationCompleted(object arg) {
            if ((this.createBygningSosiRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createBygningSosiRapportCompleted(this, new createBygningSosiRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createAdresseSosiRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createAdresseSosiRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateAdresseSosiRapportRequest CreateAdresseSosiRapportRequest) {
            object[] results = this.Invoke("createAdresseSosiRapport", new object[] {
                        CreateAdresseSosiRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateAdresseSosiRapport(CreateAdresseSosiRapportRequest CreateAdresseSosiRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createAdresseSosiRapport", new object[] {
                        CreateAdresseSosiRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateAdresseSosiRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createAdresseSosiRapportAsync(CreateAdresseSosiRapportRequest CreateAdresseSosiRapportRequest) {
            this.createAdresseSosiRapportAsync(CreateAdresseSosiRapportRequest, null);
        }
        
        public void createAdresseSosiRapportAsync(CreateAdresseSosiRapportRequest CreateAdresseSosiRapportRequest, object userState) {
            if ((this.createAdresseSosiRapportOperationCompleted == null)) {
                this.createAdresseSosiRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateAdresseSosiRapportOperationCompleted);
            }
            this.InvokeAsync("createAdresseSosiRapport", new object[] {
                        CreateAdresseSosiRapportRequest}, this.createAdresseSosiRapportOperationCompleted, userState);
        }
        
        private void OncreateAdresseSosiRapportOperationCompleted(object arg) {
            if ((this.createAdresseSosiRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createAdresseSosiRapportCompleted(this, new createAdresseSosiRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("slettRapportJobber", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("JobbIdentListResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("jobbIdenter", IsNullable=false)]
        public JobbIdent[] slettRapportJobber([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] JobbListRequest JobbListRequest) {
            object[] results = this.Invoke("slettRapportJobber", new object[] {
                        JobbListRequest});
            return ((JobbIdent[])(results[0]));
        }
        
        public System.IAsyncResult BeginslettRapportJobber(JobbListRequest JobbListRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("slettRapportJobber", new object[] {
                        JobbListRequest}, callback, asyncState);
        }
        
        public JobbIdent[] EndslettRapportJobber(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdent[])(results[0]));
        }
        
        public void slettRapportJobberAsync(JobbListRequest JobbListRequest) {
            this.slettRapportJobberAsync(JobbListRequest, null);
        }
        
        public void slettRapportJobberAsync(JobbListRequest JobbListRequest, object userState) {
            if ((this.slettRapportJobberOperationCompleted == null)) {
                this.slettRapportJobberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnslettRapportJobberOperationCompleted);
            }
            this.InvokeAsync("slettRapportJobber", new object[] {
                        JobbListRequest}, this.slettRapportJobberOperationCompleted, userState);
        }
        
        private void OnslettRapportJobberOperationCompleted(object arg) {
            if ((this.slettRapportJobberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.slettRapportJobberCompleted(this, new slettRapportJobberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createNabolisteMedFormatvalg", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createNabolisteMedFormatvalg([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateNabolisteMedFormatvalgRapportRequest CreateNabolisteMedFormatvalgRapportRequest) {
            object[] results = this.Invoke("createNabolisteMedFormatvalg", new object[] {
                        CreateNabolisteMedFormatvalgRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateNabolisteMedFormatvalg(CreateNabolisteMedFormatvalgRapportRequest CreateNabolisteMedFormatvalgRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createNabolisteMedFormatvalg", new object[] {
                        CreateNabolisteMedFormatvalgRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateNabolisteMedFormatvalg(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createNabolisteMedFormatvalgAsync(CreateNabolisteMedFormatvalgRapportRequest CreateNabolisteMedFormatvalgRapportRequest) {
            this.createNabolisteMedFormatvalgAsync(CreateNabolisteMedFormatvalgRapportRequest, null);
        }
        
        public void createNabolisteMedFormatvalgAsync(CreateNabolisteMedFormatvalgRapportRequest CreateNabolisteMedFormatvalgRapportRequest, object userState) {
            if ((this.createNabolisteMedFormatvalgOperationCompleted == null)) {
                this.createNabolisteMedFormatvalgOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateNabolisteMedFormatvalgOperationCompleted);
            }
            this.InvokeAsync("createNabolisteMedFormatvalg", new object[] {
                        CreateNabolisteMedFormatvalgRapportRequest}, this.createNabolisteMedFormatvalgOperationCompleted, userState);
        }
        
        private void OncreateNabolisteMedFormatvalgOperationCompleted(object arg) {
            if ((this.createNabolisteMedFormatvalgCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createNabolisteMedFormatvalgCompleted(this, new createNabolisteMedFormatvalgCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createMatrikkelenhetKontrollRapport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("JobbIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")]
        public JobbIdentResponse createMatrikkelenhetKontrollRapport([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/rapport")] CreateMatrikkelenhetKontrollRapportRequest CreateMatrikkelenhetKontrollRapportRequest) {
            object[] results = this.Invoke("createMatrikkelenhetKontrollRapport", new object[] {
                        CreateMatrikkelenhetKontrollRapportRequest});
            return ((JobbIdentResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincreateMatrikkelenhetKontrollRapport(CreateMatrikkelenhetKontrollRapportRequest CreateMatrikkelenhetKontrollRapportRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createMatrikkelenhetKontrollRapport", new object[] {
                        CreateMatrikkelenhetKontrollRapportRequest}, callback, asyncState);
        }
        
        public JobbIdentResponse EndcreateMatrikkelenhetKontrollRapport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobbIdentResponse)(results[0]));
        }
        
        public void createMatrikkelenhetKontrollRapportAsync(CreateMatrikkelenhetKontrollRapportRequest CreateMatrikkelenhetKontrollRapportRequest) {
            this.createMatrikkelenhetKontrollRapportAsync(CreateMatrikkelenhetKontrollRapportRequest, null);
        }
        
        public void createMatrikkelenhetKontrollRapportAsync(CreateMatrikkelenhetKontrollRapportRequest CreateMatrikkelenhetKontrollRapportRequest, object userState) {
            if ((this.createMatrikkelenhetKontrollRapportOperationCompleted == null)) {
                this.createMatrikkelenhetKontrollRapportOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateMatrikkelenhetKontrollRapportOperationCompleted);
            }
            this.InvokeAsync("createMatrikkelenhetKontrollRapport", new object[] {
                        CreateMatrikkelenhetKontrollRapportRequest}, this.createMatrikkelenhetKontrollRapportOperationCompleted, userState);
        }
        
        private void OncreateMatrikkelenhetKontrollRapportOperationCompleted(object arg) {
            if ((this.createMatrikkelenhetKontrollRapportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createMatrikkelenhetKontrollRapportCompleted(this, new createMatrikkelenhetKontrollRapportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
