/*
 * Declares the classes XmlSerializer maps a hentProkuraSignatur reply onto. grunndata is the root
 * and the only type here implementing IXmlDeserializedResult; it holds a responseHeader and a
 * melding. The other classes describe status lines and the Enhet and Person entries under
 * SamendringRolle. Attribute values such as kode or landkode4 are kept beside the element text in
 * Value.
 */
namespace eDocument.ValnoTec.Schemes.hentProkuraSignatur {
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class grunndata : IXmlDeserializedResult {
        
        public grunndataResponseHeader responseHeader;
        
        public grunndataMelding melding;
    }
    
    [System.SerializableAttribute()]
    public partial class grunndataResponseHeader {
        
        /// <summary>
        /// This is an int field, so the orgnr element text must be numeric for Deserialize to
        /// succeed; the Enhet class keeps its own orgnr as a string instead.
        /// </summary>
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
    public partial class grunndataResponseHeaderUnderStatusMelding {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int kode;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    [System.SerializableAttribute()]
    public partial class grunndataMeldingSamendringRolleEnhetValgtAv {
        
        /// <summary>
        /// kode is an attribute on the valgtAv element and Value is its text, so both are filled
        /// from one element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kode;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    [System.SerializableAttribute()]
    public partial class grunndataMeldingSamendringRolleEnhetLand {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string landkode4;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    [System.SerializableAttribute()]
    public partial class grunndataMeldingSamendringRolleEnhet {
        
        /// <summary>
        /// Kept as a string, so any text is accepted as is, including leading zeros.
        /// </summary>
        public string orgnr;
        
        public string navn1;
        
        public string navn2;
        
        public string navn3;
        
        public string navn4;
        
        public string navn5;
        
        public string adresse1;
        
        public string adresse2;
        
        public string adresse3;
        
        public string postnr;
        
        public string poststed;
        
        public grunndataMeldingSamendringRolleEnhetLand land;
        
        public grunndataMeldingSamendringRolleEnhetValgtAv valgtAv;
        
        public string ansvarsandel;
        
        public grunndataMeldingSamendringRolleEnhetFratraadt fratraadt;
        
        /// <summary>
        /// XmlSerializer sets this only when a fratraadt element was read; false means fratraadt
        /// holds its default, not a value from the reply.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fratraadtSpecified;
        
        public string fratraadtTekst;
        
        /// <summary>
        /// An absent revisorKategori element leaves 0 with revisorKategoriSpecified false, so check
        /// the flag before treating 0 as a real value.
        /// </summary>
        public int revisorKategori;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool revisorKategoriSpecified;
        
        /// <summary>
        /// Uses the same Specified pairing as revisorKategori: 0 on its own does not show that the
        /// element was present.
        /// </summary>
        public int revisorRkode;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool revisorRkodeSpecified;
        
        public string reTekst;
        
        public string rolleFritekst;
        
        /// <summary>
        /// beskrivelse and statuskode come from attributes of the enhet element, not from child
        /// elements.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string beskrivelse;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string statuskode;
    }
    
    [System.SerializableAttribute()]
    public partial class grunndataMeldingSamendringRollePersonValgtAv {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kode;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    [System.SerializableAttribute()]
    public partial class grunndataMeldingSamendringRollePersonLand {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string landkode4;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
}
