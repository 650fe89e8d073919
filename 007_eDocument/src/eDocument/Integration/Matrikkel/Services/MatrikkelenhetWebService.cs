namespace eDocument.Integration.Matrikkel.Services {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MatrikkelenhetWebServiceSoapBinding", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/service/matrikkelenhet")]
    public class MatrikkelenhetWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback findMatrikkelenheterForAdresseOperationCompleted;
        
        private System.Threading.SendOrPostCallback findMatrikkelenheterForIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback findKulturminnerForMatrikkelenhetOperationCompleted;
        
        private System.Threading.SendOrPostCallback findNaboerOperationCompleted;
        
        private System.Threading.SendOrPostCallback findGrunnervervForMatrikkelenhetOperationCompleted;
        
        private System.Threading.SendOrPostCallback findJordskifteKrevdForMatrikkelenhetOperationCompleted;
        
        private System.Threading.SendOrPostCallback findMatrikkelenheterForTeigIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback findMatrikkelenheterForBygningOperationCompleted;
        
        private System.Threading.SendOrPostCallback findForretningerForMatrikkelenhetOperationCompleted;
        
        private System.Threading.SendOrPostCallback findGrunnforurensingerForMatrikkelenhetOperationCompleted;
        
        private System.Threading.SendOrPostCallback findMatrikkelenheterForAnleggsprojeksjonsFlateOperationCompleted;
        
        private System.Threading.SendOrPostCallback findSamlaFastEiendomForMatrikkelenhetOperationCompleted;
        
        private System.Threading.SendOrPostCallback findSeksjonerForMatrikkelenhetOperationCompleted;
        
        private System.Threading.SendOrPostCallback findMatrikkelenheterForIdentOperationCompleted;
        
        private System.Threading.SendOrPostCallback findMatrikkelenheterForVegOperationCompleted;
        
        private System.Threading.SendOrPostCallback findKlagerForMatrikkelenhetOperationCompleted;
        
        private System.Threading.SendOrPostCallback findFestegrunnerForMatrikkelenhetOperationCompleted;
        
        public MatrikkelenhetWebService() {
            this.Url = "https://www.matrikkel.no:443/innsynapi_v3/matrikkelenhet/MatrikkelenhetWebService";
        }
        
        public event findMatrikkelenheterForAdresseCompletedEventHandler findMatrikkelenheterForAdresseCompleted;
        
        public event findMatrikkelenheterForIdCompletedEventHandler findMatrikkelenheterForIdCompleted;
        
        public event findKulturminnerForMatrikkelenhetCompletedEventHandler1 findKulturminnerForMatrikkelenhetCompleted;
        
        public event findNaboerCompletedEventHandler findNaboerCompleted;
        
        public event findGrunnervervForMatrikkelenhetCompletedEventHandler findGrunnervervForMatrikkelenhetCompleted;
        
        public event findJordskifteKrevdForMatrikkelenhetCompletedEventHandler findJordskifteKrevdForMatrikkelenhetCompleted;
        
        public event findMatrikkelenheterForTeigIdCompletedEventHandler findMatrikkelenheterForTeigIdCompleted;
        
        public event findMatrikkelenheterForBygningCompletedEventHandler findMatrikkelenheterForBygningCompleted;
        
        public event findForretningerForMatrikkelenhetCompletedEventHandler findForretningerForMatrikkelenhetCompleted;
        
        public event findGrunnforurensingerForMatrikkelenhetCompletedEventHandler findGrunnforurensingerForMatrikkelenhetCompleted;
        
        public event findMatrikkelenheterForAnleggsprojeksjonsFlateCompletedEventHandler findMatrikkelenheterForAnleggsprojeksjonsFlateCompleted;
        
        public event findSamlaFastEiendomForMatrikkelenhetCompletedEventHandler findSamlaFastEiendomForMatrikkelenhetCompleted;
        
        public event findSeksjonerForMatrikkelenhetCompletedEventHandler findSeksjonerForMatrikkelenhetCompleted;
        
        public event findMatrikkelenheterForIdentCompletedEventHandler findMatrikkelenheterForIdentCompleted;
        
        public event findMatrikkelenheterForVegCompletedEventHandler findMatrikkelenheterForVegCompleted;
        
        public event findKlagerForMatrikkelenhetCompletedEventHandler findKlagerForMatrikkelenhetCompleted;
        
        public event findFestegrunnerForMatrikkelenhetCompletedEventHandler findFestegrunnerForMatrikkelenhetCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findMatrikkelenheterForAdresse", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindMatrikkelenheterForAdresseResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("matrikkelenhet", IsNullable=false)]
        public Matrikkelenhet[] findMatrikkelenheterForAdresse([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")] FindMatrikkelenheterForAdresseRequest FindMatrikkelenheterForAdresseRequest) {
            object[] results = this.Invoke("findMatrikkelenheterForAdresse", new object[] {
                        FindMatrikkelenheterForAdresseRequest});
            return ((Matrikkelenhet[])(results[0]));
        }
        
        public System.IAsyncResult BeginfindMatrikkelenheterForAdresse(FindMatrikkelenheterForAdresseRequest FindMatrikkelenheterForAdresseRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findMatrikkelenheterForAdresse", new object[] {
                        FindMatrikkelenheterForAdresseRequest}, callback, asyncState);
        }
        
        public Matrikkelenhet[] EndfindMatrikkelenheterForAdresse(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Matrikkelenhet[])(results[0]));
        }
        
        public void findMatrikkelenheterForAdresseAsync(FindMatrikkelenheterForAdresseRequest FindMatrikkelenheterForAdresseRequest) {
            this.findMatrikkelenheterForAdresseAsync(FindMatrikkelenheterForAdresseRequest, null);
        }
        
        public void findMatrikkelenheterForAdresseAsync(FindMatrikkelenheterForAdresseRequest FindMatrikkelenheterForAdresseRequest, object userState) {
            if ((this.findMatrikkelenheterForAdresseOperationCompleted == null)) {
                this.findMatrikkelenheterForAdresseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindMatrikkelenheterForAdresseOperationCompleted);
            }
            this.InvokeAsync("findMatrikkelenheterForAdresse", new object[] {
                        FindMatrikkelenheterForAdresseRequest}, this.findMatrikkelenheterForAdresseOperationCompleted, userState);
        }
        
        private void OnfindMatrikkelenheterForAdresseOperationCompleted(object arg) {
            if ((this.findMatrikkelenheterForAdresseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findMatrikkelenheterForAdresseCompleted(this, new findMatrikkelenheterForAdresseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findMatrikkelenheterForId", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindMatrikkelenheterForIdResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("matrikkelenhet", IsNullable=false)]
        public Matrikkelenhet[] findMatrikkelenheterForId([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")] FindMatrikkelenheterForIdRequest FindMatrikkelenheterForIdRequest) {
            object[] results = this.Invoke("findMatrikkelenheterForId", new object[] {
                        FindMatrikkelenheterForIdRequest});
            return ((Matrikkelenhet[])(results[0]));
        }
        
        public System.IAsyncResult BeginfindMatrikkelenheterForId(FindMatrikkelenheterForIdRequest FindMatrikkelenheterForIdRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findMatrikkelenheterForId", new object[] {
                        FindMatrikkelenheterForIdRequest}, callback, asyncState);
        }
        
        public Matrikkelenhet[] EndfindMatrikkelenheterForId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Matrikkelenhet[])(results[0]));
        }
        
        public void findMatrikkelenheterForIdAsync(FindMatrikkelenheterForIdRequest FindMatrikkelenheterForIdRequest) {
            this.findMatrikkelenheterForIdAsync(FindMatrikkelenheterForIdRequest, null);
        }
        
        public void findMatrikkelenheterForIdAsync(FindMatrikkelenheterForIdRequest FindMatrikkelenheterForIdRequest, object userState) {
            if ((this.findMatrikkelenheterForIdOperationCompleted == null)) {
                this.findMatrikkelenheterForIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindMatrikkelenheterForIdOperationCompleted);
            }
            this.InvokeAsync("findMatrikkelenheterForId", new object[] {
                        FindMatrikkelenheterForIdRequest}, this.findMatrikkelenheterForIdOperationCompleted, userState);
        }
        
        private void OnfindMatrikkelenheterForIdOperationCompleted(object arg) {
            if ((this.findMatrikkelenheterForIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findMatrikkelenheterForIdCompleted(this, new findMatrikkelenheterForIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findKulturminnerForMatrikkelenhet", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindKulturminnerForMatrikkelenhetResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/kulturminne")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("kulturminner", IsNullable=false)]
        public Kulturminne[] findKulturminnerForMatrikkelenhet([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/kulturminne")] FindKulturminnerForMatrikkelenhetRequest FindKulturminnerForMatrikkelenhetRequest) {
            object[] results = this.Invoke("findKulturminnerForMatrikkelenhet", new object[] {
                        FindKulturminnerForMatrikkelenhetRequest});
            return ((Kulturminne[])(results[0]));
        }
        
        public System.IAsyncResult BeginfindKulturminnerForMatrikkelenhet(FindKulturminnerForMatrikkelenhetRequest FindKulturminnerForMatrikkelenhetRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findKulturminnerForMatrikkelenhet", new object[] {
                        FindKulturminnerForMatrikkelenhetRequest}, callback, asyncState);
        }
        
        public Kulturminne[] EndfindKulturminnerForMatrikkelenhet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Kulturminne[])(results[0]));
        }
        
        public void findKulturminnerForMatrikkelenhetAsync(FindKulturminnerForMatrikkelenhetRequest FindKulturminnerForMatrikkelenhetRequest) {
            this.findKulturminnerForMatrikkelenhetAsync(FindKulturminnerForMatrikkelenhetRequest, null);
        }
        
        public void findKulturminnerForMatrikkelenhetAsync(FindKulturminnerForMatrikkelenhetRequest FindKulturminnerForMatrikkelenhetRequest, object userState) {
            if ((this.findKulturminnerForMatrikkelenhetOperationCompleted == null)) {
                this.findKulturminnerForMatrikkelenhetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindKulturminnerForMatrikkelenhetOperationCompleted);
            }
            this.InvokeAsync("findKulturminnerForMatrikkelenhet", new object[] {
                        FindKulturminnerForMatrikkelenhetRequest}, this.findKulturminnerForMatrikkelenhetOperationCompleted, userState);
        }
        
        private void OnfindKulturminnerForMatrikkelenhetOperationCompleted(object arg) {
            if ((this.findKulturminnerForMatrikkelenhetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findKulturminnerForMatrikkelenhetCompleted(this, new findKulturminnerForMatrikkelenhetCompletedEventArgs1(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findNaboer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindNaboerResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("matrikkelenhet", IsNullable=false)]
        public Matrikkelenhet[] findNaboer([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")] FindNaboerRequest FindNaboerRequest) {
            object[] results = this.Invoke("findNaboer", new object[] {
                        FindNaboerRequest});
            return ((Matrikkelenhet[])(results[0]));
        }
        
        public System.IAsyncResult BeginfindNaboer(FindNaboerRequest FindNaboerRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findNaboer", new object[] {
                        FindNaboerRequest}, callback, asyncState);
        }
        
        public Matrikkelenhet[] EndfindNaboer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Matrikkelenhet[])(results[0]));
        }
        
        public void findNaboerAsync(FindNaboerRequest FindNaboerRequest) {
            this.findNaboerAsync(FindNaboerRequest, null);
        }
        
        public void findNaboerAsync(FindNaboerRequest FindNaboerRequest, object userState) {
            if ((this.findNaboerOperationCompleted == null)) {
                this.findNaboerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindNaboerOperationCompleted);
            }
            this.InvokeAsync("findNaboer", new object[] {
                        FindNaboerRequest}, this.findNaboerOperationCompleted, userState);
        }
        
        private void OnfindNaboerOperationCompleted(object arg) {
            if ((this.findNaboerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findNaboerCompleted(this, new findNaboerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findGrunnervervForMatrikkelenhet", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindGrunnervervForMatrikkelenhetResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("grunnerverv", IsNullable=false)]
        public Grunnerverv[] findGrunnervervForMatrikkelenhet([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")] FindGrunnervervForMatrikkelenhetRequest FindGrunnervervForMatrikkelenhetRequest) {
            object[] results = this.Invoke("findGrunnervervForMatrikkelenhet", new object[] {
                        FindGrunnervervForMatrikkelenhetRequest});
            return ((Grunnerverv[])(results[0]));
        }
        
        public System.IAsyncResult BeginfindGrunnervervForMatrikkelenhet(FindGrunnervervForMatrikkelenhetRequest FindGrunnervervForMatrikkelenhetRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findGrunnervervForMatrikkelenhet", new object[] {
                        FindGrunnervervForMatrikkelenhetRequest}, callback, asyncState);
        }
        
        public Grunnerverv[] EndfindGrunnervervForMatrikkelenhet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Grunnerverv[])(results[0]));
        }
        
        public void findGrunnervervForMatrikkelenhetAsync(FindGrunnervervForMatrikkelenhetRequest FindGrunnervervForMatrikkelenhetRequest) {
            this.findGrunnervervForMatrikkelenhetAsync(FindGrunnervervForMatrikkelenhetRequest, null);
        }
        
        public void findGrunnervervForMatrikkelenhetAsync(FindGrunnervervForMatrikkelenhetRequest FindGrunnervervForMatrikkelenhetRequest, object userState) {
            if ((this.findGrunnervervForMatrikkelenhetOperationCompleted == null)) {
                this.findGrunnervervForMatrikkelenhetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindGrunnervervForMatrikkelenhetOperationCompleted);
            }
            this.InvokeAsync("findGrunnervervForMatrikkelenhet", new object[] {
                        FindGrunnervervForMatrikkelenhetRequest}, this.findGrunnervervForMatrikkelenhetOperationCompleted, userState);
        }
        
        private void OnfindGrunnervervForMatrikkelenhetOperationCompleted(object arg) {
            if ((this.findGrunnervervForMatrikkelenhetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findGrunnervervForMatrikkelenhetCompleted(this, new findGrunnervervForMatrikkelenhetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findJordskifteKrevdForMatrikkelenhet", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindJordskifteKrevdForMatrikkelenhetResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("jordskifteKrevd", IsNullable=false)]
        public JordskifteKrevd[] findJordskifteKrevdForMatrikkelenhet([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")] FindJordskifteKrevdForMatrikkelenhetRequest FindJordskifteKrevdForMatrikkelenhetRequest) {
            object[] results = this.Invoke("findJordskifteKrevdForMatrikkelenhet", new object[] {
                        FindJordskifteKrevdForMatrikkelenhetRequest});
            return ((JordskifteKrevd[])(results[0]));
        }
        
        public System.IAsyncResult BeginfindJordskifteKrevdForMatrikkelenhet(FindJordskifteKrevdForMatrikkelenhetRequest FindJordskifteKrevdForMatrikkelenhetRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findJordskifteKrevdForMatrikkelenhet", new object[] {
                        FindJordskifteKrevdForMatrikkelenhetRequest}, callback, asyncState);
        }
        
        public JordskifteKrevd[] EndfindJordskifteKrevdForMatrikkelenhet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JordskifteKrevd[])(results[0]));
        }
        
        public void findJordskifteKrevdForMatrikkelenhetAsync(FindJordskifteKrevdForMatrikkelenhetRequest FindJordskifteKrevdForMatrikkelenhetRequest) {
            this.findJordskifteKrevdForMatrikkelenhetAsync(FindJordskifteKrevdForMatrikkelenhetRequest, null);
        }
        
        public void findJordskifteKrevdForMatrikkelenhetAsync(FindJordskifteKrevdForMatrikkelenhetRequest FindJordskifteKrevdForMatrikkelenhetRequest, object userState) {
            if ((this.findJordskifteKrevdForMatrikkelenhetOperationCompleted == null)) {
                this.findJordskifteKrevdForMatrikkelenhetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindJordskifteKrevdForMatrikkelenhetOperationCompleted);
            }
            this.InvokeAsync("findJordskifteKrevdForMatrikkelenhet", new object[] {
                        FindJordskifteKrevdForMatrikkelenhetRequest}, this.findJordskifteKrevdForMatrikkelenhetOperationCompleted, userState);
        }
        
        private void OnfindJordskifteKrevdForMatrikkelenhetOperationCompleted(object arg) {
            if ((this.findJordskifteKrevdForMatrikkelenhetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findJordskifteKrevdForMatrikkelenhetCompleted(this, new findJordskifteKrevdForMatrikkelenhetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findMatrikkelenheterForTeigId", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindMatrikkelenheterForTeigIdResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("matrikkelenhet", IsNullable=false)]
        public Matrikkelenhet[] findMatrikkelenheterForTeigId([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")] FindMatrikkelenheterForTeigIdRequest FindMatrikkelenheterForTeigIdRequest) {
            object[] results = this.Invoke("findMatrikkelenheterForTeigId", new object[] {
                        FindMatrikkelenheterForTeigIdRequest});
            return ((Matrikkelenhet[])(results[0]));
        }
        
        public System.IAsyncResult BeginfindMatrikkelenheterForTeigId(FindMatrikkelenheterForTeigIdRequest FindMatrikkelenheterForTeigIdRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findMatrikkelenheterForTeigId", new object[] {
                        FindMatrikkelenheterForTeigIdRequest}, callback, asyncState);
        }
        
        public Matrikkelenhet[] EndfindMatrikkelenheterForTeigId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Matrikkelenhet[])(results[0]));
        }
        
        public void findMatrikkelenheterForTeigIdAsync(FindMatrikkelenheterForTeigIdRequest FindMatrikkelenheterForTeigIdRequest) {
            this.findMatrikkelenheterForTeigIdAsync(FindMatrikkelenheterForTeigIdRequest, null);
        }
        
        public void findMatrikkelenheterForTeigIdAsync(FindMatrikkelenheterForTeigIdRequest FindMatrikkelenheterForTeigIdRequest, object userState) {
            if ((this.findMatrikkelenheterForTeigIdOperationCompleted == null)) {
                this.findMatrikkelenheterForTeigIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindMatrikkelenheterForTeigIdOperationCompleted);
            }
            this.InvokeAsync("findMatrikkelenheterForTeigId", new object[] {
                        FindMatrikkelenheterForTeigIdRequest}, this.findMatrikkelenheterForTeigIdOperationCompleted, userState);
        }
        
        private void OnfindMatrikkelenheterForTeigIdOperationCompleted(object arg) {
            if ((this.findMatrikkelenheterForTeigIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findMatrikkelenheterForTeigIdCompleted(this, new findMatrikkelenheterForTeigIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findMatrikkelenheterForBygning", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindMatrikkelenheterForBygningResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("matrikkelenhet", IsNullable=false)]
        public Matrikkelenhet[] findMatrikkelenheterForBygning([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")] FindMatrikkelenheterForBygningRequest FindMatrikkelenheterForBygningRequest) {
            object[] results = this.Invoke("findMatrikkelenheterForBygning", new object[] {
                        FindMatrikkelenheterForBygningRequest});
            return ((Matrikkelenhet[])(results[0]));
        }
        
        public System.IAsyncResult BeginfindMatrikkelenheterForBygning(FindMatrikkelenheterForBygningRequest FindMatrikkelenheterForBygningRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findMatrikkelenheterForBygning", new object[] {
                        FindMatrikkelenheterForBygningRequest}, callback, asyncState);
        }
        
        public Matrikkelenhet[] EndfindMatrikkelenheterForBygning(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Matrikkelenhet[])(results[0]));
        }
        
        public void findMatrikkelenheterForBygningAsync(FindMatrikkelenheterForBygningRequest FindMatrikkelenheterForBygningRequest) {
            this.findMatrikkelenheterForBygningAsync(FindMatrikkelenheterForBygningRequest, null);
        }
        
        public void findMatrikkelenheterForBygningAsync(FindMatrikkelenheterForBygningRequest FindMatrikkelenheterForBygningRequest, object userState) {
            if ((this.findMatrikkelenheterForBygningOperationCompleted == null)) {
                this.findMatrikkelenheterForBygningOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindMatrikkelenheterForBygningOperationCompleted);
            }
            this.InvokeAsync("findMatrikkelenheterForBygning", new object[] {
                        FindMatrikkelenheterForBygningRequest}, this.findMatrikkelenheterForBygningOperationCompleted, userState);
        }
        
        private void OnfindMatrikkelenheterForBygningOperationCompleted(object arg) {
            if ((this.findMatrikkelenheterForBygningCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findMatrikkelenheterForBygningCompleted(this, new findMatrikkelenheterForBygningCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findForretningerForMatrikkelenhet", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindForretningerForMatrikkelenhetResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("forretning", IsNullable=false)]
        public Forretning[] findForretningerForMatrikkelenhet([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")] FindForretningerForMatrikkelenhetRequest FindForretningerForMatrikkelenhetRequest) {
            object[] results = this.Invoke("findForretningerForMatrikkelenhet", new object[] {
                        FindForretningerForMatrikkelenhetRequest});
            return ((Forretning[])(results[0]));
        }
        
        public System.IAsyncResult BeginfindForretningerForMatrikkelenhet(FindForretningerForMatrikkelenhetRequest FindForretningerForMatrikkelenhetRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findForretningerForMatrikkelenhet", new object[] {
                        FindForretningerForMatrikkelenhetRequest}, callback, asyncState);
        }
        
        public Forretning[] EndfindForretningerForMatrikkelenhet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Forretning[])(results[0]));
        }
        
        public void findForretningerForMatrikkelenhetAsync(FindForretningerForMatrikkelenhetRequest FindForretningerForMatrikkelenhetRequest) {
            this.findForretningerForMatrikkelenhetAsync(FindForretningerForMatrikkelenhetRequest, null);
        }
        
        public void findForretningerForMatrikkelenhetAsync(FindForretningerForMatrikkelenhetRequest FindForretningerForMatrikkelenhetRequest, object userState) {
            if ((this.findForretningerForMatrikkelenhetOperationCompleted == null)) {
                this.findForretningerForMatrikkelenhetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindForretningerForMatrikkelenhetOperationCompleted);
            }
            this.InvokeAsync("findForretningerForMatrikkelenhet", new object[] {
                        FindForretningerForMatrikkelenhetRequest}, this.findForretningerForMatrikkelenhetOperationCompleted, userState);
        }
        
        private void OnfindForretningerForMatrikkelenhetOperationCompleted(object arg) {
            if ((this.findForretningerForMatrikkelenhetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findForretningerForMatrikkelenhetCompleted(this, new findForretningerForMatrikkelenhetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findGrunnforurensingerForMatrikkelenhet", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindGrunnforurensingerForMatrikkelenhetResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/grunnforurensing")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("grunnforurensinger", IsNullable=false)]
        public Grunnforurensing[] findGrunnforurensingerForMatrikkelenhet([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/grunnforurensing")] FindGrunnforurensingerForMatrikkelenhetRequest FindGrunnforurensingerForMatrikkelenhetRequest) {
            object[] results = this.Invoke("findGrunnforurensingerForMatrikkelenhet", new object[] {
                        FindGrunnforurensingerForMatrikkelenhetRequest});
            return ((Grunnforurensing[])(results[0]));
        }
        
        public System.IAsyncResult BeginfindGrunnforurensingerForMatrikkelenhet(FindGrunnforurensingerForMatrikkelenhetRequest FindGrunnforurensingerForMatrikkelenhetRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findGrunnforurensingerForMatrikkelenhet", new object[] {
                        FindGrunnforurensingerForMatrikkelenhetRequest}, callback, asyncState);
        }
        
        public Grunnforurensing[] EndfindGrunnforurensingerForMatrikkelenhet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Grunnforurensing[])(results[0]));
        }
        
        public void findGrunnforurensingerForMatrikkelenhetAsync(FindGrunnforurensingerForMatrikkelenhetRequest FindGrunnforurensingerForMatrikkelenhetRequest) {
            this.findGrunnforurensingerForMatrikkelenhetAsync(FindGrunnforurensingerForMatrikkelenhetRequest, null);
        }
        
        public void findGrunnforurensingerForMatrikkelenhetAsync(FindGrunnforurensingerForMatrikkelenhetRequest FindGrunnforurensingerForMatrikkelenhetRequest, object userState) {
            if ((this.findGrunnforurensingerForMatrikkelenhetOperationCompleted == null)) {
                this.findGrunnforurensingerForMatrikkelenhetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindGrunnforurensingerForMatrikkelenhetOperationCompleted);
            }
            this.InvokeAsync("findGrunnforurensingerForMatrikkelenhet", new object[] {
                        FindGrunnforurensingerForMatrikkelenhetRequest}, this.findGrunnforurensingerForMatrikkelenhetOperationCompleted, userState);
        }
        
        private void OnfindGrunnforurensingerForMatrikkelenhetOperationCompleted(object arg) {
            if ((this.findGrunnforurensingerForMatrikkelenhetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findGrunnforurensingerForMatrikkelenhetCompleted(this, new findGrunnforurensingerForMatrikkelenhetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findMatrikkelenheterForAnleggsprojeksjonsFlate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindMatrikkelenheterForAnleggsprojeksjonsFlateResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("matrikkelenhet", IsNullable=false)]
        public Matrikkelenhet[] findMatrikkelenheterForAnleggsprojeksjonsFlate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")] FindMatrikkelenheterForAnleggsprojeksjonsFlateRequest FindMatrikkelenheterForAnleggsprojeksjonsFlateRequest) {
            object[] results = this.Invoke("findMatrikkelenheterForAnleggsprojeksjonsFlate", new object[] {
                        FindMatrikkelenheterForAnleggsprojeksjonsFlateRequest});
            return ((Matrikkelenhet[])(results[0]));
        }
        
        public System.IAsyncResult BeginfindMatrikkelenheterForAnleggsprojeksjonsFlate(FindMatrikkelenheterForAnleggsprojeksjonsFlateRequest FindMatrikkelenheterForAnleggsprojeksjonsFlateRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findMatrikkelenheterForAnleggsprojeksjonsFlate", new object[] {
                        FindMatrikkelenheterForAnleggsprojeksjonsFlateRequest}, callback, asyncState);
        }
        
        public Matrikkelenhet[] EndfindMatrikkelenheterForAnleggsprojeksjonsFlate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Matrikkelenhet[])(results[0]));
        }
        
        public void findMatrikkelenheterForAnleggsprojeksjonsFlateAsync(FindMatrikkelenheterForAnleggsprojeksjonsFlateRequest FindMatrikkelenheterForAnleggsprojeksjonsFlateRequest) {
            this.findMatrikkelenheterForAnleggsprojeksjonsFlateAsync(FindMatrikkelenheterForAnleggsprojeksjonsFlateRequest, null);
        }
        
        public void findMatrikkelenheterForAnleggsprojeksjonsFlateAsync(FindMatrikkelenheterForAnleggsprojeksjonsFlateRequest FindMatrikkelenheterForAnleggsprojeksjonsFlateRequest, object userState) {
            if ((this.findMatrikkelenheterForAnleggsprojeksjonsFlateOperationCompleted == null)) {
                this.findMatrikkelenheterForAnleggsprojeksjonsFlateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindMatrikkelenheterForAnleggsprojeksjonsFlateOperationCompleted);
            }
            this.InvokeAsync("findMatrikkelenheterForAnleggsprojeksjonsFlate", new object[] {
                        FindMatrikkelenheterForAnleggsprojeksjonsFlateRequest}, this.findMatrikkelenheterForAnleggsprojeksjonsFlateOperationCompleted, userState);
        }
        
        private void OnfindMatrikkelenheterForAnleggsprojeksjonsFlateOperationCompleted(object arg) {
            if ((this.findMatrikkelenheterForAnleggsprojeksjonsFlateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findMatrikkelenheterForAnleggsprojeksjonsFlateCompleted(this, new findMatrikkelenheterForAnleggsprojeksjonsFlateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findSamlaFastEiendomForMatrikkelenhet", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindSamlaFastEiendomForMatrikkelenhetResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("samlaFastEiendom", IsNullable=false)]
        public SamlaFastEiendom[] findSamlaFastEiendomForMatrikkelenhet([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")] FindSamlaFastEiendomForMatrikkelenhetRequest FindSamlaFastEiendomForMatrikkelenhetRequest) {
            object[] results = this.Invoke("findSamlaFastEiendomForMatrikkelenhet", new object[] {
                        FindSamlaFastEiendomForMatrikkelenhetRequest});
            return ((SamlaFastEiendom[])(results[0]));
        }
        
        public System.IAsyncResult BeginfindSamlaFastEiendomForMatrikkelenhet(FindSamlaFastEiendomForMatrikkelenhetRequest FindSamlaFastEiendomForMatrikkelenhetRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findSamlaFastEiendomForMatrikkelenhet", new object[] {
                        FindSamlaFastEiendomForMatrikkelenhetRequest}, callback, asyncState);
        }
        
        public SamlaFastEiendom[] EndfindSamlaFastEiendomForMatrikkelenhet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SamlaFastEiendom[])(results[0]));
        }
        
        public void findSamlaFastEiendomForMatrikkelenhetAsync(FindSamlaFastEiendomForMatrikkelenhetRequest FindSamlaFastEiendomForMatrikkelenhetRequest) {
            this.findSamlaFastEiendomForMatrikkelenhetAsync(FindSamlaFastEiendomForMatrikkelenhetRequest, null);
        }
        
        public void findSamlaFastEiendomForMatrikkelenhetAsync(FindSamlaFastEiendomForMatrikkelenhetRequest FindSamlaFastEiendomForMatrikkelenhetRequest, object userState) {
            if ((this.findSamlaFastEiendomForMatrikkelenhetOperationCompleted == null)) {
                this.findSamlaFastEiendomForMatrikkelenhetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindSamlaFastEiendomForMatrikkelenhetOperationCompleted);
            }
            this.InvokeAsync("findSamlaFastEiendomForMatrikkelenhet", new object[] {
                        FindSamlaFastEiendomForMatrikkelenhetRequest}, this.findSamlaFastEiendomForMatrikkelenhetOperationCompleted, userState);
        }
        
        private void OnfindSamlaFastEiendomForMatrikkelenhetOperationCompleted(object arg) {
            if ((this.findSamlaFastEiendomForMatrikkelenhetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findSamlaFastEiendomForMatrikkelenhetCompleted(this, new findSamlaFastEiendomForMatrikkelenhetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findSeksjonerForMatrikkelenhet", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindSeksjonerForMatrikkelenhetResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("matrikkelenhet", IsNullable=false)]
        public Matrikkelenhet[] findSeksjonerForMatrikkelenhet([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")] FindSeksjonerForMatrikkelenhetRequest FindSeksjonerForMatrikkelenhetRequest) {
            object[] results = this.Invoke("findSeksjonerForMatrikkelenhet", new object[] {
                        FindSeksjonerForMatrikkelenhetRequest});
            return ((Matrikkelenhet[])(results[0]));
        }
        
        public System.IAsyncResult BeginfindSeksjonerForMatrikkelenhet(FindSeksjonerForMatrikkelenhetRequest FindSeksjonerForMatrikkelenhetRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findSeksjonerForMatrikkelenhet", new object[] {
                        FindSeksjonerForMatrikkelenhetRequest}, callback, asyncState);
        }
        
        public Matrikkelenhet[] EndfindSeksjonerForMatrikkelenhet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Matrikkelenhet[])(results[0]));
        }
        
        public void findSeksjonerForMatrikkelenhetAsync(FindSeksjonerForMatrikkelenhetRequest FindSeksjonerForMatrikkelenhetRequest) {
            this.findSeksjonerForMatrikkelenhetAsync(FindSeksjonerForMatrikkelenhetRequest, null);
        }
        
        public void findSeksjonerForMatrikkelenhetAsync(FindSeksjonerForMatrikkelenhetRequest FindSeksjonerForMatrikkelenhetRequest, object userState) {
            if ((this.findSeksjonerForMatrikkelenhetOperationCompleted == null)) {
                this.findSeksjonerForMatrikkelenhetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindSeksjonerForMatrikkelenhetOperationCompleted);
            }
            this.InvokeAsync("findSeksjonerForMatrikkelenhet", new object[] {
                        FindSeksjonerForMatrikkelenhetRequest}, this.findSeksjonerForMatrikkelenhetOperationCompleted, userState);
        }
        
        private void OnfindSeksjonerForMatrikkelenhetOperationCompleted(object arg) {
            if ((this.findSeksjonerForMatrikkelenhetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findSeksjonerForMatrikkelenhetCompleted(this, new findSeksjonerForMatrikkelenhetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findMatrikkelenheterForIdent", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindMatrikkelenheterForIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("matrikkelenhet", IsNullable=false)]
        public Matrikkelenhet[] findMatrikkelenheterForIdent([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")] FindMatrikkelenheterForIdentRequest FindMatrikkelenheterForIdentRequest) {
            object[] results = this.Invoke("findMatrikkelenheterForIdent", new object[] {
                        FindMatrikkelenheterForIdentRequest});
            return ((Matrikkelenhet[])(results[0]));
        }
        
        public System.IAsyncResult BeginfindMatrikkelenheterForIdent(FindMatrikkelenheterForIdentRequest FindMatrikkelenheterForIdentRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findMatrikkelenheterForIdent", new object[] {
                        FindMatrikkelenheterForIdentRequest}, callback, asyncState);
        }
        
        public Matrikkelenhet[] EndfindMatrikkelenheterForIdent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Matrikkelenhet[])(results[0]));
        }
        
        public void findMatrikkelenheterForIdentAsync(FindMatrikkelenheterForIdentRequest FindMatrikkelenheterForIdentRequest) {
            this.findMatrikkelenheterForIdentAsync(FindMatrikkelenheterForIdentRequest, null);
        }
        
        public void findMatrikkelenheterForIdentAsync(FindMatrikkelenheterForIdentRequest FindMatrikkelenheterForIdentRequest, object userState) {
            if ((this.findMatrikkelenheterForIdentOperationCompleted == null)) {
                this.findMatrikkelenheterForIdentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindMatrikkelenheterForIdentOperationCompleted);
            }
            this.InvokeAsync("findMatrikkelenheterForIdent", new object[] {
                        FindMatrikkelenheterForIdentRequest}, this.findMatrikkelenheterForIdentOperationCompleted, userState);
        }
        
        private void OnfindMatrikkelenheterForIdentOperationCompleted(object arg) {
            if ((this.findMatrikkelenheterForIdentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findMatrikkelenheterForIdentCompleted(this, new findMatrikkelenheterForIdentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findMatrikkelenheterForVeg", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindMatrikkelenheterForVegResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("matrikkelenhet", IsNullable=false)]
        public Matrikkelenhet[] findMatrikkelenheterForVeg([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")] FindMatrikkelenheterForVegRequest FindMatrikkelenheterForVegRequest) {
            object[] results = this.Invoke("findMatrikkelenheterForVeg", new object[] {
                        FindMatrikkelenheterForVegRequest});
            return ((Matrikkelenhet[])(results[0]));
        }
        
        public System.IAsyncResult BeginfindMatrikkelenheterForVeg(FindMatrikkelenheterForVegRequest FindMatrikkelenheterForVegRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findMatrikkelenheterForVeg", new object[] {
                        FindMatrikkelenheterForVegRequest}, callback, asyncState);
        }
        
        public Matrikkelenhet[] EndfindMatrikkelenheterForVeg(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Matrikkelenhet[])(results[0]));
        }
        
        public void findMatrikkelenheterForVegAsync(FindMatrikkelenheterForVegRequest FindMatrikkelenheterForVegRequest) {
            this.findMatrikkelenheterForVegAsync(FindMatrikkelenheterForVegRequest, null);
        }
        
        public void findMatrikkelenheterForVegAsync(FindMatrikkelenheterForVegRequest FindMatrikkelenheterForVegRequest, object userState) {
            if ((this.findMatrikkelenheterForVegOperationCompleted == null)) {
                this.findMatrikkelenheterForVegOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindMatrikkelenheterForVegOperationCompleted);
            }
            this.InvokeAsync("findMatrikkelenheterForVeg", new object[] {
                        FindMatrikkelenheterForVegRequest}, this.findMatrikkelenheterForVegOperationCompleted, userState);
        }
        
        private void OnfindMatrikkelenheterForVegOperationCompleted(object arg) {
            if ((this.findMatrikkelenheterForVegCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findMatrikkelenheterForVegCompleted(this, new findMatrikkelenheterForVegCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findKlageForMatrikkelenhet", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindKlagerForMatrikkelenhetResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("klage", IsNullable=false)]
        public Klage[] findKlagerForMatrikkelenhet([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")] FindKlagerForMatrikkelenhetRequest FindKlagerForMatrikkelenhetRequest) {
            object[] results = this.Invoke("findKlagerForMatrikkelenhet", new object[] {
                        FindKlagerForMatrikkelenhetRequest});
            return ((Klage[])(results[0]));
        }
        
        public System.IAsyncResult BeginfindKlagerForMatrikkelenhet(FindKlagerForMatrikkelenhetRequest FindKlagerForMatrikkelenhetRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findKlagerForMatrikkelenhet", new object[] {
                        FindKlagerForMatrikkelenhetRequest}, callback, asyncState);
        }
        
        public Klage[] EndfindKlagerForMatrikkelenhet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Klage[])(results[0]));
        }
        
        public void findKlagerForMatrikkelenhetAsync(FindKlagerForMatrikkelenhetRequest FindKlagerForMatrikkelenhetRequest) {
            this.findKlagerForMatrikkelenhetAsync(FindKlagerForMatrikkelenhetRequest, null);
        }
        
        public void findKlagerForMatrikkelenhetAsync(FindKlagerForMatrikkelenhetRequest FindKlagerForMatrikkelenhetRequest, object userState) {
            if ((this.findKlagerForMatrikkelenhetOperationCompleted == null)) {
                this.findKlagerForMatrikkelenhetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindKlagerForMatrikkelenhetOperationCompleted);
            }
            this.InvokeAsync("findKlagerForMatrikkelenhet", new object[] {
                        FindKlagerForMatrikkelenhetRequest}, this.findKlagerForMatrikkelenhetOperationCompleted, userState);
        }
        
        private void OnfindKlagerForMatrikkelenhetOperationCompleted(object arg) {
            if ((this.findKlagerForMatrikkelenhetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findKlagerForMatrikkelenhetCompleted(this, new findKlagerForMatrikkelenhetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findFestegrunnerForMatrikkelenhet", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindFestegrunnerForMatrikkelenhetResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("matrikkelenhet", IsNullable=false)]
        public Matrikkelenhet[] findFestegrunnerForMatrikkelenhet([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelenhet")] FindFestegrunnerForMatrikkelenhetRequest FindFestegrunnerForMatrikkelenhetRequest) {
            object[] results = this.Invoke("findFestegrunnerForMatrikkelenhet", new object[] {
                        FindFestegrunnerForMatrikkelenhetRequest});
            return ((Matrikkelenhet[])(results[0]));
        }
        
        public System.IAsyncResult BeginfindFestegrunnerForMatrikkelenhet(FindFestegrunnerForMatrikkelenhetRequest FindFestegrunnerForMatrikkelenhetRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findFestegrunnerForMatrikkelenhet", new object[] {
                        FindFestegrunnerForMatrikkelenhetRequest}, callback, asyncState);
        }
        
        public Matrikkelenhet[] EndfindFestegrunnerForMatrikkelenhet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Matrikkelenhet[])(results[0]));
        }
        
        public void findFestegrunnerForMatrikkelenhetAsync(FindFestegrunnerForMatrikkelenhetRequest FindFestegrunnerForMatrikkelenhetRequest) {
            this.findFestegrunnerForMatrikkelenhetAsync(FindFestegrunnerForMatrikkelenhetRequest, null);
        }
        
        public void findFestegrunnerForMatrikkelenhetAsync(FindFestegrunnerForMatrikkelenhetRequest FindFestegrunnerForMatrikkelenhetRequest, object userState) {
            if ((this.findFestegrunnerForMatrikkelenhetOperationCompleted == null)) {
                this.findFestegrunnerForMatrikkelenhetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindFestegrunnerForMatrikkelenhetOperationCompleted);
            }
            this.InvokeAsync("findFestegrunnerForMatrikkelenhet", new object[] {
                        FindFestegrunnerForMatrikkelenhetRequest}, this.findFestegrunnerForMatrikkelenhetOperationCompleted, userState);
        }
        
        private void OnfindFestegrunnerForMatrikkelenhetOperationCompleted(object arg) {
            if ((this.findFestegrunnerForMatrikkelenhetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findFestegrunnerForMatrikkelenhetCompleted(this, new findFestegrunnerForMatrikkelenhetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
