using System;

namespace eDocument.ValnoTec.Schemes.hentEnBedriftVirksomhet
{
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
	public enum grunndataMeldingJuridiskEnhetOrganisasjonsnummerSlettet {
		
		/// <remarks/>
		JA,
	}	
}
