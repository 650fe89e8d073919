/*
 * Maps the XML reply of the role lookup onto public-field classes that XmlSerializer fills and
 * HentRollerWebMethodResult reads. The root grunndata has a responseHeader with status codes and a
 * melding with eight role lists. Each list holds samendring entries, each samendring holds rolle
 * elements, and each rolle holds person and enhet entries. HentRollerWebMethodResult walks only
 * melding.revisor. It returns the first non-empty enhet.navn1, or else the first person's fornavn
 * and slektsnavn. The classes have no logic, and their field names and attributes decide which XML
 * nodes they read.
 */
using System;
using System.Xml.Serialization;

namespace eDocument.ValnoTec.Schemes.hentRoller
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class grunndata : IXmlDeserializedResult
    {
        /// <summary>
        /// Read from the responseHeader child. Service checks its hovedStatus by XPath on the raw
        /// reply before deserializing into this type.
        /// </summary>
        public grunndataResponseHeader responseHeader;

        /// <summary>
        /// Holds every role list. HentRollerWebMethodResult.GetRevisorNavn uses only revisor from
        /// it.
        /// </summary>
        public grunndataMelding melding;
    }

    [System.Serializable()]
    public partial class grunndataResponseHeader
    {
        public int orgnr;

        public int hovedStatus;

        /// <summary>
        /// Wrapper underStatus with underStatusMelding children. If there is no wrapper, the array
        /// is null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("underStatusMelding", IsNullable = false)]
        public grunndataResponseHeaderUnderStatusMelding[] underStatus;

        /// <summary>
        /// Parsed as xs:date from an attribute, so there is no time part.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "date")]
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
    public partial class grunndataMeldingSamendring
    {
        public string headerTekst;

        /// <summary>
        /// Unwrapped: each rolle child of samendring adds one entry. If there are none, the field
        /// stays null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("rolle")]
        public grunndataMeldingSamendringRolle[] rolle;

        public string trailerTekst;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "date")]
        public System.DateTime registreringsDato;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string beskrivelse;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string samendringstype;
    }

    [System.Serializable()]
    public partial class grunndataMeldingSamendringRolle
    {
        /// <summary>
        /// A rolle may carry both person and enhet entries. GetRevisorNavn checks enhet first and
        /// looks at person only when the enhet array is null.
        /// </summary>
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
        /// One string for two possible elements. ItemElementName tells whether the text came from
        /// fodselsnr or fodselsdato.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("fodselsnr", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("fodselsdato", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item;

        /// <summary>
        /// Set during deserialization to name the element that filled Item. It is never read from
        /// or written to XML as its own node.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName;

        /// <summary>
        /// GetRevisorNavn joins fornavn and slektsnavn with one space. mellomnavn is not used
        /// there.
        /// </summary>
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
        /// True only when fratraadt was present in the reply. If it is false, the fratraadt field
        /// is not meaningful.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fratraadtSpecified;

        public string fratraadtTekst;

        /// <summary>
        /// An int that stays 0 when the element is absent. Check revisorKategoriSpecified to tell a
        /// missing value from a real 0.
        /// </summary>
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
        public string orgnr;

        /// <summary>
        /// The name GetRevisorNavn returns for a unit-type revisor. It is taken only when not null
        /// or empty, and navn2 to navn5 are ignored there.
        /// </summary>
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
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "date")]
        public System.DateTime registreringsDato;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    [System.Serializable()]
    public partial class grunndataMelding
    {
        public grunndataMeldingOrganisasjonsnummer organisasjonsnummer;

        /// <summary>
        /// Each role list maps a wrapper element of the same name with samendring children. A role
        /// absent from the reply leaves its array null, while an empty wrapper gives a zero-length
        /// array.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("samendring", IsNullable = false)]
        public grunndataMeldingSamendring[] kontaktperson;

        [System.Xml.Serialization.XmlArrayItemAttribute("samendring", IsNullable = false)]
        public grunndataMeldingSamendring[] deltakere;

        [System.Xml.Serialization.XmlArrayItemAttribute("samendring", IsNullable = false)]
        public grunndataMeldingSamendring[] komplementar;

        [System.Xml.Serialization.XmlArrayItemAttribute("samendring", IsNullable = false)]
        public grunndataMeldingSamendring[] sameiere;

        [System.Xml.Serialization.XmlArrayItemAttribute("samendring", IsNullable = false)]
        public grunndataMeldingSamendring[] styre;

        /// <summary>
        /// The only list GetRevisorNavn walks. It checks for null and zero length before looping.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("samendring", IsNullable = false)]
        public grunndataMeldingSamendring[] revisor;

        [System.Xml.Serialization.XmlArrayItemAttribute("samendring", IsNullable = false)]
        public grunndataMeldingSamendring[] regnskapsfoerer;

        [System.Xml.Serialization.XmlArrayItemAttribute("samendring", IsNullable = false)]
        public grunndataMeldingSamendring[] eierkommune;

        /// <summary>
        /// Read from the tjeneste attribute of melding. responseHeader carries its own tjeneste
        /// attribute as well.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tjeneste;
    }

}
