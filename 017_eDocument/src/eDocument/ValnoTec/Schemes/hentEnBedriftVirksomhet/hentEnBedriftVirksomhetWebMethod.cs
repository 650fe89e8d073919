namespace eDocument.ValnoTec.Schemes.hentEnBedriftVirksomhet {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingJuridiskEnhet {
        
        public grunndataMeldingJuridiskEnhetOrganisasjonsnummer organisasjonsnummer;
        
        public grunndataMeldingJuridiskEnhetOrganisasjonsform organisasjonsform;
        
        public grunndataMeldingJuridiskEnhetNavn navn;
        
        public grunndataMeldingJuridiskEnhetForretningsAdresse forretningsAdresse;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingJuridiskEnhetOrganisasjonsnummer {
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public grunndataMeldingJuridiskEnhetOrganisasjonsnummerSlettet slettet;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool slettetSpecified;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingJuridiskEnhetOrganisasjonsform {
        
        public string orgform;
        
        public string orgformBeskrivelse;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingJuridiskEnhetNavn {
        
        public string navn1;
        
        public string navn2;
        
        public string navn3;
        
        public string navn4;
        
        public string navn5;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingJuridiskEnhetForretningsAdresse {
        
        public string adresse1;
        
        public string adresse2;
        
        public string adresse3;
        
        public string postnr;
        
        public string poststed;
        
        public string kommunenummer;
        
        public string kommune;
        
        public string landkode;
        
        public string land;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
    }
}
