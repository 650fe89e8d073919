/*
 * Maps the XML reply of the prokura and signature lookup onto plain public-field classes that
 * XmlSerializer fills. The root grunndata holds a responseHeader with the organisation number and
 * status codes, and a melding. The melding's prokura and signatur lists each hold samendring
 * entries, each samendring holds rolle elements, and each rolle lists person and enhet entries.
 * The classes have no logic. XML element and attribute names come from the field names and their
 * attributes, so renaming a field changes which XML it reads.
 */
using System.Xml.Serialization;

namespace eDocument.ValnoTec.Schemes.hentProkuraSignatur
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class grunndata : IXmlDeserializedResult
    {
        /// <summary>
        /// Read from the responseHeader child. Its hovedStatus and underStatus elements are the
        /// ones Service finds by XPath before this class is ever built.
        /// </summary>
        public grunndataResponseHeader responseHeader;

        public grunndataMelding melding;
    }

    [System.Serializable()]
    public partial class grunndataResponseHeader
    {
        public int orgnr;

        /// <summary>
        /// Service.IsSuccess treats the text "0" as success. Any other value makes Service throw
        /// before deserializing into this type.
        /// </summary>
        public int hovedStatus;

        /// <summary>
        /// Maps a wrapper element named underStatus whose children are underStatusMelding elements.
        /// If the wrapper is absent, the array stays null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("underStatusMelding", IsNullable=false)]
        public grunndataResponseHeaderUnderStatusMelding[] underStatus;

        /// <summary>
        /// Read as xs:date from an attribute, so only the date part is parsed and the time is
        /// midnight.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime prossessDato;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tjeneste;
    }

    [System.Serializable()]
    public partial class grunndataResponseHeaderUnderStatusMelding
    {
        /// <summary>
        /// The code comes from the kode attribute and the message from the element text.
        /// Service.BuildException reads the first such pair in the reply.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int kode;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    [System.Serializable()]
    public partial class grunndataMeldingSamendring
    {
        public string headerTekst;

        /// <summary>
        /// No wrapper element: each rolle child of samendring becomes one array entry, and with
        /// none the array stays null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("rolle")]
        public grunndataMeldingSamendringRolle[] rolle;

        public string trailerTekst;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string beskrivelse;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string samendringstype;
    }

    [System.Serializable()]
    public partial class grunndataMeldingSamendringRolle
    {
        [System.Xml.Serialization.XmlElementAttribute("person")]
        public grunndataMeldingSamendringRollePerson[] person;

        [System.Xml.Serialization.XmlElementAttribute("enhet")]
        public grunndataMeldingSamendringRolleEnhet[] enhet;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string beskrivelse;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string rolletype;
    }

    [System.Serializable()]
    public partial class grunndataMeldingSamendringRollePerson
    {
        public string vergeTekst;

        /// <summary>
        /// Holds the text of whichever of fodselsdato or fodselsnr appears. Both map to this single
        /// string, so ItemElementName is the only record of which one it was.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("fodselsdato", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("fodselsnr", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item;

        /// <summary>
        /// Filled by XmlSerializer while reading to tell the two choices apart. It is not an XML
        /// node itself.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName;

        public string fornavn;

        public string mellomnavn;

        public string slektsnavn;

        public string adresse1;

        public string adresse2;

        public string adresse3;

        public string postnr;

        public string poststed;

        public grunndataMeldingSamendringRollePersonLand land;

        public grunndataMeldingSamendringRollePersonValgtAv valgtAv;

        public string ansvarsandel;

        public grunndataMeldingSamendringRollePersonFratraadt fratraadt;

        /// <summary>
        /// XmlSerializer sets this true only when fratraadt was present. When it is false on
        /// writing, the element is left out.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fratraadtSpecified;

        public string fratraadtTekst;

        public int revisorKategori;

        /// <summary>
        /// An absent revisorKategori leaves the int at 0, so this flag is the only way to tell
        /// "absent" from a real 0. revisorRkodeSpecified works the same way.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool revisorKategoriSpecified;

        public int revisorRkode;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool revisorRkodeSpecified;

        public string reTekst;

        public string rolleFritekst;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string beskrivelse;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string statuskode;
    }

    [System.Serializable()]
    public partial class grunndataMeldingSamendringRollePersonValgtAv
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kode;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    [System.Serializable()]
    public partial class grunndataMeldingSamendringRollePersonLand
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string landkode4;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    [System.Serializable()]
    public partial class grunndataMeldingSamendringRolleEnhet
    {
        /// <summary>
        /// A string here, unlike the int orgnr in responseHeader. Service.BuildException's //orgnr
        /// XPath takes whichever orgnr comes first in document order.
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fratraadtSpecified;

        public string fratraadtTekst;

        public int revisorKategori;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool revisorKategoriSpecified;

        public int revisorRkode;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool revisorRkodeSpecified;

        public string reTekst;

        public string rolleFritekst;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string beskrivelse;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string statuskode;
    }

    [System.Serializable()]
    public partial class grunndataMeldingSamendringRolleEnhetValgtAv
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kode;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    [System.Serializable()]
    public partial class grunndataMeldingSamendringRolleEnhetLand
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string landkode4;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    [System.Serializable()]
    public partial class grunndataMeldingOrganisasjonsnummer
    {
        /// <summary>
        /// The date comes from the registreringsDato attribute, and the number itself from the
        /// element text.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    [System.Serializable()]
    public partial class grunndataMelding
    {
        public grunndataMeldingOrganisasjonsnummer organisasjonsnummer;

        /// <summary>
        /// Wrapper element prokura with samendring children, each carrying its own rolle list. If
        /// the wrapper is absent, the array is null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("samendring", IsNullable=false)]
        public grunndataMeldingSamendring[] prokura;

        /// <summary>
        /// Same shape as prokura, filled from the signatur wrapper element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("samendring", IsNullable=false)]
        public grunndataMeldingSamendring[] signatur;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tjeneste;
    }

}
