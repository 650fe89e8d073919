/*
 * Declares the classes XmlSerializer maps a contact-data reply onto, which
 * HentKontaktDataWebMethodResult reads. grunndata is the root, with a responseHeader and a
 * melding. melding holds one optional element per contact channel, and each of those classes has
 * the same shape: text content in Value plus a registreringsDato attribute with its Specified
 * flag. A contact element absent from the XML leaves its melding field null, which is the case the
 * result class checks before reading Value.
 */
namespace eDocument.ValnoTec.Schemes.hentKontaktData {
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class grunndata : IXmlDeserializedResult {
        
        public grunndataResponseHeader responseHeader;
        
        public grunndataMelding melding;
    }
    
    [System.SerializableAttribute()]
    public partial class grunndataResponseHeader {
        
        /// <summary>
        /// orgnr and hovedStatus are ints, so non-numeric text makes Deserialize throw; an absent
        /// element leaves 0.
        /// </summary>
        public int orgnr;
        
        public int hovedStatus;
        
        /// <summary>
        /// The items arrive as underStatusMelding children inside an underStatus wrapper; without
        /// the wrapper the array stays null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("underStatusMelding", IsNullable=false)]
        public grunndataResponseHeaderUnderStatusMelding[] underStatus;
        
        /// <summary>
        /// Only the date part of the attribute is read. There is no prossessDatoSpecified, so an
        /// absent attribute cannot be told apart from DateTime.MinValue.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime prossessDato;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tjeneste;
    }
    
    [System.SerializableAttribute()]
    public partial class grunndataResponseHeaderUnderStatusMelding {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int kode;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    [System.SerializableAttribute()]
    public partial class grunndataMeldingHjemmesideadresse {
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        
        /// <summary>
        /// XmlSerializer sets this only when the registreringsDato attribute appears on the
        /// element; while it is false, the date field keeps its default.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
        
        /// <summary>
        /// XmlText puts the element's inner text here, and this is what the result class returns
        /// for this channel.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    [System.SerializableAttribute()]
    public partial class grunndataMeldingEpostadresse {
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    [System.SerializableAttribute()]
    public partial class grunndataMeldingMobiltelefonnummer {
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    [System.SerializableAttribute()]
    public partial class grunndataMeldingTelefaksnummer {
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    [System.SerializableAttribute()]
    public partial class grunndataMeldingTelefonnummer {
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    [System.SerializableAttribute()]
    public partial class grunndataMeldingOrganisasjonsnummer {
        
        /// <summary>
        /// This class has no Specified flag, so registreringsDato is DateTime.MinValue whenever the
        /// attribute is absent.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    [System.SerializableAttribute()]
    public partial class grunndataMelding {
        
        public grunndataMeldingOrganisasjonsnummer organisasjonsnummer;
        
        public grunndataMeldingTelefonnummer telefonnummer;
        
        public grunndataMeldingTelefaksnummer telefaksnummer;
        
        public grunndataMeldingMobiltelefonnummer mobiltelefonnummer;
        
        public grunndataMeldingEpostadresse epostadresse;
        
        public grunndataMeldingHjemmesideadresse hjemmesideadresse;
        
        /// <summary>
        /// tjeneste is read from an attribute on melding, separately from the attribute of the same
        /// name on responseHeader.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tjeneste;
    }
}
