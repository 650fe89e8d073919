#pragma warning disable 1591

namespace eDocument.ValnoTec.no.valnotec.ws {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="grunndataWSPort", Namespace="http://www.valnotec.no/webservices")]
    public class ErFrService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback hentKonsernOperationCompleted;
        
        private System.Threading.SendOrPostCallback hentProkuraSignaturOperationCompleted;
        
        private System.Threading.SendOrPostCallback hentKontaktdataOperationCompleted;
        
        private System.Threading.SendOrPostCallback hentEndringsloggOperationCompleted;
        
        private System.Threading.SendOrPostCallback hentEnBedriftVirksomhetOperationCompleted;
        
        private System.Threading.SendOrPostCallback hentOpplTilknRegisterOperationCompleted;
        
        private System.Threading.SendOrPostCallback hentBasisdataMiniOperationCompleted;
        
        private System.Threading.SendOrPostCallback hentSaerligeOpplysningerOperationCompleted;
        
        private System.Threading.SendOrPostCallback hentRollerOperationCompleted;
        
        private System.Threading.SendOrPostCallback hentBasisdataOperationCompleted;
        
        private System.Threading.SendOrPostCallback hentBedrifterVirksomheterOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public ErFrService() {
            // The setting "valnotec.url" points the client at another address (a test or local stand-in).
            this.Url = System.Configuration.ConfigurationManager.AppSettings["valnotec.url"] ?? "http://ws.valnotec.no:80/grunndataWS/";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event hentKonsernCompletedEventHandler hentKonsernCompleted;
        
        /// <remarks/>
        public event hentProkuraSignaturCompletedEventHandler hentProkuraSignaturCompleted;
        
        /// <remarks/>
        public event hentKontaktdataCompletedEventHandler hentKontaktdataCompleted;
        
        /// <remarks/>
        public event hentEndringsloggCompletedEventHandler hentEndringsloggCompleted;
        
        /// <remarks/>
        public event hentEnBedriftVirksomhetCompletedEventHandler hentEnBedriftVirksomhetCompleted;
        
        /// <remarks/>
        public event hentOpplTilknRegisterCompletedEventHandler hentOpplTilknRegisterCompleted;
        
        /// <remarks/>
        public event hentBasisdataMiniCompletedEventHandler hentBasisdataMiniCompleted;
        
        /// <remarks/>
        public event hentSaerligeOpplysningerCompletedEventHandler hentSaerligeOpplysningerCompleted;
        
        /// <remarks/>
        public event hentRollerCompletedEventHandler hentRollerCompleted;
        
        /// <remarks/>
        public event hentBasisdataCompletedEventHandler hentBasisdataCompleted;
        
        /// <remarks/>
        public event hentBedrifterVirksomheterCompletedEventHandler hentBedrifterVirksomheterCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.valnotec.no/webservices", ResponseNamespace="http://www.valnotec.no/webservices")]
        [return: System.Xml.Serialization.SoapElementAttribute("Result")]
        public string hentKonsern(string Brukernavn, string Passord, string Organisasjonsnummer) {
            object[] results = this.Invoke("hentKonsern", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginhentKonsern(string Brukernavn, string Passord, string Organisasjonsnummer, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hentKonsern", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndhentKonsern(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void hentKonsernAsync(string Brukernavn, string Passord, string Organisasjonsnummer) {
            this.hentKonsernAsync(Brukernavn, Passord, Organisasjonsnummer, null);
        }
        
        /// <remarks/>
        public void hentKonsernAsync(string Brukernavn, string Passord, string Organisasjonsnummer, object userState) {
            if ((this.hentKonsernOperationCompleted == null)) {
                this.hentKonsernOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentKonsernOperationCompleted);
            }
            this.InvokeAsync("hentKonsern", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer}, this.hentKonsernOperationCompleted, userState);
        }
        
        private void OnhentKonsernOperationCompleted(object arg) {
            if ((this.hentKonsernCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentKonsernCompleted(this, new hentKonsernCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.valnotec.no/webservices", ResponseNamespace="http://www.valnotec.no/webservices")]
        [return: System.Xml.Serialization.SoapElementAttribute("Result")]
        public string hentProkuraSignatur(string Brukernavn, string Passord, string Organisasjonsnummer) {
            object[] results = this.Invoke("hentProkuraSignatur", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginhentProkuraSignatur(string Brukernavn, string Passord, string Organisasjonsnummer, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hentProkuraSignatur", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndhentProkuraSignatur(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void hentProkuraSignaturAsync(string Brukernavn, string Passord, string Organisasjonsnummer) {
            this.hentProkuraSignaturAsync(Brukernavn, Passord, Organisasjonsnummer, null);
        }
        
        /// <remarks/>
        public void hentProkuraSignaturAsync(string Brukernavn, string Passord, string Organisasjonsnummer, object userState) {
            if ((this.hentProkuraSignaturOperationCompleted == null)) {
                this.hentProkuraSignaturOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentProkuraSignaturOperationCompleted);
            }
            this.InvokeAsync("hentProkuraSignatur", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer}, this.hentProkuraSignaturOperationCompleted, userState);
        }
        
        private void OnhentProkuraSignaturOperationCompleted(object arg) {
            if ((this.hentProkuraSignaturCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentProkuraSignaturCompleted(this, new hentProkuraSignaturCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.valnotec.no/webservices", ResponseNamespace="http://www.valnotec.no/webservices")]
        [return: System.Xml.Serialization.SoapElementAttribute("Result")]
        public string hentKontaktdata(string Brukernavn, string Passord, string Organisasjonsnummer) {
            object[] results = this.Invoke("hentKontaktdata", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginhentKontaktdata(string Brukernavn, string Passord, string Organisasjonsnummer, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hentKontaktdata", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndhentKontaktdata(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void hentKontaktdataAsync(string Brukernavn, string Passord, string Organisasjonsnummer) {
            this.hentKontaktdataAsync(Brukernavn, Passord, Organisasjonsnummer, null);
        }
        
        /// <remarks/>
        public void hentKontaktdataAsync(string Brukernavn, string Passord, string Organisasjonsnummer, object userState) {
            if ((this.hentKontaktdataOperationCompleted == null)) {
                this.hentKontaktdataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentKontaktdataOperationCompleted);
            }
            this.InvokeAsync("hentKontaktdata", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer}, this.hentKontaktdataOperationCompleted, userState);
        }
        
        private void OnhentKontaktdataOperationCompleted(object arg) {
            if ((this.hentKontaktdataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentKontaktdataCompleted(this, new hentKontaktdataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.valnotec.no/webservices", ResponseNamespace="http://www.valnotec.no/webservices")]
        [return: System.Xml.Serialization.SoapElementAttribute("Result")]
        public string hentEndringslogg(string Brukernavn, string Passord) {
            object[] results = this.Invoke("hentEndringslogg", new object[] {
                        Brukernavn,
                        Passord});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginhentEndringslogg(string Brukernavn, string Passord, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hentEndringslogg", new object[] {
                        Brukernavn,
                        Passord}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndhentEndringslogg(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void hentEndringsloggAsync(string Brukernavn, string Passord) {
            this.hentEndringsloggAsync(Brukernavn, Passord, null);
        }
        
        /// <remarks/>
        public void hentEndringsloggAsync(string Brukernavn, string Passord, object userState) {
            if ((this.hentEndringsloggOperationCompleted == null)) {
                this.hentEndringsloggOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentEndringsloggOperationCompleted);
            }
            this.InvokeAsync("hentEndringslogg", new object[] {
                        Brukernavn,
                        Passord}, this.hentEndringsloggOperationCompleted, userState);
        }
        
        private void OnhentEndringsloggOperationCompleted(object arg) {
            if ((this.hentEndringsloggCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentEndringsloggCompleted(this, new hentEndringsloggCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.valnotec.no/webservices", ResponseNamespace="http://www.valnotec.no/webservices")]
        [return: System.Xml.Serialization.SoapElementAttribute("Result")]
        public string hentEnBedriftVirksomhet(string Brukernavn, string Passord, string Organisasjonsnummer) {
            object[] results = this.Invoke("hentEnBedriftVirksomhet", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginhentEnBedriftVirksomhet(string Brukernavn, string Passord, string Organisasjonsnummer, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hentEnBedriftVirksomhet", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndhentEnBedriftVirksomhet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void hentEnBedriftVirksomhetAsync(string Brukernavn, string Passord, string Organisasjonsnummer) {
            this.hentEnBedriftVirksomhetAsync(Brukernavn, Passord, Organisasjonsnummer, null);
        }
        
        /// <remarks/>
        public void hentEnBedriftVirksomhetAsync(string Brukernavn, string Passord, string Organisasjonsnummer, object userState) {
            if ((this.hentEnBedriftVirksomhetOperationCompleted == null)) {
                this.hentEnBedriftVirksomhetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentEnBedriftVirksomhetOperationCompleted);
            }
            this.InvokeAsync("hentEnBedriftVirksomhet", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer}, this.hentEnBedriftVirksomhetOperationCompleted, userState);
        }
        
        private void OnhentEnBedriftVirksomhetOperationCompleted(object arg) {
            if ((this.hentEnBedriftVirksomhetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentEnBedriftVirksomhetCompleted(this, new hentEnBedriftVirksomhetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.valnotec.no/webservices", ResponseNamespace="http://www.valnotec.no/webservices")]
        [return: System.Xml.Serialization.SoapElementAttribute("Result")]
        public string hentOpplTilknRegister(string Brukernavn, string Passord, string Organisasjonsnummer) {
            object[] results = this.Invoke("hentOpplTilknRegister", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginhentOpplTilknRegister(string Brukernavn, string Passord, string Organisasjonsnummer, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hentOpplTilknRegister", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndhentOpplTilknRegister(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void hentOpplTilknRegisterAsync(string Brukernavn, string Passord, string Organisasjonsnummer) {
            this.hentOpplTilknRegisterAsync(Brukernavn, Passord, Organisasjonsnummer, null);
        }
        
        /// <remarks/>
        public void hentOpplTilknRegisterAsync(string Brukernavn, string Passord, string Organisasjonsnummer, object userState) {
            if ((this.hentOpplTilknRegisterOperationCompleted == null)) {
                this.hentOpplTilknRegisterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentOpplTilknRegisterOperationCompleted);
            }
            this.InvokeAsync("hentOpplTilknRegister", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer}, this.hentOpplTilknRegisterOperationCompleted, userState);
        }
        
        private void OnhentOpplTilknRegisterOperationCompleted(object arg) {
            if ((this.hentOpplTilknRegisterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentOpplTilknRegisterCompleted(this, new hentOpplTilknRegisterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.valnotec.no/webservices", ResponseNamespace="http://www.valnotec.no/webservices")]
        [return: System.Xml.Serialization.SoapElementAttribute("Result")]
        public string hentBasisdataMini(string Brukernavn, string Passord, string Organisasjonsnummer) {
            object[] results = this.Invoke("hentBasisdataMini", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginhentBasisdataMini(string Brukernavn, string Passord, string Organisasjonsnummer, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hentBasisdataMini", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndhentBasisdataMini(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void hentBasisdataMiniAsync(string Brukernavn, string Passord, string Organisasjonsnummer) {
            this.hentBasisdataMiniAsync(Brukernavn, Passord, Organisasjonsnummer, null);
        }
        
        /// <remarks/>
        public void hentBasisdataMiniAsync(string Brukernavn, string Passord, string Organisasjonsnummer, object userState) {
            if ((this.hentBasisdataMiniOperationCompleted == null)) {
                this.hentBasisdataMiniOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentBasisdataMiniOperationCompleted);
            }
            this.InvokeAsync("hentBasisdataMini", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer}, this.hentBasisdataMiniOperationCompleted, userState);
        }
        
        private void OnhentBasisdataMiniOperationCompleted(object arg) {
            if ((this.hentBasisdataMiniCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentBasisdataMiniCompleted(this, new hentBasisdataMiniCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.valnotec.no/webservices", ResponseNamespace="http://www.valnotec.no/webservices")]
        [return: System.Xml.Serialization.SoapElementAttribute("Result")]
        public string hentSaerligeOpplysninger(string Brukernavn, string Passord, string Organisasjonsnummer) {
            object[] results = this.Invoke("hentSaerligeOpplysninger", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginhentSaerligeOpplysninger(string Brukernavn, string Passord, string Organisasjonsnummer, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hentSaerligeOpplysninger", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndhentSaerligeOpplysninger(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void hentSaerligeOpplysningerAsync(string Brukernavn, string Passord, string Organisasjonsnummer) {
            this.hentSaerligeOpplysningerAsync(Brukernavn, Passord, Organisasjonsnummer, null);
        }
        
        /// <remarks/>
        public void hentSaerligeOpplysningerAsync(string Brukernavn, string Passord, string Organisasjonsnummer, object userState) {
            if ((this.hentSaerligeOpplysningerOperationCompleted == null)) {
                this.hentSaerligeOpplysningerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentSaerligeOpplysningerOperationCompleted);
            }
            this.InvokeAsync("hentSaerligeOpplysninger", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer}, this.hentSaerligeOpplysningerOperationCompleted, userState);
        }
        
        private void OnhentSaerligeOpplysningerOperationCompleted(object arg) {
            if ((this.hentSaerligeOpplysningerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentSaerligeOpplysningerCompleted(this, new hentSaerligeOpplysningerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.valnotec.no/webservices", ResponseNamespace="http://www.valnotec.no/webservices")]
        [return: System.Xml.Serialization.SoapElementAttribute("Result")]
        public string hentRoller(string Brukernavn, string Passord, string Organisasjonsnummer) {
            object[] results = this.Invoke("hentRoller", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginhentRoller(string Brukernavn, string Passord, string Organisasjonsnummer, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hentRoller", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndhentRoller(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void hentRollerAsync(string Brukernavn, string Passord, string Organisasjonsnummer) {
            this.hentRollerAsync(Brukernavn, Passord, Organisasjonsnummer, null);
        }
        
        /// <remarks/>
        public void hentRollerAsync(string Brukernavn, string Passord, string Organisasjonsnummer, object userState) {
            if ((this.hentRollerOperationCompleted == null)) {
                this.hentRollerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentRollerOperationCompleted);
            }
            this.InvokeAsync("hentRoller", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer}, this.hentRollerOperationCompleted, userState);
        }
        
        private void OnhentRollerOperationCompleted(object arg) {
            if ((this.hentRollerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentRollerCompleted(this, new hentRollerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.valnotec.no/webservices", ResponseNamespace="http://www.valnotec.no/webservices")]
        [return: System.Xml.Serialization.SoapElementAttribute("Result")]
        public string hentBasisdata(string Brukernavn, string Passord, string Organisasjonsnummer) {
            object[] results = this.Invoke("hentBasisdata", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginhentBasisdata(string Brukernavn, string Passord, string Organisasjonsnummer, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hentBasisdata", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndhentBasisdata(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void hentBasisdataAsync(string Brukernavn, string Passord, string Organisasjonsnummer) {
            this.hentBasisdataAsync(Brukernavn, Passord, Organisasjonsnummer, null);
        }
        
        /// <remarks/>
        public void hentBasisdataAsync(string Brukernavn, string Passord, string Organisasjonsnummer, object userState) {
            if ((this.hentBasisdataOperationCompleted == null)) {
                this.hentBasisdataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentBasisdataOperationCompleted);
            }
            this.InvokeAsync("hentBasisdata", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer}, this.hentBasisdataOperationCompleted, userState);
        }
        
        private void OnhentBasisdataOperationCompleted(object arg) {
            if ((this.hentBasisdataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentBasisdataCompleted(this, new hentBasisdataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.valnotec.no/webservices", ResponseNamespace="http://www.valnotec.no/webservices")]
        [return: System.Xml.Serialization.SoapElementAttribute("Result")]
        public string hentBedrifterVirksomheter(string Brukernavn, string Passord, string Organisasjonsnummer) {
            object[] results = this.Invoke("hentBedrifterVirksomheter", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginhentBedrifterVirksomheter(string Brukernavn, string Passord, string Organisasjonsnummer, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hentBedrifterVirksomheter", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndhentBedrifterVirksomheter(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void hentBedrifterVirksomheterAsync(string Brukernavn, string Passord, string Organisasjonsnummer) {
            this.hentBedrifterVirksomheterAsync(Brukernavn, Passord, Organisasjonsnummer, null);
        }
        
        /// <remarks/>
        public void hentBedrifterVirksomheterAsync(string Brukernavn, string Passord, string Organisasjonsnummer, object userState) {
            if ((this.hentBedrifterVirksomheterOperationCompleted == null)) {
                this.hentBedrifterVirksomheterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentBedrifterVirksomheterOperationCompleted);
            }
            this.InvokeAsync("hentBedrifterVirksomheter", new object[] {
                        Brukernavn,
                        Passord,
                        Organisasjonsnummer}, this.hentBedrifterVirksomheterOperationCompleted, userState);
        }
        
        private void OnhentBedrifterVirksomheterOperationCompleted(object arg) {
            if ((this.hentBedrifterVirksomheterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentBedrifterVirksomheterCompleted(this, new hentBedrifterVirksomheterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    public delegate void hentKonsernCompletedEventHandler(object sender, hentKonsernCompletedEventArgs e);
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class hentKonsernCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal hentKonsernCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void hentProkuraSignaturCompletedEventHandler(object sender, hentProkuraSignaturCompletedEventArgs e);
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class hentProkuraSignaturCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal hentProkuraSignaturCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void hentKontaktdataCompletedEventHandler(object sender, hentKontaktdataCompletedEventArgs e);
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class hentKontaktdataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal hentKontaktdataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void hentEndringsloggCompletedEventHandler(object sender, hentEndringsloggCompletedEventArgs e);
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class hentEndringsloggCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal hentEndringsloggCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void hentEnBedriftVirksomhetCompletedEventHandler(object sender, hentEnBedriftVirksomhetCompletedEventArgs e);
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class hentEnBedriftVirksomhetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal hentEnBedriftVirksomhetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void hentOpplTilknRegisterCompletedEventHandler(object sender, hentOpplTilknRegisterCompletedEventArgs e);
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class hentOpplTilknRegisterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal hentOpplTilknRegisterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void hentBasisdataMiniCompletedEventHandler(object sender, hentBasisdataMiniCompletedEventArgs e);
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class hentBasisdataMiniCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal hentBasisdataMiniCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void hentSaerligeOpplysningerCompletedEventHandler(object sender, hentSaerligeOpplysningerCompletedEventArgs e);
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class hentSaerligeOpplysningerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal hentSaerligeOpplysningerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void hentRollerCompletedEventHandler(object sender, hentRollerCompletedEventArgs e);
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class hentRollerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal hentRollerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void hentBasisdataCompletedEventHandler(object sender, hentBasisdataCompletedEventArgs e);
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class hentBasisdataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal hentBasisdataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void hentBedrifterVirksomheterCompletedEventHandler(object sender, hentBedrifterVirksomheterCompletedEventArgs e);
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class hentBedrifterVirksomheterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal hentBedrifterVirksomheterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
