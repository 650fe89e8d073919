using System;
using System.Xml;
using System.Xml.Serialization;
using eDocument.ValnoTec;
namespace eDocument.ValnoTec.Schemes.hentBasisDataMini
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
	public class grunndataMelding
	{
		
		/// <remarks/>
		public grunndataMeldingOrganisasjonsnummer organisasjonsnummer;
		
		/// <remarks/>
		public grunndataMeldingNavn navn;
		
		/// <remarks/>
		public grunndataMeldingForretningsAdresse forretningsAdresse;
		
		/// <remarks/>
		public grunndataMeldingPostAdresse postAdresse;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string tjeneste;
	}
}
