namespace eDocument.Integration.Matrikkel.Services { 
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Diagnostics;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="KommunetilleggWebServiceSoapBinding", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/service/kommunetillegg")]
    public partial class KommunetilleggWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback findVegTilleggForIdentOperationCompleted;
        
        private System.Threading.SendOrPostCallback findMatrikkelenhetTilleggForIdentOperationCompleted;
        
        private System.Threading.SendOrPostCallback findAdresseTilleggForIdentOperationCompleted;
        
        private System.Threading.SendOrPostCallback findMatrikkelenhetTilleggOperationCompleted;
        
        private System.Threading.SendOrPostCallback findAdresseTilleggOperationCompleted;
        
        private System.Threading.SendOrPostCallback findBygningTilleggForIdentOperationCompleted;
        
        private System.Threading.SendOrPostCallback findBygningTilleggOperationCompleted;
        
        /// <remarks/>
        public KommunetilleggWebService() {
            this.Url = "https://www.matrikkel.no:443/innsynapi_v3/kommunetillegg/KommunetilleggWebService" +
                "";
        }
        
        /// <remarks/>
        public event findVegTilleggForIdentCompletedEventHandler findVegTilleggForIdentCompleted;
        
        /// <remarks/>
        public event findMatrikkelenhetTilleggForIdentCompletedEventHandler findMatrikkelenhetTilleggForIdentCompleted;
        
        /// <remarks/>
        public event findAdresseTilleggForIdentCompletedEventHandler findAdresseTilleggForIdentCompleted;
        
        /// <remarks/>
        public event findMatrikkelenhetTilleggCompletedEventHandler findMatrikkelenhetTilleggCompleted;
        
        /// <remarks/>
        public event findAdresseTilleggCompletedEventHandler findAdresseTilleggCompleted;
        
        /// <remarks/>
        public event findBygningTilleggForIdentCompletedEventHandler findBygningTilleggForIdentCompleted;
        
