using System;
using System.Xml;
using System.Xml.Serialization;
using eDocument.ValnoTec;
using eDocument.ValnoTec.Common;
namespace eDocument.ValnoTec.Schemes.hentBasisData
{
	/// <remarks/>
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	[System.SerializableAttribute()]
	public class grunndata : IXmlDeserializedResult
	{
		
		/// <remarks/>
		public grunndataResponseHeader responseHeader;
		
		/// <remarks/>
		public grunndataMelding melding;
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	public class grunndataResponseHeader
	{
		
		/// <remarks/>
		public int orgnr;
		
		/// <remarks/>
		public int hovedStatus;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute("underStatusMelding", IsNullable=false)]
		public grunndataResponseHeaderUnderStatusMelding[] underStatus;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
		public System.DateTime prossessDato;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string tjeneste;
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	public class grunndataResponseHeaderUnderStatusMelding
	{
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public int kode;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlTextAttribute()]
		public string Value;
	}

/// <remarks/>
	[System.SerializableAttribute()]
	public class grunndataMeldingSamendringRolleEnhetValgtAv
	{
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string kode;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlTextAttribute()]
		public string Value;
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	public class grunndataMeldingSamendringRolleEnhetLand
	{
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string landkode4;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlTextAttribute()]
		public string Value;
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	public class grunndataMeldingSamendringRolleEnhet
	{
		
		/// <remarks/>
		public string orgnr;
		
		/// <remarks/>
		public string navn1;
		
		/// <remarks/>
		public string navn2;
		
		/// <remarks/>
		public string navn3;
		
		/// <remarks/>
		public string navn4;
		
		/// <remarks/>
		public string navn5;
		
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
		public grunndataMeldingSamendringRolleEnhetLand land;
		
		/// <remarks/>
		public grunndataMeldingSamendringRolleEnhetValgtAv valgtAv;
		
		/// <remarks/>
		public string ansvarsandel;
		
		/// <remarks/>
    public grunndataMeldingSamendringRolleEnhetFratraadt fratraadt;
    
    /// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool fratraadtSpecified;
		
		/// <remarks/>
		public string fratraadtTekst;
		
		/// <remarks/>
		public int revisorKategori;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool revisorKategoriSpecified;
		
		/// <remarks/>
		public int revisorRkode;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool revisorRkodeSpecified;
		
		/// <remarks/>
		public string reTekst;
		
		/// <remarks/>
		public string rolleFritekst;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string beskrivelse;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string statuskode;
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	public class grunndataMeldingSamendringRollePersonValgtAv
	{
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string kode;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlTextAttribute()]
		public string Value;
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	public class grunndataMeldingSamendringRollePersonLand
	{
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string landkode4;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlTextAttribute()]
		public string Value;
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	public class grunndataMeldingSamendringRolle
	{
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("person")]
		public grunndataMeldingSamendringRollePerson[] person;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("enhet")]
		public grunndataMeldingSamendringRolleEnhet[] enhet;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string beskrivelse;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string rolletype;
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	public class grunndataMeldingSamendring
	{
		
		/// <remarks/>
		public string headerTekst;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("rolle")]
		public grunndataMeldingSamendringRolle[] rolle;
		
		/// <remarks/>
		public string trailerTekst;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
		public System.DateTime registreringsDato;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string beskrivelse;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string samendringstype;
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	public class grunndataMeldingReklame
	{
		
		/// <remarks/>
		public string reklameKode;
		
		/// <remarks/>
		public string reklameTekst;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
		public System.DateTime registreringsDato;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool registreringsDatoSpecified;
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	public class grunndataMeldingMaalform
	{
		
		/// <remarks/>
		public string maalformKode;
		
		/// <remarks/>
		public string maalformTekst;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
		public System.DateTime registreringsDato;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool registreringsDatoSpecified;
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	public class grunndataMeldingStiftelsesdato
	{
		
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
	[System.SerializableAttribute()]
	public class grunndataMeldingFormaalVedtektsfestetFormaal
	{
		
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
	[System.SerializableAttribute()]
	public class grunndataMeldingFormaalVirksomhetArtBransje
	{
		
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
	[System.SerializableAttribute()]
	public class grunndataMeldingFormaal
	{
		
		/// <remarks/>
		public grunndataMeldingFormaalVirksomhetArtBransje virksomhetArtBransje;
		
		/// <remarks/>
		public grunndataMeldingFormaalVedtektsfestetFormaal vedtektsfestetFormaal;
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	public class grunndataMeldingOrganisasjonsform
	{
		
		/// <remarks/>
		public string orgform;
		
		/// <remarks/>
		public string orgformBeskrivelse;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
		public System.DateTime registreringsDato;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool registreringsDatoSpecified;
	}

	/// <remarks/>
	[System.SerializableAttribute()]
	public class grunndataMeldingPostAdresse
	{
		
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
	[System.SerializableAttribute()]
	public class grunndataMeldingForretningsAdresse
	{
		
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
	[System.SerializableAttribute()]
	public class grunndataMeldingNavn
	{
		
		/// <remarks/>
		public string navn1;
		
		/// <remarks/>
		public string navn2;
		
		/// <remarks/>
		public string navn3;
		
		/// <remarks/>
		public string navn4;
		
		/// <remarks/>
		public string navn5;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
		public System.DateTime registreringsDato;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool registreringsDatoSpecified;
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	public class grunndataMeldingOrganisasjonsnummer
	{
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
		public System.DateTime registreringsDato;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlTextAttribute()]
		public string Value;
	}
	
  /// <remarks/>
  [System.SerializableAttribute()]
  public class grunndataMelding {

    /// <remarks/>
    public grunndataMeldingOrganisasjonsnummer organisasjonsnummer;

    /// <remarks/>
    public grunndataMeldingNavn navn;

    /// <remarks/>
    public grunndataMeldingForretningsAdresse forretningsAdresse;

    /// <remarks/>
    public grunndataMeldingPostAdresse postAdresse;

    /// <remarks/>
    public grunndataMeldingOrganisasjonsform organisasjonsform;

    /// <remarks/>
    public grunndataMeldingFormaal formaal;

    /// <remarks/>
    public grunndataMeldingStiftelsesdato stiftelsesdato;

    /// <remarks/>
    public grunndataMeldingMaalform maalform;

    /// <remarks/>
    public grunndataMeldingReklame reklame;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("samendring", IsNullable=false)]
    public grunndataMeldingSamendring[] kontaktperson;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string tjeneste;
  }
}
