namespace eDocument.ValnoTec.Schemes.hentEnBedriftVirksomhet {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class grunndata {
        
        /// <remarks/>
        public grunndataResponseHeader responseHeader;
        
        /// <remarks/>
        public grunndataMelding melding;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMelding {
        
        /// <remarks/>
        public grunndataMeldingBedriftVirksomhet bedriftVirksomhet;
        
        /// <remarks/>
        public string relasjonsTekst;
        
        /// <remarks/>
        public grunndataMeldingJuridiskEnhet juridiskEnhet;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tjeneste;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingBedriftVirksomhet {
        
        /// <remarks/>
        public grunndataMeldingBedriftVirksomhetOrganisasjonsnummer organisasjonsnummer;
        
        /// <remarks/>
        public grunndataMeldingBedriftVirksomhetOrganisasjonsform organisasjonsform;
        
        /// <remarks/>
        public grunndataMeldingBedriftVirksomhetVirksomhetsNavn virksomhetsNavn;
        
        /// <remarks/>
        public grunndataMeldingBedriftVirksomhetBeliggenhetsAdresse beliggenhetsAdresse;
        
        /// <remarks/>
        public grunndataMeldingBedriftVirksomhetPostAdresse postAdresse;
        
        /// <remarks/>
        public grunndataMeldingBedriftVirksomhetOppstartsdato oppstartsdato;
        
        /// <remarks/>
        public grunndataMeldingBedriftVirksomhetEierskiftedato eierskiftedato;
        
        /// <remarks/>
        public grunndataMeldingBedriftVirksomhetAnsatte ansatte;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("status", IsNullable=false)]
        public grunndataMeldingBedriftVirksomhetStatus[] saerligeOpplysninger;
        
        /// <remarks/>
        public grunndataMeldingBedriftVirksomhetTelefonnummer telefonnummer;
        
        /// <remarks/>
        public grunndataMeldingBedriftVirksomhetTelefaksnummer telefaksnummer;
        
        /// <remarks/>
        public grunndataMeldingBedriftVirksomhetMobiltelefonnummer mobiltelefonnummer;
        
        /// <remarks/>
        public grunndataMeldingBedriftVirksomhetEpostadresse epostadresse;
        
        /// <remarks/>
        public grunndataMeldingBedriftVirksomhetHjemmesideadresse hjemmesideadresse;
        
        /// <remarks/>
        public grunndataMeldingBedriftVirksomhetNacekoder nacekoder;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingBedriftVirksomhetOrganisasjonsnummer {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingBedriftVirksomhetBeliggenhetsAdresse {
        
        /// <remarks/>
        public string adresse1;
        
        /// <remarks/>
        public string adresse2;
        
        /// <remarks/>
        public string adresse3;
        
        /// <remarks/>
        public string postnr;
        
        /// <remarks/>
        public string poststed;
        
        /// <remarks/>
        public string kommunenummer;
        
        /// <remarks/>
        public string kommune;
        
        /// <remarks/>
        public string landkode;
        
        /// <remarks/>
        public string land;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingBedriftVirksomhetPostAdresse {
        
        /// <remarks/>
        public string adresse1;
        
        /// <remarks/>
        public string adresse2;
        
        /// <remarks/>
        public string adresse3;
        
        /// <remarks/>
        public string postnr;
        
        /// <remarks/>
        public string poststed;
        
        /// <remarks/>
        public string kommunenummer;
        
        /// <remarks/>
        public string kommune;
        
        /// <remarks/>
        public string landkode;
        
        /// <remarks/>
        public string land;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingBedriftVirksomhetOppstartsdato {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="date")]
        public System.DateTime Value;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingBedriftVirksomhetEierskiftedato {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="date")]
        public System.DateTime Value;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingBedriftVirksomhetMobiltelefonnummer {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingBedriftVirksomhetEpostadresse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingBedriftVirksomhetHjemmesideadresse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingBedriftVirksomhetNacekoder {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nacekode")]
        public grunndataMeldingBedriftVirksomhetNacekoderNacekode[] nacekode;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingBedriftVirksomhetNacekoderNacekode {
        
        /// <remarks/>
        public string hjelpeenhet;
        
        /// <remarks/>
        public string kode;
        
        /// <remarks/>
        public string beskrivelse;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int rekkefolge;
    }

    [System.SerializableAttribute()]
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
    public partial class grunndataMeldingBedriftVirksomhetAnsatte {
        public int antall;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime gjelderFra;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool gjelderFraSpecified;
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingBedriftVirksomhetStatus {
        public string paategning;
        [System.Xml.Serialization.XmlElementAttribute("tekstLinje")]
        public string[] tekstLinje;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string statuskode;
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingBedriftVirksomhetTelefonnummer {
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingBedriftVirksomhetTelefaksnummer {
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
}
