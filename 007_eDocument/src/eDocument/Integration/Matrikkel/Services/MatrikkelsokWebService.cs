namespace eDocument.Integration.Matrikkel.Services {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelsok")]
    public class FindAdresserRequest {
        
        private AdressesokModel adressesokModelField;
        
        private MatrikkelContext matrikkelContextField;
        
        /// <remarks/>
        public AdressesokModel adressesokModel {
            get {
                return this.adressesokModelField;
            }
            set {
                this.adressesokModelField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelsok")]
    public class FindBygningerRequest {
        
        private BygningsokModel bygningsokModelField;
        
        private MatrikkelContext matrikkelContextField;
        
        /// <remarks/>
        public BygningsokModel bygningsokModel {
            get {
                return this.bygningsokModelField;
            }
            set {
                this.bygningsokModelField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelsok")]
    public class FindMatrikkelenheterForSammensattSokRequest {
        
        private MatrikkelenhetSammensattSokModel[] matrikkelenhetSammensattSokModelField;
        
        private MatrikkelContext matrikkelContextField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("matrikkelenhetSammensattSokModel")]
        public MatrikkelenhetSammensattSokModel[] matrikkelenhetSammensattSokModel {
            get {
                return this.matrikkelenhetSammensattSokModelField;
            }
            set {
                this.matrikkelenhetSammensattSokModelField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelsok")]
    public class FindElementerForTekstbasertSokRequest {
        
        private string sokeStrengField;
        
        private string parametreField;
        
        private string[] returFelterField;
        
        private int startPosisjonField;
        
        private bool startPosisjonFieldSpecified;
        
        private MatrikkelContext matrikkelContextField;
        
        /// <remarks/>
        public string sokeStreng {
            get {
                return this.sokeStrengField;
            }
            set {
                this.sokeStrengField = value;
            }
        }
        
        /// <remarks/>
        public string parametre {
            get {
                return this.parametreField;
            }
            set {
                this.parametreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("returFelter")]
        public string[] returFelter {
            get {
                return this.returFelterField;
            }
            set {
                this.returFelterField = value;
            }
        }
        
        /// <remarks/>
        public int startPosisjon {
            get {
                return this.startPosisjonField;
            }
            set {
                this.startPosisjonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startPosisjonSpecified {
            get {
                return this.startPosisjonFieldSpecified;
            }
            set {
                this.startPosisjonFieldSpecified = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelsok")]
    public class FindMatrikkelenheterRequest {
        
        private MatrikkelenhetsokModel matrikkelenhetsokModelField;
        
        private MatrikkelContext matrikkelContextField;
        
        /// <remarks/>
        public MatrikkelenhetsokModel matrikkelenhetsokModel {
            get {
                return this.matrikkelenhetsokModelField;
            }
            set {
                this.matrikkelenhetsokModelField = value;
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class findMatrikkelenheterForSammensattSokCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal findMatrikkelenheterForSammensattSokCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Matrikkelenhet[][] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Matrikkelenhet[][])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MatrikkelsokWebServiceSoapBinding", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/service/matrikkelsok")]
    public class MatrikkelsokWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback findAdresserOperationCompleted;
        
        private System.Threading.SendOrPostCallback findBygningerOperationCompleted;
        
        private System.Threading.SendOrPostCallback findMatrikkelenheterForSammensattSokOperationCompleted;
        
        private System.Threading.SendOrPostCallback findElementerForTekstbasertSokOperationCompleted;
        
        private System.Threading.SendOrPostCallback findMatrikkelenheterOperationCompleted;
        
        /// <remarks/>
        public MatrikkelsokWebService() {
            this.Url = "https://www.matrikkel.no:443/innsynapi_v3/matrikkelsok/MatrikkelsokWebService";
        }
        
        /// <remarks/>
        public event findAdresserCompletedEventHandler findAdresserCompleted;
        
        /// <remarks/>
        public event findBygningerCompletedEventHandler findBygningerCompleted;
        
        /// <remarks/>
        public event findMatrikkelenheterForSammensattSokCompletedEventHandler findMatrikkelenheterForSammensattSokCompleted;
        
        /// <remarks/>
        public event findElementerForTekstbasertSokCompletedEventHandler findElementerForTekstbasertSokCompleted;
        
        /// <remarks/>
        public event findMatrikkelenheterCompletedEventHandler findMatrikkelenheterCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findAdresser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindAdresserResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelsok")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("adresse", IsNullable=false)]
        public Adresse[] findAdresser([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelsok")] FindAdresserRequest FindAdresserRequest) {
            object[] results = this.Invoke("findAdresser", new object[] {
                        FindAdresserRequest});
            return ((Adresse[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindAdresser(FindAdresserRequest FindAdresserRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findAdresser", new object[] {
                        FindAdresserRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public Adresse[] EndfindAdresser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Adresse[])(results[0]));
        }
        
        /// <remarks/>
        public void findAdresserAsync(FindAdresserRequest FindAdresserRequest) {
            this.findAdresserAsync(FindAdresserRequest, null);
        }
        
        /// <remarks/>
        public void findAdresserAsync(FindAdresserRequest FindAdresserRequest, object userState) {
            if ((this.findAdresserOperationCompleted == null)) {
                this.findAdresserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindAdresserOperationCompleted);
            }
            this.InvokeAsync("findAdresser", new object[] {
                        FindAdresserRequest}, this.findAdresserOperationCompleted, userState);
        }
        
        private void OnfindAdresserOperationCompleted(object arg) {
            if ((this.findAdresserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findAdresserCompleted(this, new findAdresserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findBygninger", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindBygningerResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelsok")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("bygg", IsNullable=false)]
        public Bygg[] findBygninger([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelsok")] FindBygningerRequest FindBygningerRequest) {
            object[] results = this.Invoke("findBygninger", new object[] {
                        FindBygningerRequest});
            return ((Bygg[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindBygninger(FindBygningerRequest FindBygningerRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findBygninger", new object[] {
                        FindBygningerRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bygg[] EndfindBygninger(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bygg[])(results[0]));
        }
        
        /// <remarks/>
        public void findBygningerAsync(FindBygningerRequest FindBygningerRequest) {
            this.findBygningerAsync(FindBygningerRequest, null);
        }
        
        /// <remarks/>
        public void findBygningerAsync(FindBygningerRequest FindBygningerRequest, object userState) {
            if ((this.findBygningerOperationCompleted == null)) {
                this.findBygningerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindBygningerOperationCompleted);
            }
            this.InvokeAsync("findBygninger", new object[] {
                        FindBygningerRequest}, this.findBygningerOperationCompleted, userState);
        }
        
        private void OnfindBygningerOperationCompleted(object arg) {
            if ((this.findBygningerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findBygningerCompleted(this, new findBygningerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findMatrikkelenheterForSammensattSok", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindMatrikkelenheterForSammensattSokResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelsok")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("SammensattSokResultat", IsNullable=false)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("matrikkelenhet", IsNullable=false, NestingLevel=1)]
        public Matrikkelenhet[][] findMatrikkelenheterForSammensattSok([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelsok")] FindMatrikkelenheterForSammensattSokRequest FindMatrikkelenheterForSammensattSokRequest) {
            object[] results = this.Invoke("findMatrikkelenheterForSammensattSok", new object[] {
                        FindMatrikkelenheterForSammensattSokRequest});
            return ((Matrikkelenhet[][])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindMatrikkelenheterForSammensattSok(FindMatrikkelenheterForSammensattSokRequest FindMatrikkelenheterForSammensattSokRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findMatrikkelenheterForSammensattSok", new object[] {
                        FindMatrikkelenheterForSammensattSokRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public Matrikkelenhet[][] EndfindMatrikkelenheterForSammensattSok(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Matrikkelenhet[][])(results[0]));
        }
        
        /// <remarks/>
        public void findMatrikkelenheterForSammensattSokAsync(FindMatrikkelenheterForSammensattSokRequest FindMatrikkelenheterForSammensattSokRequest) {
            this.findMatrikkelenheterForSammensattSokAsync(FindMatrikkelenheterForSammensattSokRequest, null);
        }
        
        /// <remarks/>
        public void findMatrikkelenheterForSammensattSokAsync(FindMatrikkelenheterForSammensattSokRequest FindMatrikkelenheterForSammensattSokRequest, object userState) {
            if ((this.findMatrikkelenheterForSammensattSokOperationCompleted == null)) {
                this.findMatrikkelenheterForSammensattSokOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindMatrikkelenheterForSammensattSokOperationCompleted);
            }
            this.InvokeAsync("findMatrikkelenheterForSammensattSok", new object[] {
                        FindMatrikkelenheterForSammensattSokRequest}, this.findMatrikkelenheterForSammensattSokOperationCompleted, userState);
        }
        
        private void OnfindMatrikkelenheterForSammensattSokOperationCompleted(object arg) {
            if ((this.findMatrikkelenheterForSammensattSokCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findMatrikkelenheterForSammensattSokCompleted(this, new findMatrikkelenheterForSammensattSokCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findElementerForTekstbasertSok", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindElementerForTekstbasertSokResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelsok")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("info", IsNullable=false)]
        public string[] findElementerForTekstbasertSok([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelsok")] FindElementerForTekstbasertSokRequest FindElementerForTekstbasertSokRequest) {
            object[] results = this.Invoke("findElementerForTekstbasertSok", new object[] {
                        FindElementerForTekstbasertSokRequest});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindElementerForTekstbasertSok(FindElementerForTekstbasertSokRequest FindElementerForTekstbasertSokRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findElementerForTekstbasertSok", new object[] {
                        FindElementerForTekstbasertSokRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndfindElementerForTekstbasertSok(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void findElementerForTekstbasertSokAsync(FindElementerForTekstbasertSokRequest FindElementerForTekstbasertSokRequest) {
            this.findElementerForTekstbasertSokAsync(FindElementerForTekstbasertSokRequest, null);
        }
        
        /// <remarks/>
        public void findElementerForTekstbasertSokAsync(FindElementerForTekstbasertSokRequest FindElementerForTekstbasertSokRequest, object userState) {
            if ((this.findElementerForTekstbasertSokOperationCompleted == null)) {
                this.findElementerForTekstbasertSokOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindElementerForTekstbasertSokOperationCompleted);
            }
            this.InvokeAsync("findElementerForTekstbasertSok", new object[] {
                        FindElementerForTekstbasertSokRequest}, this.findElementerForTekstbasertSokOperationCompleted, userState);
        }
        
        private void OnfindElementerForTekstbasertSokOperationCompleted(object arg) {
            if ((this.findElementerForTekstbasertSokCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findElementerForTekstbasertSokCompleted(this, new findElementerForTekstbasertSokCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("findMatrikkelenheter", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("FindMatrikkelenheterResponse", Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelsok")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("matrikkelenhet", IsNullable=false)]
        public Matrikkelenhet[] findMatrikkelenheter([System.Xml.Serialization.XmlElementAttribute(Namespace="http://matrikkel.statkart.no/eksternapi/innsyn/v3/modell/matrikkelsok")] FindMatrikkelenheterRequest FindMatrikkelenheterRequest) {
            object[] results = this.Invoke("findMatrikkelenheter", new object[] {
                        FindMatrikkelenheterRequest});
            return ((Matrikkelenhet[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginfindMatrikkelenheter(FindMatrikkelenheterRequest FindMatrikkelenheterRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findMatrikkelenheter", new object[] {
                        FindMatrikkelenheterRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public Matrikkelenhet[] EndfindMatrikkelenheter(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Matrikkelenhet[])(results[0]));
        }
        
        /// <remarks/>
        public void findMatrikkelenheterAsync(FindMatrikkelenheterRequest FindMatrikkelenheterRequest) {
            this.findMatrikkelenheterAsync(FindMatrikkelenheterRequest, null);
        }
        
        /// <remarks/>
        public void findMatrikkelenheterAsync(FindMatrikkelenheterRequest FindMatrikkelenheterRequest, object userState) {
            if ((this.findMatrikkelenheterOperationCompleted == null)) {
                this.findMatrikkelenheterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindMatrikkelenheterOperationCompleted);
            }
            this.InvokeAsync("findMatrikkelenheter", new object[] {
                        FindMatrikkelenheterRequest}, this.findMatrikkelenheterOperationCompleted, userState);
        }
        
        private void OnfindMatrikkelenheterOperationCompleted(object arg) {
            if ((this.findMatrikkelenheterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findMatrikkelenheterCompleted(this, new findMatrikkelenheterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
