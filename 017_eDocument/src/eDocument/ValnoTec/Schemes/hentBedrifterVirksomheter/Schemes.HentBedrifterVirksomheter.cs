#pragma warning disable 1591

namespace eDocument.ValnoTec.Schemes.hentBedrifterVirksomheter {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataResponseHeader {
        
        public int orgnr;
        
        public int hovedStatus;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("underStatusMelding", IsNullable=false)]
        public grunndataResponseHeaderUnderStatusMelding[] underStatus;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime prossessDato;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tjeneste;
    }
}

namespace eDocument.ValnoTec.Schemes.hentBedrifterVirksomheter {
    using System.Xml.Serialization;
    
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

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class grunndata : IXmlDeserializedResult {
        public grunndataResponseHeader responseHeader;
        public grunndataMelding melding;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataResponseHeaderUnderStatusMelding {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int kode;
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMelding {
        [System.Xml.Serialization.XmlElementAttribute("bedriftVirksomhet")]
        public grunndataMeldingBedriftVirksomhet[] bedriftVirksomhet;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tjeneste;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingBedriftVirksomhet {
        public grunndataMeldingBedriftVirksomhetOrganisasjonsnummer organisasjonsnummer;
        public grunndataMeldingBedriftVirksomhetOrganisasjonsform organisasjonsform;
        public grunndataMeldingBedriftVirksomhetVirksomhetsNavn virksomhetsNavn;
        public grunndataMeldingBedriftVirksomhetAdresse beliggenhetsAdresse;
        public grunndataMeldingBedriftVirksomhetAdresse postAdresse;
        public grunndataMeldingBedriftVirksomhetNacekoder nacekoder;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingBedriftVirksomhetOrganisasjonsnummer {
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingBedriftVirksomhetOrganisasjonsform {
        public string orgform;
        public string orgformBeskrivelse;
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingBedriftVirksomhetVirksomhetsNavn {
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

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingBedriftVirksomhetAdresse {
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

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingBedriftVirksomhetNacekoder {
        [System.Xml.Serialization.XmlElementAttribute("nacekode")]
        public grunndataMeldingBedriftVirksomhetNacekoderNacekode[] nacekode;
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingBedriftVirksomhetNacekoderNacekode {
        public string hjelpeenhet;
        public string kode;
        public string beskrivelse;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int rekkefolge;
    }
}


#pragma warning restore 1591
