/*
 * Maps the XML reply of the special-information lookup onto public-field classes that
 * XmlSerializer fills. The root grunndata holds a responseHeader with status codes and a melding.
 * The melding's saerligeOpplysninger list holds status entries, each with an endorsement text,
 * numbered text lines, a status code and an optional registration date.
 */
using System.Xml.Serialization;


namespace eDocument.ValnoTec.Schemes.hentSaerligeOpplysninger
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class grunndata : IXmlDeserializedResult
    {
        public grunndataResponseHeader responseHeader;

        public grunndataMelding melding;
    }

    [System.Serializable()]
    public partial class grunndataResponseHeader
    {
        public int orgnr;

        public int hovedStatus;

        [System.Xml.Serialization.XmlArrayItemAttribute("underStatusMelding", IsNullable=false)]
        public grunndataResponseHeaderUnderStatusMelding[] underStatus;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime prossessDato;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tjeneste;
    }

    [System.Serializable()]
    public partial class grunndataResponseHeaderUnderStatusMelding
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int kode;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    [System.Serializable()]
    public partial class grunndataMeldingStatus
    {
        public string paategning;

        /// <summary>
        /// Unwrapped: each tekstLinje child adds one entry. Line order is the element order in the
        /// reply, and linjenr is kept as text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("tekstLinje")]
        public grunndataMeldingStatusTekstLinje[] tekstLinje;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string statuskode;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;

        /// <summary>
        /// True only when the registreringsDato attribute was present. Otherwise registreringsDato
        /// stays at DateTime's default.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
    }

    [System.Serializable()]
    public partial class grunndataMeldingStatusTekstLinje
    {
        /// <summary>
        /// A string, not a number, so sorting by it compares text: "10" comes before "2".
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string linjenr;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    [System.Serializable()]
    public partial class grunndataMeldingOrganisasjonsnummer
    {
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
        /// Wrapper element saerligeOpplysninger whose children are named status. If the wrapper is
        /// absent, the array is null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("status", IsNullable=false)]
        public grunndataMeldingStatus[] saerligeOpplysninger;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tjeneste;
    }

}
