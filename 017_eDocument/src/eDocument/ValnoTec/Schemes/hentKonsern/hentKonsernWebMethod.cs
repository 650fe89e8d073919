/*
 * Declares the classes XmlSerializer maps a konsern reply onto. grunndata is the root and carries
 * a responseHeader and a melding. melding holds a list of konsernnivaa levels, each listing
 * eierforhold entries with a mor, a datter and optional friTekst lines. Only grunndata implements
 * IXmlDeserializedResult, so it is the type a result class can store. Public fields map to child
 * elements unless they are marked as attributes or text.
 */
namespace eDocument.ValnoTec.Schemes.hentKonsern {
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class grunndata : IXmlDeserializedResult {
        
        public grunndataResponseHeader responseHeader;
        
        public grunndataMelding melding;
    }
    
    [System.SerializableAttribute()]
    public partial class grunndataResponseHeader {
        
        public int orgnr;
        
        public int hovedStatus;
        
        /// <summary>
        /// XmlArrayItem means the values sit inside an underStatus wrapper element as repeated
        /// underStatusMelding children; an absent wrapper leaves the field null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("underStatusMelding", IsNullable=false)]
        public grunndataResponseHeaderUnderStatusMelding[] underStatus;
        
        /// <summary>
        /// DataType date reads only a calendar date, so the time part is midnight. There is no
        /// prossessDatoSpecified, so an absent attribute leaves DateTime.MinValue.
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
    public partial class grunndataMeldingKonsernnivaaEierforholdTekstLinje {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int linjenr;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    [System.SerializableAttribute()]
    public partial class grunndataMeldingKonsernnivaaEierforholdDatter {
        
        /// <summary>
        /// Parsed as int, so the element text must be an integer or Deserialize throws; a missing
        /// element leaves 0.
        /// </summary>
        public int organisasjonsnummer;
        
        public string navn1;
        
        public string navn2;
        
        public string navn3;
        
        public string navn4;
        
        public string navn5;
    }
    
    [System.SerializableAttribute()]
    public partial class grunndataMeldingKonsernnivaaEierforholdMor {
        
        public int organisasjonsnummer;
        
        public string navn1;
        
        public string navn2;
        
        public string navn3;
        
        public string navn4;
        
        public string navn5;
        
        public string relasjon;
        
        public string eierandel;
    }
    
    [System.SerializableAttribute()]
    public partial class grunndataMeldingKonsernnivaaEierforhold {
        
        public grunndataMeldingKonsernnivaaEierforholdMor mor;
        
        public grunndataMeldingKonsernnivaaEierforholdDatter datter;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("tekstLinje", IsNullable=false)]
        public grunndataMeldingKonsernnivaaEierforholdTekstLinje[] friTekst;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int nr;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        
        /// <summary>
        /// XmlSerializer sets this to true only when the registreringsDato attribute was present.
        /// While it is false, registreringsDato holds its default rather than a value from the
        /// reply.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
    }
    
    [System.SerializableAttribute()]
    public partial class grunndataMeldingKonsernnivaa {
        
        /// <summary>
        /// XmlElement with no wrapper: each eierforhold child of konsernnivaa becomes one array
        /// item, in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("eierforhold")]
        public grunndataMeldingKonsernnivaaEierforhold[] eierforhold;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int nr;
    }
    
    [System.SerializableAttribute()]
    public partial class grunndataMeldingOrganisasjonsnummer {
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    [System.SerializableAttribute()]
    public partial class grunndataMelding {
        
        public grunndataMeldingOrganisasjonsnummer organisasjonsnummer;
        
        /// <summary>
        /// Unlike eierforhold, these konsernnivaa items sit inside a konsern wrapper element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("konsernnivaa", IsNullable=false)]
        public grunndataMeldingKonsernnivaa[] konsern;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tjeneste;
    }
}
