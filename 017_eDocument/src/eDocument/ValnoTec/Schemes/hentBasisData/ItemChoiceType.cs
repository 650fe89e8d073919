using System.Xml.Serialization;

namespace eDocument.ValnoTec.Schemes.hentBasisData {	
	
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
	public enum ItemChoiceType {
		
		/// <remarks/>
		fodselsdato,
		
		/// <remarks/>
		fodselsnr,
	}
}
