/*
 * Maps one person entry of a role message to and from XML through XmlSerializer. Public fields
 * become elements of the same name unless they are marked as attributes.
 */
using System;
using System.Xml.Serialization;

namespace eDocument.ValnoTec.Schemes.hentBasisData
{
	[SerializableAttribute()]
	public class grunndataMeldingSamendringRollePerson
	{
		public string vergeTekst;

		/// <summary>
		/// XmlSerializer writes Item as a fodselsdato or fodselsnr element according to
		/// ItemElementName, and sets that field when reading.
		/// </summary>
		[System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
		[System.Xml.Serialization.XmlElementAttribute("fodselsdato", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("fodselsnr", typeof(string))]
		public string Item;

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
		/// Each Specified flag tells XmlSerializer whether the matching field is written, and it is
		/// set when the element is present on read.
		/// </summary>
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

		/// <summary>
		/// beskrivelse and statuskode are XML attributes of the person element, not child elements.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string beskrivelse;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string statuskode;
	}
}
