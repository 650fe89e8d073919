namespace eDocument.Integration.Dsf.Proxy {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetSentr" +
        "aleFolkeregister1_4.xsd")]
    public class trefflisteHistorikk {
        
        private string saksrefField;
        
        private string antallField;
        
        private string foedselsnrMorField;
        
        private string foedselsnrFarField;
        
        private string foedselsdatoField;
        
        private string etternavnField;
        
        private string fornavnField;
        
        private string fornavnnrField;
        
        private string navnUgiftField;
        
        private string mellomnavnField;
        
        private string fonetiskNavnField;
        
        private string adresseField;
        
        private string husnrField;
        
        private string husnrFraField;
        
        private string husnrTilField;
        
        private string bokstavField;
        
        private string bolignrField;
        
        private string fonetiskAdresseField;
        
        private string gatenrField;
        
        private string gaardsnrField;
        
        private string bruksnrField;
        
        private string festenrField;
        
        private string undernrField;
        
        private string kommunefylkenavnField;
        
        private string kommunefylkenrField;
        
        private string postnrField;
        
        private string foedekommunenrField;
        
        private string foedekommunenavnField;
        
        private string kjoennField;
        
        private string ikkeDoedField;
        
        private string foedselsaarField;
        
        private string foedselsaarFraField;
        
        private string foedselsaarTilField;
        
        private string alderFraField;
        
        private string alderTilField;
        
        private string statusField;
        
        private string doedsdatoFraField;
        
        private string doedsdatoTilField;
        
        private string meldingstypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saksref {
            get {
                return this.saksrefField;
            }
            set {
                this.saksrefField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string antall {
            get {
                return this.antallField;
            }
            set {
                this.antallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string foedselsnrMor {
            get {
                return this.foedselsnrMorField;
            }
            set {
                this.foedselsnrMorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string foedselsnrFar {
            get {
                return this.foedselsnrFarField;
            }
            set {
                this.foedselsnrFarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string foedselsdato {
            get {
                return this.foedselsdatoField;
            }
            set {
                this.foedselsdatoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string etternavn {
            get {
                return this.etternavnField;
            }
            set {
                this.etternavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fornavn {
            get {
                return this.fornavnField;
            }
            set {
                this.fornavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fornavnnr {
            get {
                return this.fornavnnrField;
            }
            set {
                this.fornavnnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string navnUgift {
            get {
                return this.navnUgiftField;
            }
            set {
                this.navnUgiftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mellomnavn {
            get {
                return this.mellomnavnField;
            }
            set {
                this.mellomnavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fonetiskNavn {
            get {
                return this.fonetiskNavnField;
            }
            set {
                this.fonetiskNavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string husnr {
            get {
                return this.husnrField;
            }
            set {
                this.husnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string husnrFra {
            get {
                return this.husnrFraField;
            }
            set {
                this.husnrFraField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string husnrTil {
            get {
                return this.husnrTilField;
            }
            set {
                this.husnrTilField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bokstav {
            get {
                return this.bokstavField;
            }
            set {
                this.bokstavField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bolignr {
            get {
                return this.bolignrField;
            }
            set {
                this.bolignrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fonetiskAdresse {
            get {
                return this.fonetiskAdresseField;
            }
            set {
                this.fonetiskAdresseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gatenr {
            get {
                return this.gatenrField;
            }
            set {
                this.gatenrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gaardsnr {
            get {
                return this.gaardsnrField;
            }
            set {
                this.gaardsnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bruksnr {
            get {
                return this.bruksnrField;
            }
            set {
                this.bruksnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string festenr {
            get {
                return this.festenrField;
            }
            set {
                this.festenrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string undernr {
            get {
                return this.undernrField;
            }
            set {
                this.undernrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kommunefylkenavn {
            get {
                return this.kommunefylkenavnField;
            }
            set {
                this.kommunefylkenavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kommunefylkenr {
            get {
                return this.kommunefylkenrField;
            }
            set {
                this.kommunefylkenrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string postnr {
            get {
                return this.postnrField;
            }
            set {
                this.postnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string foedekommunenr {
            get {
                return this.foedekommunenrField;
            }
            set {
                this.foedekommunenrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string foedekommunenavn {
            get {
                return this.foedekommunenavnField;
            }
            set {
                this.foedekommunenavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kjoenn {
            get {
                return this.kjoennField;
            }
            set {
                this.kjoennField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ikkeDoed {
            get {
                return this.ikkeDoedField;
            }
            set {
                this.ikkeDoedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string foedselsaar {
            get {
                return this.foedselsaarField;
            }
            set {
                this.foedselsaarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string foedselsaarFra {
            get {
                return this.foedselsaarFraField;
            }
            set {
                this.foedselsaarFraField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string foedselsaarTil {
            get {
                return this.foedselsaarTilField;
            }
            set {
                this.foedselsaarTilField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string alderFra {
            get {
                return this.alderFraField;
            }
            set {
                this.alderFraField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string alderTil {
            get {
                return this.alderTilField;
            }
            set {
                this.alderTilField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doedsdatoFra {
            get {
                return this.doedsdatoFraField;
            }
            set {
                this.doedsdatoFraField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doedsdatoTil {
            get {
                return this.doedsdatoTilField;
            }
            set {
                this.doedsdatoTilField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string meldingstype {
            get {
                return this.meldingstypeField;
            }
            set {
                this.meldingstypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetSentr" +
        "aleFolkeregister1_4.xsd")]
    public class historikkSoek {
        
        private string saksrefField;
        
        private string antallField;
        
        private string foedselsnrField;
        
        private string personidField;
        
        private string etternavnField;
        
        private string fornavnField;
        
        private string mellomnavnField;
        
        private string fornavnnrField;
        
        private string fonetiskNavnField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saksref {
            get {
                return this.saksrefField;
            }
            set {
                this.saksrefField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string antall {
            get {
                return this.antallField;
            }
            set {
                this.antallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string foedselsnr {
            get {
                return this.foedselsnrField;
            }
            set {
                this.foedselsnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string personid {
            get {
                return this.personidField;
            }
            set {
                this.personidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string etternavn {
            get {
                return this.etternavnField;
            }
            set {
                this.etternavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fornavn {
            get {
                return this.fornavnField;
            }
            set {
                this.fornavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mellomnavn {
            get {
                return this.mellomnavnField;
            }
            set {
                this.mellomnavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fornavnnr {
            get {
                return this.fornavnnrField;
            }
            set {
                this.fornavnnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fonetiskNavn {
            get {
                return this.fonetiskNavnField;
            }
            set {
                this.fonetiskNavnField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/DetSentr" +
        "aleFolkeregister1_4.xsd")]
    public class treffliste {
        
        private string saksrefField;
        
        private string antallField;
        
        private string foedselsnrMorField;
        
        private string foedselsnrFarField;
        
        private string foedselsdatoField;
        
        private string etternavnField;
        
        private string fornavnField;
        
        private string fornavnnrField;
        
        private string navnUgiftField;
        
        private string mellomnavnField;
        
        private string fonetiskNavnField;
        
        private string adresseField;
        
        private string husnrField;
        
        private string husnrFraField;
        
        private string husnrTilField;
        
        private string bokstavField;
        
        private string bolignrField;
        
        private string fonetiskAdresseField;
        
        private string gatenrField;
        
        private string gaardsnrField;
        
        private string bruksnrField;
        
        private string festenrField;
        
        private string undernrField;
        
        private string kommunefylkenavnField;
        
        private string kommunefylkenrField;
        
        private string postnrField;
        
        private string foedekommunenrField;
        
        private string foedekommunenavnField;
        
        private string kjoennField;
        
        private string ikkeDoedField;
        
        private string foedselsaarField;
        
        private string foedselsaarFraField;
        
        private string foedselsaarTilField;
        
        private string alderFraField;
        
        private string alderTilField;
        
        private string statusField;
        
        private string doedsdatoFraField;
        
        private string doedsdatoTilField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saksref {
            get {
                return this.saksrefField;
            }
            set {
                this.saksrefField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string antall {
            get {
                return this.antallField;
            }
            set {
                this.antallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string foedselsnrMor {
            get {
                return this.foedselsnrMorField;
            }
            set {
                this.foedselsnrMorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string foedselsnrFar {
            get {
                return this.foedselsnrFarField;
            }
            set {
                this.foedselsnrFarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string foedselsdato {
            get {
                return this.foedselsdatoField;
            }
            set {
                this.foedselsdatoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string etternavn {
            get {
                return this.etternavnField;
            }
            set {
                this.etternavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fornavn {
            get {
                return this.fornavnField;
            }
            set {
                this.fornavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fornavnnr {
            get {
                return this.fornavnnrField;
            }
            set {
                this.fornavnnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string navnUgift {
            get {
                return this.navnUgiftField;
            }
            set {
                this.navnUgiftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mellomnavn {
            get {
                return this.mellomnavnField;
            }
            set {
                this.mellomnavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fonetiskNavn {
            get {
                return this.fonetiskNavnField;
            }
            set {
                this.fonetiskNavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string husnr {
            get {
                return this.husnrField;
            }
            set {
                this.husnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string husnrFra {
            get {
                return this.husnrFraField;
            }
            set {
                this.husnrFraField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string husnrTil {
            get {
                return this.husnrTilField;
            }
            set {
                this.husnrTilField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bokstav {
            get {
                return this.bokstavField;
            }
            set {
                this.bokstavField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bolignr {
            get {
                return this.bolignrField;
            }
            set {
                this.bolignrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fonetiskAdresse {
            get {
                return this.fonetiskAdresseField;
            }
            set {
                this.fonetiskAdresseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gatenr {
            get {
                return this.gatenrField;
            }
            set {
                this.gatenrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gaardsnr {
            get {
                return this.gaardsnrField;
            }
            set {
                this.gaardsnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bruksnr {
            get {
                return this.bruksnrField;
            }
            set {
                this.bruksnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string festenr {
            get {
                return this.festenrField;
            }
            set {
                this.festenrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string undernr {
            get {
                return this.undernrField;
            }
            set {
                this.undernrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kommunefylkenavn {
            get {
                return this.kommunefylkenavnField;
            }
            set {
                this.kommunefylkenavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kommunefylkenr {
            get {
                return this.kommunefylkenrField;
            }
            set {
                this.kommunefylkenrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string postnr {
            get {
                return this.postnrField;
            }
            set {
                this.postnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string foedekommunenr {
            get {
                return this.foedekommunenrField;
            }
            set {
                this.foedekommunenrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string foedekommunenavn {
            get {
                return this.foedekommunenavnField;
            }
            set {
                this.foedekommunenavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kjoenn {
            get {
                return this.kjoennField;
            }
            set {
                this.kjoennField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ikkeDoed {
            get {
                return this.ikkeDoedField;
            }
            set {
                this.ikkeDoedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string foedselsaar {
            get {
                return this.foedselsaarField;
            }
            set {
                this.foedselsaarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string foedselsaarFra {
            get {
                return this.foedselsaarFraField;
            }
            set {
                this.foedselsaarFraField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string foedselsaarTil {
            get {
                return this.foedselsaarTilField;
            }
            set {
                this.foedselsaarTilField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string alderFra {
            get {
                return this.alderFraField;
            }
            set {
                this.alderFraField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string alderTil {
            get {
                return this.alderTilField;
            }
            set {
                this.alderTilField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doedsdatoFra {
            get {
                return this.doedsdatoFraField;
            }
            set {
                this.doedsdatoFraField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doedsdatoTil {
            get {
                return this.doedsdatoTilField;
            }
            set {
                this.doedsdatoTilField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.infotorg.no/xml/ErgoGroup/DetSentraleFolkeregister1_4/2015-08-10/include" +
        "/Detaljer.xsd")]
    public class Barn {
        
        private string bARFODTField;
        
        private string bARPERSField;
        
        private string bARINRField;
        
        private string bARNAVField;
        
        private string bARKJOField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BAR-FODT", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BARFODT {
            get {
                return this.bARFODTField;
            }
            set {
                this.bARFODTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BAR-PERS", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BARPERS {
            get {
                return this.bARPERSField;
            }
            set {
                this.bARPERSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BAR-INR", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BARINR {
            get {
                return this.bARINRField;
            }
            set {
                this.bARINRField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BAR-NAV", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BARNAV {
            get {
                return this.bARNAVField;
            }
            set {
                this.bARNAVField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BAR-KJO", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BARKJO {
            get {
                return this.bARKJOField;
            }
            set {
                this.bARKJOField = value;
            }
        }
    }
}
