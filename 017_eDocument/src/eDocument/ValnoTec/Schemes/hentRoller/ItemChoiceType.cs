using System.Xml.Serialization;

namespace eDocument.ValnoTec.Schemes.hentRoller 
{   
	
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
	public enum ItemChoiceType {
		
		/// <remarks/>
		fodselsdato,
		
		/// <remarks/>
		fodselsnr,
	}

}
