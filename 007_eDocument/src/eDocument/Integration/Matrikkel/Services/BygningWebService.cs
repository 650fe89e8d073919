#pragma warning disable 1591

namespace eDocument.Integration.Matrikkel.Services {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BygningWebServiceSoapBinding", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/service/bygning")]
    public partial class BygningWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback findBygningerForMatrikkelenhetOperationCompleted;
        
        private System.Threading.SendOrPostCallback findKulturminnerForMatrikkelenhetOperationCompleted;
        
        private System.Threading.SendOrPostCallback findBygningstyperOperationCompleted;
        
        private System.Threading.SendOrPostCallback findBygningForIdentOperationCompleted;
        
        private System.Threading.SendOrPostCallback findBygningerForIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback findSefrakMinneForIdentOperationCompleted;
        
        private System.Threading.SendOrPostCallback findBygningerForAdresseOperationCompleted;
        
        private System.Threading.SendOrPostCallback findSefrakMinnerForBygningOperationCompleted;
        
        /// <remarks/>
        public BygningWebService() {
            this.Url = "https://www.matrikkel.no:443/innsynapi_v3/bygning/BygningWebService";
        }
        
        /// <remarks/>
        public event findBygningerForMatrikkelenhetCompletedEventHandler findBygningerForMatrikkelenhetCompleted;
        
        /// <remarks/>
        public event findKulturminnerForMatrikkelenhetCompletedEventHandler findKulturminnerForMatrikkelenhetCompleted;
        
        /// <remarks/>
        public event findBygningstyperCompletedEventHandler findBygningstyperCompleted;
        
        /// <remarks/>
        public event findBygningForIdentCompletedEventHandler findBygningForIdentCompleted;
        
        /// <remarks/>
        public event findBygningerForIdCompletedEventHandler findBygningerForIdCompleted;
        
        /// <remarks/>
        public event findSefrakMinneForIdentCompletedEventHandler findSefrakMinneForIdentCompleted;
        
        /// <remarks/>
        public event findBygningerForAdresseCompletedEventHandler findBygningerForAdresseCompleted;
        
        /// <remarks/>
        public event findSefrakMinnerForBygningCompletedEventHandler findSefrakMinnerForBygningCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findBygningerForMatrikkelenhet", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindBygningerForMatrikkelenhetResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/bygning")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("bygning", IsNullable=false)]
        public Bygg[] findBygningerForMatrikkelenhet([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/bygning")] FindBygningerForMatrikkelenhetRequest FindBygningerForMatrikkelenhetRequest) {
            object[] results = this.Invoke("findBygningerForMatrikkelenhet", new object[] {
                        FindBygningerForMatrikkelenhetRequest});
            return ((Bygg[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindBygningerForMatrikkelenhet(FindBygningerForMatrikkelenhetRequest FindBygningerForMatrikkelenhetRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findBygningerForMatrikkelenhet", new object[] {
                        FindBygningerForMatrikkelenhetRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bygg[] EndfindBygningerForMatrikkelenhet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bygg[])(results[0]));
        }
        
        /// <remarks/>
        public void findBygningerForMatrikkelenhetAsync(FindBygningerForMatrikkelenhetRequest FindBygningerForMatrikkelenhetRequest) {
            this.findBygningerForMatrikkelenhetAsync(FindBygningerForMatrikkelenhetRequest, null);
        }
        
        /// <remarks/>
        public void findBygningerForMatrikkelenhetAsync(FindBygningerForMatrikkelenhetRequest FindBygningerForMatrikkelenhetRequest, object userState) {
            if ((this.findBygningerForMatrikkelenhetOperationCompleted == null)) {
                this.findBygningerForMatrikkelenhetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindBygningerForMatrikkelenhetOperationCompleted);
            }
            this.InvokeAsync("findBygningerForMatrikkelenhet", new object[] {
                        FindBygningerForMatrikkelenhetRequest}, this.findBygningerForMatrikkelenhetOperationCompleted, userState);
        }
        
        private void OnfindBygningerForMatrikkelenhetOperationCompleted(object arg) {
            if ((this.findBygningerForMatrikkelenhetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findBygningerForMatrikkelenhetCompleted(this, new findBygningerForMatrikkelenhetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findKulturminnerForBygning", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindKulturminnerForBygningResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/kulturminne")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("kulturminner", IsNullable=false)]
        public Kulturminne[] findKulturminnerForMatrikkelenhet([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/kulturminne")] FindKulturminnerForBygningRequest FindKulturminnerForBygningRequest) {
            object[] results = this.Invoke("findKulturminnerForMatrikkelenhet", new object[] {
                        FindKulturminnerForBygningRequest});
            return ((Kulturminne[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindKulturminnerForMatrikkelenhet(FindKulturminnerForBygningRequest FindKulturminnerForBygningRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findKulturminnerForMatrikkelenhet", new object[] {
                        FindKulturminnerForBygningRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public Kulturminne[] EndfindKulturminnerForMatrikkelenhet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Kulturminne[])(results[0]));
        }
        
        /// <remarks/>
        public void findKulturminnerForMatrikkelenhetAsync(FindKulturminnerForBygningRequest FindKulturminnerForBygningRequest) {
            this.findKulturminnerForMatrikkelenhetAsync(FindKulturminnerForBygningRequest, null);
        }
        
        /// <remarks/>
        public void findKulturminnerForMatrikkelenhetAsync(FindKulturminnerForBygningRequest FindKulturminnerForBygningRequest, object userState) {
            if ((this.findKulturminnerForMatrikkelenhetOperationCompleted == null)) {
                this.findKulturminnerForMatrikkelenhetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindKulturminnerForMatrikkelenhetOperationCompleted);
            }
            this.InvokeAsync("findKulturminnerForMatrikkelenhet", new object[] {
                        FindKulturminnerForBygningRequest}, this.findKulturminnerForMatrikkelenhetOperationCompleted, userState);
        }
        
        private void OnfindKulturminnerForMatrikkelenhetOperationCompleted(object arg) {
            if ((this.findKulturminnerForMatrikkelenhetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findKulturminnerForMatrikkelenhetCompleted(this, new findKulturminnerForMatrikkelenhetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findBygningstyper", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindBygningstyperResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/bygning")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("bygningstypeKode", IsNullable=false)]
        public BygningstypeKode[] findBygningstyper([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/bygning")] FindBygningstyperRequest FindBygningstyperRequest) {
            object[] results = this.Invoke("findBygningstyper", new object[] {
                        FindBygningstyperRequest});
            return ((BygningstypeKode[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindBygningstyper(FindBygningstyperRequest FindBygningstyperRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findBygningstyper", new object[] {
                        FindBygningstyperRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public BygningstypeKode[] EndfindBygningstyper(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((BygningstypeKode[])(results[0]));
        }
        
        /// <remarks/>
        public void findBygningstyperAsync(FindBygningstyperRequest FindBygningstyperRequest) {
            this.findBygningstyperAsync(FindBygningstyperRequest, null);
        }
        
        /// <remarks/>
        public void findBygningstyperAsync(FindBygningstyperRequest FindBygningstyperRequest, object userState) {
            if ((this.findBygningstyperOperationCompleted == null)) {
                this.findBygningstyperOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindBygningstyperOperationCompleted);
            }
            this.InvokeAsync("findBygningstyper", new object[] {
                        FindBygningstyperRequest}, this.findBygningstyperOperationCompleted, userState);
        }
        
        private void OnfindBygningstyperOperationCompleted(object arg) {
            if ((this.findBygningstyperCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findBygningstyperCompleted(this, new findBygningstyperCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findBygningForIdent", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindBygningForIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/bygning")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("bygning", IsNullable=false)]
        public Bygg[] findBygningForIdent([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/bygning")] FindBygningForIdentRequest FindBygningForIdentRequest) {
            object[] results = this.Invoke("findBygningForIdent", new object[] {
                        FindBygningForIdentRequest});
            return ((Bygg[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindBygningForIdent(FindBygningForIdentRequest FindBygningForIdentRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findBygningForIdent", new object[] {
                        FindBygningForIdentRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bygg[] EndfindBygningForIdent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bygg[])(results[0]));
        }
        
        /// <remarks/>
        public void findBygningForIdentAsync(FindBygningForIdentRequest FindBygningForIdentRequest) {
            this.findBygningForIdentAsync(FindBygningForIdentRequest, null);
        }
        
        /// <remarks/>
        public void findBygningForIdentAsync(FindBygningForIdentRequest FindBygningForIdentRequest, object userState) {
            if ((this.findBygningForIdentOperationCompleted == null)) {
                this.findBygningForIdentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindBygningForIdentOperationCompleted);
            }
            this.InvokeAsync("findBygningForIdent", new object[] {
                        FindBygningForIdentRequest}, this.findBygningForIdentOperationCompleted, userState);
        }
        
        private void OnfindBygningForIdentOperationCompleted(object arg) {
            if ((this.findBygningForIdentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findBygningForIdentCompleted(this, new findBygningForIdentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findBygningerForId", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindBygningerForIdResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/bygning")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("bygg", IsNullable=false)]
        public Bygg[] findBygningerForId([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/bygning")] FindBygningerForIdRequest FindBygningerForIdRequest) {
            object[] results = this.Invoke("findBygningerForId", new object[] {
                        FindBygningerForIdRequest});
            return ((Bygg[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindBygningerForId(FindBygningerForIdRequest FindBygningerForIdRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findBygningerForId", new object[] {
                        FindBygningerForIdRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bygg[] EndfindBygningerForId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bygg[])(results[0]));
        }
        
        /// <remarks/>
        public void findBygningerForIdAsync(FindBygningerForIdRequest FindBygningerForIdRequest) {
            this.findBygningerForIdAsync(FindBygningerForIdRequest, null);
        }
        
        /// <remarks/>
        public void findBygningerForIdAsync(FindBygningerForIdRequest FindBygningerForIdRequest, object userState) {
            if ((this.findBygningerForIdOperationCompleted == null)) {
                this.findBygningerForIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindBygningerForIdOperationCompleted);
            }
            this.InvokeAsync("findBygningerForId", new object[] {
                        FindBygningerForIdRequest}, this.findBygningerForIdOperationCompleted, userState);
        }
        
        private void OnfindBygningerForIdOperationCompleted(object arg) {
            if ((this.findBygningerForIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findBygningerForIdCompleted(this, new findBygningerForIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findSefrakMinneForIdent", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("FindSefrakMinneForIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/sefrak")]
        public FindSefrakMinneForIdentResponse findSefrakMinneForIdent([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/sefrak")] FindSefrakMinneForIdentRequest FindSefrakMinneForIdentRequest) {
            object[] results = this.Invoke("findSefrakMinneForIdent", new object[] {
                        FindSefrakMinneForIdentRequest});
            return ((FindSefrakMinneForIdentResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindSefrakMinneForIdent(FindSefrakMinneForIdentRequest FindSefrakMinneForIdentRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findSefrakMinneForIdent", new object[] {
                        FindSefrakMinneForIdentRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public FindSefrakMinneForIdentResponse EndfindSefrakMinneForIdent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FindSefrakMinneForIdentResponse)(results[0]));
        }
        
        /// <remarks/>
        public void findSefrakMinneForIdentAsync(FindSefrakMinneForIdentRequest FindSefrakMinneForIdentRequest) {
            this.findSefrakMinneForIdentAsync(FindSefrakMinneForIdentRequest, null);
        }
        
        /// <remarks/>
        public void findSefrakMinneForIdentAsync(FindSefrakMinneForIdentRequest FindSefrakMinneForIdentRequest, object userState) {
            if ((this.findSefrakMinneForIdentOperationCompleted == null)) {
                this.findSefrakMinneForIdentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindSefrakMinneForIdentOperationCompleted);
            }
            this.InvokeAsync("findSefrakMinneForIdent", new object[] {
                        FindSefrakMinneForIdentRequest}, this.findSefrakMinneForIdentOperationCompleted, userState);
        }
        
        private void OnfindSefrakMinneForIdentOperationCompleted(object arg) {
            if ((this.findSefrakMinneForIdentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findSefrakMinneForIdentCompleted(this, new findSefrakMinneForIdentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findBygningerForAdresse", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindBygningerForAdresseResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/bygning")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("bygning", IsNullable=false)]
        public Bygg[] findBygningerForAdresse([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/bygning")] FindBygningerForAdresseRequest FindBygningerForAdresseRequest) {
            object[] results = this.Invoke("findBygningerForAdresse", new object[] {
                        FindBygningerForAdresseRequest});
            return ((Bygg[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindBygningerForAdresse(FindBygningerForAdresseRequest FindBygningerForAdresseRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findBygningerForAdresse", new object[] {
                        FindBygningerForAdresseRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bygg[] EndfindBygningerForAdresse(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bygg[])(results[0]));
        }
        
        /// <remarks/>
        public void findBygningerForAdresseAsync(FindBygningerForAdresseRequest FindBygningerForAdresseRequest) {
            this.findBygningerForAdresseAsync(FindBygningerForAdresseRequest, null);
        }
        
        /// <remarks/>
        public void findBygningerForAdresseAsync(FindBygningerForAdresseRequest FindBygningerForAdresseRequest, object userState) {
            if ((this.findBygningerForAdresseOperationCompleted == null)) {
                this.findBygningerForAdresseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindBygningerForAdresseOperationCompleted);
            }
            this.InvokeAsync("findBygningerForAdresse", new object[] {
                        FindBygningerForAdresseRequest}, this.findBygningerForAdresseOperationCompleted, userState);
        }
        
        private void OnfindBygningerForAdresseOperationCompleted(object arg) {
            if ((this.findBygningerForAdresseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findBygningerForAdresseCompleted(this, new findBygningerForAdresseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findSefrakMinnerForBygning", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindSefrakMinnerForBygningResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/sefrak")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("sefrakMinner", IsNullable=false)]
        public SefrakMinne[] findSefrakMinnerForBygning([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/sefrak")] FindSefrakMinnerForBygningRequest FindSefrakMinnerForBygningRequest) {
            object[] results = this.Invoke("findSefrakMinnerForBygning", new object[] {
                        FindSefrakMinnerForBygningRequest});
            return ((SefrakMinne[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindSefrakMinnerForBygning(FindSefrakMinnerForBygningRequest FindSefrakMinnerForBygningRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findSefrakMinnerForBygning", new object[] {
                        FindSefrakMinnerForBygningRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public SefrakMinne[] EndfindSefrakMinnerForBygning(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SefrakMinne[])(results[0]));
        }
        
        /// <remarks/>
        public void findSefrakMinnerForBygningAsync(FindSefrakMinnerForBygningRequest FindSefrakMinnerForBygningRequest) {
            this.findSefrakMinnerForBygningAsync(FindSefrakMinnerForBygningRequest, null);
        }
        
        /// <remarks/>
        public void findSefrakMinnerForBygningAsync(FindSefrakMinnerForBygningRequest FindSefrakMinnerForBygningRequest, object userState) {
            if ((this.findSefrakMinnerForBygningOperationCompleted == null)) {
                this.findSefrakMinnerForBygningOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindSefrakMinnerForBygningOperationCompleted);
            }
            this.InvokeAsync("findSefrakMinnerForBygning", new object[] {
                        FindSefrakMinnerForBygningRequest}, this.findSefrakMinnerForBygningOperationCompleted, userState);
        }
        
        private void OnfindSefrakMinnerForBygningOperationCompleted(object arg) {
            if ((this.findSefrakMinnerForBygningCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findSefrakMinnerForBygningCompleted(this, new findSefrakMinnerForBygningCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/bygning")]
    public partial class FindBygningerForMatrikkelenhetRequest {
        
        private MatrikkelenhetIdent matrikkelenhetIdentField;
        
        private MatrikkelContext matrikkelContextField;
        
        public MatrikkelenhetIdent matrikkelenhetIdent {
            get {
                return this.matrikkelenhetIdentField;
            }
            set {
                this.matrikkelenhetIdentField = value;
            }
        }
        
        public MatrikkelContext matrikkelContext {
            get {
                return this.matrikkelContextField;
            }
            set {
                this.matrikkelContextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/kulturminne")]
    public partial class FindKulturminnerForBygningRequest {
        
        private BygningIdent bygningIdentField;
        
        private MatrikkelContext matrikkelContextField;
        
        public BygningIdent bygningIdent {
            get {
                return this.bygningIdentField;
            }
            set {
                this.bygningIdentField = value;
            }
        }
        
        public MatrikkelContext matrikkelContext {
            get {
                return this.matrikkelContextField;
            }
            set {
                this.matrikkelContextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/bygning")]
    public partial class FindBygningstyperRequest {
        
        private MatrikkelContext matrikkelContextField;
        
        public MatrikkelContext matrikkelContext {
            get {
                return this.matrikkelContextField;
            }
            set {
                this.matrikkelContextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/bygning")]
    public partial class FindBygningForIdentRequest {
        
        private ByggIdent[] byggIdentField;
        
        private MatrikkelContext matrikkelContextField;
        
        [System.Xml.Serialization.XmlElementAttribute("byggIdent")]
        public ByggIdent[] byggIdent {
            get {
                return this.byggIdentField;
            }
            set {
                this.byggIdentField = value;
            }
        }
        
        public MatrikkelContext matrikkelContext {
            get {
                return this.matrikkelContextField;
            }
            set {
                this.matrikkelContextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/bygning")]
    public partial class FindBygningerForIdRequest {
        
        private long[] idField;
        
        private MatrikkelContext matrikkelContextField;
        
        [System.Xml.Serialization.XmlElementAttribute("id")]
        public long[] id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public MatrikkelContext matrikkelContext {
            get {
                return this.matrikkelContextField;
            }
            set {
                this.matrikkelContextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/sefrak")]
    public partial class FindSefrakMinneForIdentRequest {
        
        private SefrakIdent sefrakIdentField;
        
        private MatrikkelContext matrikkelContextField;
        
        public SefrakIdent sefrakIdent {
            get {
                return this.sefrakIdentField;
            }
            set {
                this.sefrakIdentField = value;
            }
        }
        
        public MatrikkelContext matrikkelContext {
            get {
                return this.matrikkelContextField;
            }
            set {
                this.matrikkelContextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/sefrak")]
    public partial class FindSefrakMinneForIdentResponse {
        
        private SefrakMinne sefrakMinneField;
        
        public SefrakMinne sefrakMinne {
            get {
                return this.sefrakMinneField;
            }
            set {
                this.sefrakMinneField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/bygning")]
    public partial class FindBygningerForAdresseRequest {
        
        private AdresseIdent adresseIdentField;
        
        private MatrikkelContext matrikkelContextField;
        
        public AdresseIdent adresseIdent {
            get {
                return this.adresseIdentField;
            }
            set {
                this.adresseIdentField = value;
            }
        }
        
        public MatrikkelContext matrikkelContext {
            get {
                return this.matrikkelContextField;
            }
            set {
                this.matrikkelContextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/sefrak")]
    public partial class FindSefrakMinnerForBygningRequest {
        
        private ByggIdent byggIdentField;
        
        private MatrikkelContext matrikkelContextField;
        
        public ByggIdent byggIdent {
            get {
                return this.byggIdentField;
            }
            set {
                this.byggIdentField = value;
            }
        }
        
        public MatrikkelContext matrikkelContext {
            get {
                return this.matrikkelContextField;
            }
            set {
                this.matrikkelContextField = value;
            }
        }
    }
}

#pragma warning restore 1591
