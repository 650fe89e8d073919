namespace eDocument.Integration.Dsf.Proxy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="dsfBinding", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10" +
        "/DetSentraleFolkeregister1_4.wsdl")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(feil))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SjekkResept))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MESSAGE9))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DEBITERINGSINFO9))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(METADATA9))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DEBITERINGSINFO8))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(METADATA8))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DEBITERINGSINFO7))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(METADATA7))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DEBITERINGSINFO6))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(METADATA6))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DEBITERINGSINFO5))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(METADATA5))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DEBITERINGSINFO4))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(METADATA4))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DEBITERINGSINFO3))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(METADATA3))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DEBITERINGSINFO2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(METADATA2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DEBITERINGSINFO1))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(METADATA1))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DEBITERINGSINFO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(METADATA))]
    public class DSFService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private Brukersesjon brukersesjonValueField;
        
        private Transaksjon transaksjonValueField;
        
        private Transaksjonsinfo transaksjonsinfoValueField;
        
        private System.Threading.SendOrPostCallback hentDetaljerOperationCompleted;
        
        private System.Threading.SendOrPostCallback hentRelatertePersonerOperationCompleted;
        
        private System.Threading.SendOrPostCallback hentBarnOperationCompleted;
        
        private System.Threading.SendOrPostCallback hentEktefelleOperationCompleted;
        
        private System.Threading.SendOrPostCallback hentForeldreOperationCompleted;
        
        private System.Threading.SendOrPostCallback hentKjernefamilieOperationCompleted;
        
        private System.Threading.SendOrPostCallback hentTrefflisteOperationCompleted;
        
        private System.Threading.SendOrPostCallback hentTrefflisteAktuelleHistoriskeOperationCompleted;

        private System.Threading.SendOrPostCallback hentTrefflisteEnkelOperationCompleted;

        private System.Threading.SendOrPostCallback hentHistorikkOperationCompleted;

        private System.Threading.SendOrPostCallback hentTrefflisteHistorikkOperationCompleted;

        private System.Threading.SendOrPostCallback hentTrefflisteHistorikkEnkelOperationCompleted;

        private System.Threading.SendOrPostCallback hentTilgjengelighetskontrollOperationCompleted;

        private System.Threading.SendOrPostCallback hentFoedselsnummerkontrollOperationCompleted;

        private System.Threading.SendOrPostCallback hentAntallInnbyggereOperationCompleted;

        private System.Threading.SendOrPostCallback hentAntInnbyggereLandFylkeKommuneOperationCompleted;

        private System.Threading.SendOrPostCallback hentGatenavnOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public DSFService() {
            this.Url = global::eDocument.Integration.Properties.Settings.Default.eDocument_Integration_Dsf_Proxy_DSFService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public Brukersesjon BrukersesjonValue {
            get {
                return this.brukersesjonValueField;
            }
            set {
                this.brukersesjonValueField = value;
            }
        }
        
        /// <remarks/>
        public Transaksjon TransaksjonValue {
            get {
                return this.transaksjonValueField;
            }
            set {
                this.transaksjonValueField = value;
            }
        }
        
        /// <remarks/>
        public Transaksjonsinfo TransaksjonsinfoValue {
            get {
                return this.transaksjonsinfoValueField;
            }
            set {
                this.transaksjonsinfoValueField = value;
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
        public event hentDetaljerCompletedEventHandler hentDetaljerCompleted;
        
        /// <remarks/>
        public event hentRelatertePersonerCompletedEventHandler hentRelatertePersonerCompleted;
        
        /// <remarks/>
        public event hentBarnCompletedEventHandler hentBarnCompleted;
        
        /// <remarks/>
        public event hentEktefelleCompletedEventHandler hentEktefelleCompleted;
        
        /// <remarks/>
        public event hentForeldreCompletedEventHandler hentForeldreCompleted;
        
        /// <remarks/>
        public event hentKjernefamilieCompletedEventHandler hentKjernefamilieCompleted;
        
        /// <remarks/>
        public event hentTrefflisteCompletedEventHandler hentTrefflisteCompleted;
        
        /// <remarks/>
        public event hentTrefflisteAktuelleHistoriskeCompletedEventHandler hentTrefflisteAktuelleHistoriskeCompleted;

        /// <remarks/>
        public event hentTrefflisteEnkelCompletedEventHandler hentTrefflisteEnkelCompleted;

        /// <remarks/>
        public event hentHistorikkCompletedEventHandler hentHistorikkCompleted;

        /// <remarks/>
        public event hentTrefflisteHistorikkCompletedEventHandler hentTrefflisteHistorikkCompleted;

        /// <remarks/>
        public event hentTrefflisteHistorikkEnkelCompletedEventHandler hentTrefflisteHistorikkEnkelCompleted;

        /// <remarks/>
        public event hentTilgjengelighetskontrollCompletedEventHandler hentTilgjengelighetskontrollCompleted;

        /// <remarks/>
        public event hentFoedselsnummerkontrollCompletedEventHandler hentFoedselsnummerkontrollCompleted;

        /// <remarks/>
        public event hentAntallInnbyggereCompletedEventHandler hentAntallInnbyggereCompleted;

        /// <remarks/>
        public event hentAntInnbyggereLandFylkeKommuneCompletedEventHandler hentAntInnbyggereLandFylkeKommuneCompleted;

        /// <remarks/>
        public event hentGatenavnCompletedEventHandler hentGatenavnCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("BrukersesjonValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonsinfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Detaljer", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")]
        public Detaljer hentDetaljer([System.Xml.Serialization.XmlElementAttribute("hentDetaljer", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")] personsoek hentDetaljer1) {
            object[] results = this.Invoke("hentDetaljer", new object[] {
                        hentDetaljer1});
            return ((Detaljer)(results[0]));
        }
        
        /// <remarks/>
        public void hentDetaljerAsync(personsoek hentDetaljer1) {
            this.hentDetaljerAsync(hentDetaljer1, null);
        }
        
        /// <remarks/>
        public void hentDetaljerAsync(personsoek hentDetaljer1, object userState) {
            if ((this.hentDetaljerOperationCompleted == null)) {
                this.hentDetaljerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentDetaljerOperationCompleted);
            }
            this.InvokeAsync("hentDetaljer", new object[] {
                        hentDetaljer1}, this.hentDetaljerOperationCompleted, userState);
        }
        
        private void OnhentDetaljerOperationCompleted(object arg) {
            if ((this.hentDetaljerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentDetaljerCompleted(this, new hentDetaljerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("BrukersesjonValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonsinfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("RelatertePersoner", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")]
        public Detaljer hentRelatertePersoner([System.Xml.Serialization.XmlElementAttribute("hentRelatertePersoner", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")] personsoek hentRelatertePersoner1) {
            object[] results = this.Invoke("hentRelatertePersoner", new object[] {
                        hentRelatertePersoner1});
            return ((Detaljer)(results[0]));
        }
        
        /// <remarks/>
        public void hentRelatertePersonerAsync(personsoek hentRelatertePersoner1) {
            this.hentRelatertePersonerAsync(hentRelatertePersoner1, null);
        }
        
        /// <remarks/>
        public void hentRelatertePersonerAsync(personsoek hentRelatertePersoner1, object userState) {
            if ((this.hentRelatertePersonerOperationCompleted == null)) {
                this.hentRelatertePersonerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentRelatertePersonerOperationCompleted);
            }
            this.InvokeAsync("hentRelatertePersoner", new object[] {
                        hentRelatertePersoner1}, this.hentRelatertePersonerOperationCompleted, userState);
        }
        
        private void OnhentRelatertePersonerOperationCompleted(object arg) {
            if ((this.hentRelatertePersonerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentRelatertePersonerCompleted(this, new hentRelatertePersonerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("BrukersesjonValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonsinfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Barn", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")]
        public Detaljer hentBarn([System.Xml.Serialization.XmlElementAttribute("hentBarn", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")] personsoek hentBarn1) {
            object[] results = this.Invoke("hentBarn", new object[] {
                        hentBarn1});
            return ((Detaljer)(results[0]));
        }
        
        /// <remarks/>
        public void hentBarnAsync(personsoek hentBarn1) {
            this.hentBarnAsync(hentBarn1, null);
        }
        
        /// <remarks/>
        public void hentBarnAsync(personsoek hentBarn1, object userState) {
            if ((this.hentBarnOperationCompleted == null)) {
                this.hentBarnOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentBarnOperationCompleted);
            }
            this.InvokeAsync("hentBarn", new object[] {
                        hentBarn1}, this.hentBarnOperationCompleted, userState);
        }
        
        private void OnhentBarnOperationCompleted(object arg) {
            if ((this.hentBarnCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentBarnCompleted(this, new hentBarnCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("BrukersesjonValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonsinfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Ektefelle", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")]
        public Detaljer hentEktefelle([System.Xml.Serialization.XmlElementAttribute("hentEktefelle", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")] personsoek hentEktefelle1) {
            object[] results = this.Invoke("hentEktefelle", new object[] {
                        hentEktefelle1});
            return ((Detaljer)(results[0]));
        }
        
        /// <remarks/>
        public void hentEktefelleAsync(personsoek hentEktefelle1) {
            this.hentEktefelleAsync(hentEktefelle1, null);
        }
        
        /// <remarks/>
        public void hentEktefelleAsync(personsoek hentEktefelle1, object userState) {
            if ((this.hentEktefelleOperationCompleted == null)) {
                this.hentEktefelleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentEktefelleOperationCompleted);
            }
            this.InvokeAsync("hentEktefelle", new object[] {
                        hentEktefelle1}, this.hentEktefelleOperationCompleted, userState);
        }
        
        private void OnhentEktefelleOperationCompleted(object arg) {
            if ((this.hentEktefelleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentEktefelleCompleted(this, new hentEktefelleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("BrukersesjonValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonsinfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Foreldre", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")]
        public Detaljer hentForeldre([System.Xml.Serialization.XmlElementAttribute("hentForeldre", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")] personsoek hentForeldre1) {
            object[] results = this.Invoke("hentForeldre", new object[] {
                        hentForeldre1});
            return ((Detaljer)(results[0]));
        }
        
        /// <remarks/>
        public void hentForeldreAsync(personsoek hentForeldre1) {
            this.hentForeldreAsync(hentForeldre1, null);
        }
        
        /// <remarks/>
        public void hentForeldreAsync(personsoek hentForeldre1, object userState) {
            if ((this.hentForeldreOperationCompleted == null)) {
                this.hentForeldreOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentForeldreOperationCompleted);
            }
            this.InvokeAsync("hentForeldre", new object[] {
                        hentForeldre1}, this.hentForeldreOperationCompleted, userState);
        }
        
        private void OnhentForeldreOperationCompleted(object arg) {
            if ((this.hentForeldreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentForeldreCompleted(this, new hentForeldreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("BrukersesjonValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonsinfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Kjernefamilie", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")]
        public Detaljer hentKjernefamilie([System.Xml.Serialization.XmlElementAttribute("hentKjernefamilie", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")] personsoek hentKjernefamilie1) {
            object[] results = this.Invoke("hentKjernefamilie", new object[] {
                        hentKjernefamilie1});
            return ((Detaljer)(results[0]));
        }
        
        /// <remarks/>
        public void hentKjernefamilieAsync(personsoek hentKjernefamilie1) {
            this.hentKjernefamilieAsync(hentKjernefamilie1, null);
        }
        
        /// <remarks/>
        public void hentKjernefamilieAsync(personsoek hentKjernefamilie1, object userState) {
            if ((this.hentKjernefamilieOperationCompleted == null)) {
                this.hentKjernefamilieOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentKjernefamilieOperationCompleted);
            }
            this.InvokeAsync("hentKjernefamilie", new object[] {
                        hentKjernefamilie1}, this.hentKjernefamilieOperationCompleted, userState);
        }
        
        private void OnhentKjernefamilieOperationCompleted(object arg) {
            if ((this.hentKjernefamilieCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentKjernefamilieCompleted(this, new hentKjernefamilieCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("BrukersesjonValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonsinfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Treffliste", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")]
        public Treffliste hentTreffliste([System.Xml.Serialization.XmlElementAttribute("hentTreffliste", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")] treffliste hentTreffliste1) {
            object[] results = this.Invoke("hentTreffliste", new object[] {
                        hentTreffliste1});
            return ((Treffliste)(results[0]));
        }
        
        /// <remarks/>
        public void hentTrefflisteAsync(treffliste hentTreffliste1) {
            this.hentTrefflisteAsync(hentTreffliste1, null);
        }
        
        /// <remarks/>
        public void hentTrefflisteAsync(treffliste hentTreffliste1, object userState) {
            if ((this.hentTrefflisteOperationCompleted == null)) {
                this.hentTrefflisteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentTrefflisteOperationCompleted);
            }
            this.InvokeAsync("hentTreffliste", new object[] {
                        hentTreffliste1}, this.hentTrefflisteOperationCompleted, userState);
        }
        
        private void OnhentTrefflisteOperationCompleted(object arg) {
            if ((this.hentTrefflisteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentTrefflisteCompleted(this, new hentTrefflisteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("BrukersesjonValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonsinfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Treffliste", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")]
        public Treffliste hentTrefflisteAktuelleHistoriske([System.Xml.Serialization.XmlElementAttribute("hentTrefflisteAktuelleHistoriske", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")] treffliste hentTrefflisteAktuelleHistoriske1) {
            object[] results = this.Invoke("hentTrefflisteAktuelleHistoriske", new object[] {
                        hentTrefflisteAktuelleHistoriske1});
            return ((Treffliste)(results[0]));
        }
        
        /// <remarks/>
        public void hentTrefflisteAktuelleHistoriskeAsync(treffliste hentTrefflisteAktuelleHistoriske1) {
            this.hentTrefflisteAktuelleHistoriskeAsync(hentTrefflisteAktuelleHistoriske1, null);
        }
        
        /// <remarks/>
        public void hentTrefflisteAktuelleHistoriskeAsync(treffliste hentTrefflisteAktuelleHistoriske1, object userState) {
            if ((this.hentTrefflisteAktuelleHistoriskeOperationCompleted == null)) {
                this.hentTrefflisteAktuelleHistoriskeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentTrefflisteAktuelleHistoriskeOperationCompleted);
            }
            this.InvokeAsync("hentTrefflisteAktuelleHistoriske", new object[] {
                        hentTrefflisteAktuelleHistoriske1}, this.hentTrefflisteAktuelleHistoriskeOperationCompleted, userState);
        }
        
        private void OnhentTrefflisteAktuelleHistoriskeOperationCompleted(object arg) {
            if ((this.hentTrefflisteAktuelleHistoriskeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentTrefflisteAktuelleHistoriskeCompleted(this, new hentTrefflisteAktuelleHistoriskeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("BrukersesjonValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonsinfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("TrefflisteEnkel", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")]
        public Treffliste hentTrefflisteEnkel([System.Xml.Serialization.XmlElementAttribute("hentTrefflisteEnkel", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")] treffliste hentTrefflisteEnkel1) {
            object[] results = this.Invoke("hentTrefflisteEnkel", new object[] {
                        hentTrefflisteEnkel1});
            return ((Treffliste)(results[0]));
        }

        /// <remarks/>
        public void hentTrefflisteEnkelAsync(treffliste hentTrefflisteEnkel1) {
            this.hentTrefflisteEnkelAsync(hentTrefflisteEnkel1, null);
        }

        /// <remarks/>
        public void hentTrefflisteEnkelAsync(treffliste hentTrefflisteEnkel1, object userState) {
            if ((this.hentTrefflisteEnkelOperationCompleted == null)) {
                this.hentTrefflisteEnkelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentTrefflisteEnkelOperationCompleted);
            }
            this.InvokeAsync("hentTrefflisteEnkel", new object[] {
                        hentTrefflisteEnkel1}, this.hentTrefflisteEnkelOperationCompleted, userState);
        }

        private void OnhentTrefflisteEnkelOperationCompleted(object arg) {
            if ((this.hentTrefflisteEnkelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentTrefflisteEnkelCompleted(this, new hentTrefflisteEnkelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("BrukersesjonValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonsinfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Historikk", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")]
        public Historikk hentHistorikk([System.Xml.Serialization.XmlElementAttribute("hentHistorikk", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")] historikkSoek hentHistorikk1) {
            object[] results = this.Invoke("hentHistorikk", new object[] {
                        hentHistorikk1});
            return ((Historikk)(results[0]));
        }

        /// <remarks/>
        public void hentHistorikkAsync(historikkSoek hentHistorikk1) {
            this.hentHistorikkAsync(hentHistorikk1, null);
        }

        /// <remarks/>
        public void hentHistorikkAsync(historikkSoek hentHistorikk1, object userState) {
            if ((this.hentHistorikkOperationCompleted == null)) {
                this.hentHistorikkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentHistorikkOperationCompleted);
            }
            this.InvokeAsync("hentHistorikk", new object[] {
                        hentHistorikk1}, this.hentHistorikkOperationCompleted, userState);
        }

        private void OnhentHistorikkOperationCompleted(object arg) {
            if ((this.hentHistorikkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentHistorikkCompleted(this, new hentHistorikkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("BrukersesjonValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonsinfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("TrefflisteHistorikk", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")]
        public TrefflisteHistorikk hentTrefflisteHistorikk([System.Xml.Serialization.XmlElementAttribute("hentTrefflisteHistorikk", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")] trefflisteHistorikk hentTrefflisteHistorikk1) {
            object[] results = this.Invoke("hentTrefflisteHistorikk", new object[] {
                        hentTrefflisteHistorikk1});
            return ((TrefflisteHistorikk)(results[0]));
        }

        /// <remarks/>
        public void hentTrefflisteHistorikkAsync(trefflisteHistorikk hentTrefflisteHistorikk1) {
            this.hentTrefflisteHistorikkAsync(hentTrefflisteHistorikk1, null);
        }

        /// <remarks/>
        public void hentTrefflisteHistorikkAsync(trefflisteHistorikk hentTrefflisteHistorikk1, object userState) {
            if ((this.hentTrefflisteHistorikkOperationCompleted == null)) {
                this.hentTrefflisteHistorikkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentTrefflisteHistorikkOperationCompleted);
            }
            this.InvokeAsync("hentTrefflisteHistorikk", new object[] {
                        hentTrefflisteHistorikk1}, this.hentTrefflisteHistorikkOperationCompleted, userState);
        }

        private void OnhentTrefflisteHistorikkOperationCompleted(object arg) {
            if ((this.hentTrefflisteHistorikkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentTrefflisteHistorikkCompleted(this, new hentTrefflisteHistorikkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("BrukersesjonValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonsinfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("TrefflisteHistorikkEnkel", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")]
        public TrefflisteHistorikk hentTrefflisteHistorikkEnkel([System.Xml.Serialization.XmlElementAttribute("hentTrefflisteHistorikkEnkel", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")] trefflisteHistorikk hentTrefflisteHistorikkEnkel1) {
            object[] results = this.Invoke("hentTrefflisteHistorikkEnkel", new object[] {
                        hentTrefflisteHistorikkEnkel1});
            return ((TrefflisteHistorikk)(results[0]));
        }

        /// <remarks/>
        public void hentTrefflisteHistorikkEnkelAsync(trefflisteHistorikk hentTrefflisteHistorikkEnkel1) {
            this.hentTrefflisteHistorikkEnkelAsync(hentTrefflisteHistorikkEnkel1, null);
        }

        /// <remarks/>
        public void hentTrefflisteHistorikkEnkelAsync(trefflisteHistorikk hentTrefflisteHistorikkEnkel1, object userState) {
            if ((this.hentTrefflisteHistorikkEnkelOperationCompleted == null)) {
                this.hentTrefflisteHistorikkEnkelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentTrefflisteHistorikkEnkelOperationCompleted);
            }
            this.InvokeAsync("hentTrefflisteHistorikkEnkel", new object[] {
                        hentTrefflisteHistorikkEnkel1}, this.hentTrefflisteHistorikkEnkelOperationCompleted, userState);
        }

        private void OnhentTrefflisteHistorikkEnkelOperationCompleted(object arg) {
            if ((this.hentTrefflisteHistorikkEnkelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentTrefflisteHistorikkEnkelCompleted(this, new hentTrefflisteHistorikkEnkelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("BrukersesjonValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonsinfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Tilgjengelighetskontroll", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")]
        public Tilgjengelighetskontroll hentTilgjengelighetskontroll([System.Xml.Serialization.XmlElementAttribute("hentTilgjengelighetskontroll", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")] hentTilgjengelighetskontroll hentTilgjengelighetskontroll1) {
            object[] results = this.Invoke("hentTilgjengelighetskontroll", new object[] {
                        hentTilgjengelighetskontroll1});
            return ((Tilgjengelighetskontroll)(results[0]));
        }

        /// <remarks/>
        public void hentTilgjengelighetskontrollAsync(hentTilgjengelighetskontroll hentTilgjengelighetskontroll1) {
            this.hentTilgjengelighetskontrollAsync(hentTilgjengelighetskontroll1, null);
        }

        /// <remarks/>
        public void hentTilgjengelighetskontrollAsync(hentTilgjengelighetskontroll hentTilgjengelighetskontroll1, object userState) {
            if ((this.hentTilgjengelighetskontrollOperationCompleted == null)) {
                this.hentTilgjengelighetskontrollOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentTilgjengelighetskontrollOperationCompleted);
            }
            this.InvokeAsync("hentTilgjengelighetskontroll", new object[] {
                        hentTilgjengelighetskontroll1}, this.hentTilgjengelighetskontrollOperationCompleted, userState);
        }

        private void OnhentTilgjengelighetskontrollOperationCompleted(object arg) {
            if ((this.hentTilgjengelighetskontrollCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentTilgjengelighetskontrollCompleted(this, new hentTilgjengelighetskontrollCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("BrukersesjonValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonsinfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Foedselsnummerkontroll", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")]
        public Foedselsnummerkontroll hentFoedselsnummerkontroll([System.Xml.Serialization.XmlElementAttribute("hentFoedselsnummerkontroll", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")] hentFoedselsnummerkontroll hentFoedselsnummerkontroll1) {
            object[] results = this.Invoke("hentFoedselsnummerkontroll", new object[] {
                        hentFoedselsnummerkontroll1});
            return ((Foedselsnummerkontroll)(results[0]));
        }

        /// <remarks/>
        public void hentFoedselsnummerkontrollAsync(hentFoedselsnummerkontroll hentFoedselsnummerkontroll1) {
            this.hentFoedselsnummerkontrollAsync(hentFoedselsnummerkontroll1, null);
        }

        /// <remarks/>
        public void hentFoedselsnummerkontrollAsync(hentFoedselsnummerkontroll hentFoedselsnummerkontroll1, object userState) {
            if ((this.hentFoedselsnummerkontrollOperationCompleted == null)) {
                this.hentFoedselsnummerkontrollOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentFoedselsnummerkontrollOperationCompleted);
            }
            this.InvokeAsync("hentFoedselsnummerkontroll", new object[] {
                        hentFoedselsnummerkontroll1}, this.hentFoedselsnummerkontrollOperationCompleted, userState);
        }

        private void OnhentFoedselsnummerkontrollOperationCompleted(object arg) {
            if ((this.hentFoedselsnummerkontrollCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentFoedselsnummerkontrollCompleted(this, new hentFoedselsnummerkontrollCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("BrukersesjonValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonsinfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("AntallInnbyggere", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")]
        public AntallInnbyggere hentAntallInnbyggere([System.Xml.Serialization.XmlElementAttribute("hentAntallInnbyggere", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")] hentAntallInnbyggere hentAntallInnbyggere1) {
            object[] results = this.Invoke("hentAntallInnbyggere", new object[] {
                        hentAntallInnbyggere1});
            return ((AntallInnbyggere)(results[0]));
        }

        /// <remarks/>
        public void hentAntallInnbyggereAsync(hentAntallInnbyggere hentAntallInnbyggere1) {
            this.hentAntallInnbyggereAsync(hentAntallInnbyggere1, null);
        }

        /// <remarks/>
        public void hentAntallInnbyggereAsync(hentAntallInnbyggere hentAntallInnbyggere1, object userState) {
            if ((this.hentAntallInnbyggereOperationCompleted == null)) {
                this.hentAntallInnbyggereOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentAntallInnbyggereOperationCompleted);
            }
            this.InvokeAsync("hentAntallInnbyggere", new object[] {
                        hentAntallInnbyggere1}, this.hentAntallInnbyggereOperationCompleted, userState);
        }

        private void OnhentAntallInnbyggereOperationCompleted(object arg) {
            if ((this.hentAntallInnbyggereCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentAntallInnbyggereCompleted(this, new hentAntallInnbyggereCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("BrukersesjonValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonsinfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("AntInnbyggereLandFylkeKommune", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")]
        public AntInnbyggereLandFylkeKommune hentAntInnbyggereLandFylkeKommune([System.Xml.Serialization.XmlElementAttribute("hentAntInnbyggereLandFylkeKommune", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")] hentAntInnbyggereLandFylkeKommune hentAntInnbyggereLandFylkeKommune1) {
            object[] results = this.Invoke("hentAntInnbyggereLandFylkeKommune", new object[] {
                        hentAntInnbyggereLandFylkeKommune1});
            return ((AntInnbyggereLandFylkeKommune)(results[0]));
        }

        /// <remarks/>
        public void hentAntInnbyggereLandFylkeKommuneAsync(hentAntInnbyggereLandFylkeKommune hentAntInnbyggereLandFylkeKommune1) {
            this.hentAntInnbyggereLandFylkeKommuneAsync(hentAntInnbyggereLandFylkeKommune1, null);
        }

        /// <remarks/>
        public void hentAntInnbyggereLandFylkeKommuneAsync(hentAntInnbyggereLandFylkeKommune hentAntInnbyggereLandFylkeKommune1, object userState) {
            if ((this.hentAntInnbyggereLandFylkeKommuneOperationCompleted == null)) {
                this.hentAntInnbyggereLandFylkeKommuneOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentAntInnbyggereLandFylkeKommuneOperationCompleted);
            }
            this.InvokeAsync("hentAntInnbyggereLandFylkeKommune", new object[] {
                        hentAntInnbyggereLandFylkeKommune1}, this.hentAntInnbyggereLandFylkeKommuneOperationCompleted, userState);
        }

        private void OnhentAntInnbyggereLandFylkeKommuneOperationCompleted(object arg) {
            if ((this.hentAntInnbyggereLandFylkeKommuneCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentAntInnbyggereLandFylkeKommuneCompleted(this, new hentAntInnbyggereLandFylkeKommuneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("BrukersesjonValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("TransaksjonsinfoValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Gatenavn", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")]
        public Gatenavn hentGatenavn([System.Xml.Serialization.XmlElementAttribute("hentGatenavn", Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetS" +
            "entraleFolkeregister1_4.xsd")] hentGatenavn hentGatenavn1) {
            object[] results = this.Invoke("hentGatenavn", new object[] {
                        hentGatenavn1});
            return ((Gatenavn)(results[0]));
        }

        /// <remarks/>
        public void hentGatenavnAsync(hentGatenavn hentGatenavn1) {
            this.hentGatenavnAsync(hentGatenavn1, null);
        }

        /// <remarks/>
        public void hentGatenavnAsync(hentGatenavn hentGatenavn1, object userState) {
            if ((this.hentGatenavnOperationCompleted == null)) {
                this.hentGatenavnOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhentGatenavnOperationCompleted);
            }
            this.InvokeAsync("hentGatenavn", new object[] {
                        hentGatenavn1}, this.hentGatenavnOperationCompleted, userState);
        }

        private void OnhentGatenavnOperationCompleted(object arg) {
            if ((this.hentGatenavnCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hentGatenavnCompleted(this, new hentGatenavnCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
}
