namespace eDocument.Integration.Matrikkel.Services {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AdresseWebServiceSoapBinding", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/service/adresse")]
    public class AdresseWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback findAdresserForIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback findAdresserForVegOperationCompleted;
        
        private System.Threading.SendOrPostCallback findAdresserForIdentOperationCompleted;
        
        private System.Threading.SendOrPostCallback findAdresserForMatrikkelenhetOperationCompleted;
        
        private System.Threading.SendOrPostCallback findVegerForIdentOperationCompleted;
        
        private System.Threading.SendOrPostCallback findAlleVegerOperationCompleted;
        
        private System.Threading.SendOrPostCallback findAdresserForBygningOperationCompleted;
        
        /// <remarks/>
        public AdresseWebService() {
            this.Url = "https://www.matrikkel.no:443/innsynapi_v3/adresse/AdresseWebService";
        }
        
        /// <remarks/>
        public event findAdresserForIdCompletedEventHandler findAdresserForIdCompleted;
        
        /// <remarks/>
        public event findAdresserForVegCompletedEventHandler findAdresserForVegCompleted;
        
        /// <remarks/>
        public event findAdresserForIdentCompletedEventHandler findAdresserForIdentCompleted;
        
        /// <remarks/>
        public event findAdresserForMatrikkelenhetCompletedEventHandler findAdresserForMatrikkelenhetCompleted;
        
        /// <remarks/>
        public event findVegerForIdentCompletedEventHandler findVegerForIdentCompleted;
        
        /// <remarks/>
        public event findAlleVegerCompletedEventHandler findAlleVegerCompleted;
        
        /// <remarks/>
        public event findAdresserForBygningCompletedEventHandler findAdresserForBygningCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findAdresserForId", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindAdresserForIdResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/adresse")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("adresse", IsNullable=false)]
        public Adresse[] findAdresserForId([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/adresse")] FindAdresserForIdRequest FindAdresserForIdRequest) {
            object[] results = this.Invoke("findAdresserForId", new object[] {
                        FindAdresserForIdRequest});
            return ((Adresse[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindAdresserForId(FindAdresserForIdRequest FindAdresserForIdRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findAdresserForId", new object[] {
                        FindAdresserForIdRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public Adresse[] EndfindAdresserForId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Adresse[])(results[0]));
        }
        
        /// <remarks/>
        public void findAdresserForIdAsync(FindAdresserForIdRequest FindAdresserForIdRequest) {
            this.findAdresserForIdAsync(FindAdresserForIdRequest, null);
        }
        
        /// <remarks/>
        public void findAdresserForIdAsync(FindAdresserForIdRequest FindAdresserForIdRequest, object userState) {
            if ((this.findAdresserForIdOperationCompleted == null)) {
                this.findAdresserForIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindAdresserForIdOperationCompleted);
            }
            this.InvokeAsync("findAdresserForId", new object[] {
                        FindAdresserForIdRequest}, this.findAdresserForIdOperationCompleted, userState);
        }
        
        private void OnfindAdresserForIdOperationCompleted(object arg) {
            if ((this.findAdresserForIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findAdresserForIdCompleted(this, new findAdresserForIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findAdresserForVeg", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindAdresserForVegResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/adresse")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("adresse", IsNullable=false)]
        public Adresse[] findAdresserForVeg([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/adresse")] FindAdresserForVegRequest FindAdresserForVegRequest) {
            object[] results = this.Invoke("findAdresserForVeg", new object[] {
                        FindAdresserForVegRequest});
            return ((Adresse[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindAdresserForVeg(FindAdresserForVegRequest FindAdresserForVegRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findAdresserForVeg", new object[] {
                        FindAdresserForVegRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public Adresse[] EndfindAdresserForVeg(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Adresse[])(results[0]));
        }
        
        /// <remarks/>
        public void findAdresserForVegAsync(FindAdresserForVegRequest FindAdresserForVegRequest) {
            this.findAdresserForVegAsync(FindAdresserForVegRequest, null);
        }
        
        /// <remarks/>
        public void findAdresserForVegAsync(FindAdresserForVegRequest FindAdresserForVegRequest, object userState) {
            if ((this.findAdresserForVegOperationCompleted == null)) {
                this.findAdresserForVegOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindAdresserForVegOperationCompleted);
            }
            this.InvokeAsync("findAdresserForVeg", new object[] {
                        FindAdresserForVegRequest}, this.findAdresserForVegOperationCompleted, userState);
        }
        
        private void OnfindAdresserForVegOperationCompleted(object arg) {
            if ((this.findAdresserForVegCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findAdresserForVegCompleted(this, new findAdresserForVegCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findAdresserForIdent", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindAdresserForIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/adresse")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("adresse", IsNullable=false)]
        public Adresse[] findAdresserForIdent([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/adresse")] FindAdresserForIdentRequest FindAdresserForIdentRequest) {
            object[] results = this.Invoke("findAdresserForIdent", new object[] {
                        FindAdresserForIdentRequest});
            return ((Adresse[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindAdresserForIdent(FindAdresserForIdentRequest FindAdresserForIdentRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findAdresserForIdent", new object[] {
                        FindAdresserForIdentRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public Adresse[] EndfindAdresserForIdent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Adresse[])(results[0]));
        }
        
        /// <remarks/>
        public void findAdresserForIdentAsync(FindAdresserForIdentRequest FindAdresserForIdentRequest) {
            this.findAdresserForIdentAsync(FindAdresserForIdentRequest, null);
        }
        
        /// <remarks/>
        public void findAdresserForIdentAsync(FindAdresserForIdentRequest FindAdresserForIdentRequest, object userState) {
            if ((this.findAdresserForIdentOperationCompleted == null)) {
                this.findAdresserForIdentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindAdresserForIdentOperationCompleted);
            }
            this.InvokeAsync("findAdresserForIdent", new object[] {
                        FindAdresserForIdentRequest}, this.findAdresserForIdentOperationCompleted, userState);
        }
        
        private void OnfindAdresserForIdentOperationCompleted(object arg) {
            if ((this.findAdresserForIdentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findAdresserForIdentCompleted(this, new findAdresserForIdentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findAdresserForMatrikkelenhet", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindAdresserForMatrikkelenhetResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/adresse")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("adresse", IsNullable=false)]
        public Adresse[] findAdresserForMatrikkelenhet([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/adresse")] FindAdresserForMatrikkelenhetRequest FindAdresserForMatrikkelenhetRequest) {
            object[] results = this.Invoke("findAdresserForMatrikkelenhet", new object[] {
                        FindAdresserForMatrikkelenhetRequest});
            return ((Adresse[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindAdresserForMatrikkelenhet(FindAdresserForMatrikkelenhetRequest FindAdresserForMatrikkelenhetRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findAdresserForMatrikkelenhet", new object[] {
                        FindAdresserForMatrikkelenhetRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public Adresse[] EndfindAdresserForMatrikkelenhet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Adresse[])(results[0]));
        }
        
        /// <remarks/>
        public void findAdresserForMatrikkelenhetAsync(FindAdresserForMatrikkelenhetRequest FindAdresserForMatrikkelenhetRequest) {
            this.findAdresserForMatrikkelenhetAsync(FindAdresserForMatrikkelenhetRequest, null);
        }
        
        /// <remarks/>
        public void findAdresserForMatrikkelenhetAsync(FindAdresserForMatrikkelenhetRequest FindAdresserForMatrikkelenhetRequest, object userState) {
            if ((this.findAdresserForMatrikkelenhetOperationCompleted == null)) {
                this.findAdresserForMatrikkelenhetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindAdresserForMatrikkelenhetOperationCompleted);
            }
            this.InvokeAsync("findAdresserForMatrikkelenhet", new object[] {
                        FindAdresserForMatrikkelenhetRequest}, this.findAdresserForMatrikkelenhetOperationCompleted, userState);
        }
        
        private void OnfindAdresserForMatrikkelenhetOperationCompleted(object arg) {
            if ((this.findAdresserForMatrikkelenhetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findAdresserForMatrikkelenhetCompleted(this, new findAdresserForMatrikkelenhetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findVegerForIdent", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindVegerForIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/adresse")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("veg", IsNullable=false)]
        public Veg[] findVegerForIdent([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/adresse")] FindVegerForIdentRequest FindVegerForIdentRequest) {
            object[] results = this.Invoke("findVegerForIdent", new object[] {
                        FindVegerForIdentRequest});
            return ((Veg[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindVegerForIdent(FindVegerForIdentRequest FindVegerForIdentRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findVegerForIdent", new object[] {
                        FindVegerForIdentRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public Veg[] EndfindVegerForIdent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Veg[])(results[0]));
        }
        
        /// <remarks/>
        public void findVegerForIdentAsync(FindVegerForIdentRequest FindVegerForIdentRequest) {
            this.findVegerForIdentAsync(FindVegerForIdentRequest, null);
        }
        
        /// <remarks/>
        public void findVegerForIdentAsync(FindVegerForIdentRequest FindVegerForIdentRequest, object userState) {
            if ((this.findVegerForIdentOperationCompleted == null)) {
                this.findVegerForIdentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindVegerForIdentOperationCompleted);
            }
            this.InvokeAsync("findVegerForIdent", new object[] {
                        FindVegerForIdentRequest}, this.findVegerForIdentOperationCompleted, userState);
        }
        
        private void OnfindVegerForIdentOperationCompleted(object arg) {
            if ((this.findVegerForIdentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findVegerForIdentCompleted(this, new findVegerForIdentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findAlleVeger", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindAlleVegerResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/adresse")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("veg", IsNullable=false)]
        public Veg[] findAlleVeger([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/adresse")] FindAlleVegerRequest FindAlleVegerRequest) {
            object[] results = this.Invoke("findAlleVeger", new object[] {
                        FindAlleVegerRequest});
            return ((Veg[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindAlleVeger(FindAlleVegerRequest FindAlleVegerRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findAlleVeger", new object[] {
                        FindAlleVegerRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public Veg[] EndfindAlleVeger(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Veg[])(results[0]));
        }
        
        /// <remarks/>
        public void findAlleVegerAsync(FindAlleVegerRequest FindAlleVegerRequest) {
            this.findAlleVegerAsync(FindAlleVegerRequest, null);
        }
        
        /// <remarks/>
        public void findAlleVegerAsync(FindAlleVegerRequest FindAlleVegerRequest, object userState) {
            if ((this.findAlleVegerOperationCompleted == null)) {
                this.findAlleVegerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindAlleVegerOperationCompleted);
            }
            this.InvokeAsync("findAlleVeger", new object[] {
                        FindAlleVegerRequest}, this.findAlleVegerOperationCompleted, userState);
        }
        
        private void OnfindAlleVegerOperationCompleted(object arg) {
            if ((this.findAlleVegerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findAlleVegerCompleted(this, new findAlleVegerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findAdresserForBygning", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindAdresserForBygningResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/adresse")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("adresse", IsNullable=false)]
        public Adresse[] findAdresserForBygning([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/adresse")] FindAdresserForBygningRequest FindAdresserForBygningRequest) {
            object[] results = this.Invoke("findAdresserForBygning", new object[] {
                        FindAdresserForBygningRequest});
            return ((Adresse[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindAdresserForBygning(FindAdresserForBygningRequest FindAdresserForBygningRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findAdresserForBygning", new object[] {
                        FindAdresserForBygningRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public Adresse[] EndfindAdresserForBygning(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Adresse[])(results[0]));
        }
        
        /// <remarks/>
        public void findAdresserForBygningAsync(FindAdresserForBygningRequest FindAdresserForBygningRequest) {
            this.findAdresserForBygningAsync(FindAdresserForBygningRequest, null);
        }
        
        /// <remarks/>
        public void findAdresserForBygningAsync(FindAdresserForBygningRequest FindAdresserForBygningRequest, object userState) {
            if ((this.findAdresserForBygningOperationCompleted == null)) {
                this.findAdresserForBygningOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindAdresserForBygningOperationCompleted);
            }
            this.InvokeAsync("findAdresserForBygning", new object[] {
                        FindAdresserForBygningRequest}, this.findAdresserForBygningOperationCompleted, userState);
        }
        
        private void OnfindAdresserForBygningOperationCompleted(object arg) {
            if ((this.findAdresserForBygningCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findAdresserForBygningCompleted(this, new findAdresserForBygningCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/adresse")]
    public class FindAdresserForIdRequest {
        
        private long[] idField;
        
        private MatrikkelContext matrikkelContextField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("id")]
        public long[] id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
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