        /// <remarks/>
        public event findBygningTilleggCompletedEventHandler findBygningTilleggCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findVegTilleggForIdent", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindVegTilleggForIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/kommunetillegg")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("vegTillegg", IsNullable=false)]
        public VegTillegg[] findVegTilleggForIdent([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/kommunetillegg")] FindVegTilleggForIdentRequest FindVegTilleggForIdentRequest) {
            object[] results = this.Invoke("findVegTilleggForIdent", new object[] {
                        FindVegTilleggForIdentRequest});
            return ((VegTillegg[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindVegTilleggForIdent(FindVegTilleggForIdentRequest FindVegTilleggForIdentRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findVegTilleggForIdent", new object[] {
                        FindVegTilleggForIdentRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public VegTillegg[] EndfindVegTilleggForIdent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((VegTillegg[])(results[0]));
        }
        
        /// <remarks/>
        public void findVegTilleggForIdentAsync(FindVegTilleggForIdentRequest FindVegTilleggForIdentRequest) {
            this.findVegTilleggForIdentAsync(FindVegTilleggForIdentRequest, null);
        }
        
        /// <remarks/>
        public void findVegTilleggForIdentAsync(FindVegTilleggForIdentRequest FindVegTilleggForIdentRequest, object userState) {
            if ((this.findVegTilleggForIdentOperationCompleted == null)) {
                this.findVegTilleggForIdentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindVegTilleggForIdentOperationCompleted);
            }
            this.InvokeAsync("findVegTilleggForIdent", new object[] {
                        FindVegTilleggForIdentRequest}, this.findVegTilleggForIdentOperationCompleted, userState);
        }
        
        private void OnfindVegTilleggForIdentOperationCompleted(object arg) {
            if ((this.findVegTilleggForIdentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findVegTilleggForIdentCompleted(this, new findVegTilleggForIdentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findMatrikkelenhetTilleggForIdent", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindMatrikkelenhetTilleggForIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/kommunetillegg")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("matrikkelenhetTillegg", IsNullable=false)]
        public MatrikkelenhetTillegg[] findMatrikkelenhetTilleggForIdent([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/kommunetillegg")] FindMatrikkelenhetTilleggForIdentRequest FindMatrikkelenhetTilleggForIdentRequest) {
            object[] results = this.Invoke("findMatrikkelenhetTilleggForIdent", new object[] {
                        FindMatrikkelenhetTilleggForIdentRequest});
            return ((MatrikkelenhetTillegg[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindMatrikkelenhetTilleggForIdent(FindMatrikkelenhetTilleggForIdentRequest FindMatrikkelenhetTilleggForIdentRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findMatrikkelenhetTilleggForIdent", new object[] {
                        FindMatrikkelenhetTilleggForIdentRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public MatrikkelenhetTillegg[] EndfindMatrikkelenhetTilleggForIdent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MatrikkelenhetTillegg[])(results[0]));
        }
        
        /// <remarks/>
        public void findMatrikkelenhetTilleggForIdentAsync(FindMatrikkelenhetTilleggForIdentRequest FindMatrikkelenhetTilleggForIdentRequest) {
            this.findMatrikkelenhetTilleggForIdentAsync(FindMatrikkelenhetTilleggForIdentRequest, null);
        }
        
        /// <remarks/>
        public void findMatrikkelenhetTilleggForIdentAsync(FindMatrikkelenhetTilleggForIdentRequest FindMatrikkelenhetTilleggForIdentRequest, object userState) {
            if ((this.findMatrikkelenhetTilleggForIdentOperationCompleted == null)) {
                this.findMatrikkelenhetTilleggForIdentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindMatrikkelenhetTilleggForIdentOperationCompleted);
            }
            this.InvokeAsync("findMatrikkelenhetTilleggForIdent", new object[] {
                        FindMatrikkelenhetTilleggForIdentRequest}, this.findMatrikkelenhetTilleggForIdentOperationCompleted, userState);
        }
        
        private void OnfindMatrikkelenhetTilleggForIdentOperationCompleted(object arg) {
            if ((this.findMatrikkelenhetTilleggForIdentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findMatrikkelenhetTilleggForIdentCompleted(this, new findMatrikkelenhetTilleggForIdentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findAdresseTilleggForIdent", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindAdresseTilleggForIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/kommunetillegg")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("adresseTillegg", IsNullable=false)]
        public AdresseTillegg[] findAdresseTilleggForIdent([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/kommunetillegg")] FindAdresseTilleggForIdentRequest FindAdresseTilleggForIdentRequest) {
            object[] results = this.Invoke("findAdresseTilleggForIdent", new object[] {
                        FindAdresseTilleggForIdentRequest});
            return ((AdresseTillegg[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindAdresseTilleggForIdent(FindAdresseTilleggForIdentRequest FindAdresseTilleggForIdentRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findAdresseTilleggForIdent", new object[] {
                        FindAdresseTilleggForIdentRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public AdresseTillegg[] EndfindAdresseTilleggForIdent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AdresseTillegg[])(results[0]));
        }
        
        /// <remarks/>
        public void findAdresseTilleggForIdentAsync(FindAdresseTilleggForIdentRequest FindAdresseTilleggForIdentRequest) {
            this.findAdresseTilleggForIdentAsync(FindAdresseTilleggForIdentRequest, null);
        }
        
        /// <remarks/>
        public void findAdresseTilleggForIdentAsync(FindAdresseTilleggForIdentRequest FindAdresseTilleggForIdentRequest, object userState) {
            if ((this.findAdresseTilleggForIdentOperationCompleted == null)) {
                this.findAdresseTilleggForIdentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindAdresseTilleggForIdentOperationCompleted);
            }
            this.InvokeAsync("findAdresseTilleggForIdent", new object[] {
                        FindAdresseTilleggForIdentRequest}, this.findAdresseTilleggForIdentOperationCompleted, userState);
        }
        
        private void OnfindAdresseTilleggForIdentOperationCompleted(object arg) {
            if ((this.findAdresseTilleggForIdentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findAdresseTilleggForIdentCompleted(this, new findAdresseTilleggForIdentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findMatrikkelenhetTillegg", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindMatrikkelenhetTilleggResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/kommunetillegg")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("matrikkelenhetTillegg", IsNullable=false)]
        public MatrikkelenhetTillegg[] findMatrikkelenhetTillegg([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/kommunetillegg")] FindMatrikkelenhetTilleggRequest FindMatrikkelenhetTilleggRequest) {
            object[] results = this.Invoke("findMatrikkelenhetTillegg", new object[] {
                        FindMatrikkelenhetTilleggRequest});
            return ((MatrikkelenhetTillegg[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindMatrikkelenhetTillegg(FindMatrikkelenhetTilleggRequest FindMatrikkelenhetTilleggRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findMatrikkelenhetTillegg", new object[] {
                        FindMatrikkelenhetTilleggRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public MatrikkelenhetTillegg[] EndfindMatrikkelenhetTillegg(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MatrikkelenhetTillegg[])(results[0]));
        }
        
        /// <remarks/>
        public void findMatrikkelenhetTilleggAsync(FindMatrikkelenhetTilleggRequest FindMatrikkelenhetTilleggRequest) {
            this.findMatrikkelenhetTilleggAsync(FindMatrikkelenhetTilleggRequest, null);
        }
        
        /// <remarks/>
        public void findMatrikkelenhetTilleggAsync(FindMatrikkelenhetTilleggRequest FindMatrikkelenhetTilleggRequest, object userState) {
            if ((this.findMatrikkelenhetTilleggOperationCompleted == null)) {
                this.findMatrikkelenhetTilleggOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindMatrikkelenhetTilleggOperationCompleted);
            }
            this.InvokeAsync("findMatrikkelenhetTillegg", new object[] {
                        FindMatrikkelenhetTilleggRequest}, this.findMatrikkelenhetTilleggOperationCompleted, userState);
        }
        
        private void OnfindMatrikkelenhetTilleggOperationCompleted(object arg) {
            if ((this.findMatrikkelenhetTilleggCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findMatrikkelenhetTilleggCompleted(this, new findMatrikkelenhetTilleggCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findAdresseTillegg", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindAdresseTilleggResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/kommunetillegg")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("adresseTillegg", IsNullable=false)]
        public AdresseTillegg[] findAdresseTillegg([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/kommunetillegg")] FindAdresseTilleggRequest FindAdresseTilleggRequest) {
            object[] results = this.Invoke("findAdresseTillegg", new object[] {
                        FindAdresseTilleggRequest});
            return ((AdresseTillegg[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindAdresseTillegg(FindAdresseTilleggRequest FindAdresseTilleggRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findAdresseTillegg", new object[] {
                        FindAdresseTilleggRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public AdresseTillegg[] EndfindAdresseTillegg(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AdresseTillegg[])(results[0]));
        }
        
        /// <remarks/>
        public void findAdresseTilleggAsync(FindAdresseTilleggRequest FindAdresseTilleggRequest) {
            this.findAdresseTilleggAsync(FindAdresseTilleggRequest, null);
        }
        
        /// <remarks/>
        public void findAdresseTilleggAsync(FindAdresseTilleggRequest FindAdresseTilleggRequest, object userState) {
            if ((this.findAdresseTilleggOperationCompleted == null)) {
                this.findAdresseTilleggOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindAdresseTilleggOperationCompleted);
            }
            this.InvokeAsync("findAdresseTillegg", new object[] {
                        FindAdresseTilleggRequest}, this.findAdresseTilleggOperationCompleted, userState);
        }
        
        private void OnfindAdresseTilleggOperationCompleted(object arg) {
            if ((this.findAdresseTilleggCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findAdresseTilleggCompleted(this, new findAdresseTilleggCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findBygningTilleggForIdent", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindBygningTilleggForIdentResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/kommunetillegg")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("bygningTillegg", IsNullable=false)]
        public BygningTillegg[] findBygningTilleggForIdent([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/kommunetillegg")] FindBygningTilleggForIdentRequest FindBygningTilleggForIdentRequest) {
            object[] results = this.Invoke("findBygningTilleggForIdent", new object[] {
                        FindBygningTilleggForIdentRequest});
            return ((BygningTillegg[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindBygningTilleggForIdent(FindBygningTilleggForIdentRequest FindBygningTilleggForIdentRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findBygningTilleggForIdent", new object[] {
                        FindBygningTilleggForIdentRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public BygningTillegg[] EndfindBygningTilleggForIdent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((BygningTillegg[])(results[0]));
        }
        
        /// <remarks/>
        public void findBygningTilleggForIdentAsync(FindBygningTilleggForIdentRequest FindBygningTilleggForIdentRequest) {
            this.findBygningTilleggForIdentAsync(FindBygningTilleggForIdentRequest, null);
        }
        
        /// <remarks/>
        public void findBygningTilleggForIdentAsync(FindBygningTilleggForIdentRequest FindBygningTilleggForIdentRequest, object userState) {
            if ((this.findBygningTilleggForIdentOperationCompleted == null)) {
                this.findBygningTilleggForIdentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindBygningTilleggForIdentOperationCompleted);
            }
            this.InvokeAsync("findBygningTilleggForIdent", new object[] {
                        FindBygningTilleggForIdentRequest}, this.findBygningTilleggForIdentOperationCompleted, userState);
        }
        
        private void OnfindBygningTilleggForIdentOperationCompleted(object arg) {
            if ((this.findBygningTilleggForIdentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findBygningTilleggForIdentCompleted(this, new findBygningTilleggForIdentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findBygningTillegg", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindBygningTilleggResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/kommunetillegg")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("bygningTillegg", IsNullable=false)]
        public BygningTillegg[] findBygningTillegg([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/kommunetillegg")] FindBygningTilleggRequest FindBygningTilleggRequest) {
            object[] results = this.Invoke("findBygningTillegg", new object[] {
                        FindBygningTilleggRequest});
            return ((BygningTillegg[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindBygningTillegg(FindBygningTilleggRequest FindBygningTilleggRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findBygningTillegg", new object[] {
                        FindBygningTilleggRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public BygningTillegg[] EndfindBygningTillegg(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((BygningTillegg[])(results[0]));
        }
        
        /// <remarks/>
        public void findBygningTilleggAsync(FindBygningTilleggRequest FindBygningTilleggRequest) {
            this.findBygningTilleggAsync(FindBygningTilleggRequest, null);
        }
        
        /// <remarks/>
        public void findBygningTilleggAsync(FindBygningTilleggRequest FindBygningTilleggRequest, object userState) {
            if ((this.findBygningTilleggOperationCompleted == null)) {
                this.findBygningTilleggOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindBygningTilleggOperationCompleted);
            }
            this.InvokeAsync("findBygningTillegg", new object[] {
                        FindBygningTilleggRequest}, this.findBygningTilleggOperationCompleted, userState);
        }

        private void OnfindBygningTilleggOperationCompleted(object arg) {
            if ((this.findBygningTilleggCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findBygningTilleggCompleted(this, new findBygningTilleggCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/kommunetillegg")]
    public partial class FindVegTilleggForIdentRequest {
        
        private VegIdent[] vegIdentField;
        
        private MatrikkelContext matrikkelContextField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vegIdent")]
        public VegIdent[] vegIdent {
            get {
                return this.vegIdentField;
            }
            set {
                this.vegIdentField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/kommunetillegg")]
    public partial class FindMatrikkelenhetTilleggForIdentRequest {
        
        private MatrikkelenhetIdent[] matrikkelenhetIdentField;
        
        private MatrikkelContext matrikkelContextField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("matrikkelenhetIdent")]
        public MatrikkelenhetIdent[] matrikkelenhetIdent {
            get {
                return this.matrikkelenhetIdentField;
            }
            set {
                this.matrikkelenhetIdentField = value;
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
