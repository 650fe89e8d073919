using System.Xml.Serialization;
namespace eDocument.ValnoTec.Schemes.hentProkuraSignatur {
	
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
	public enum ItemChoiceType {
		
		/// <remarks/>
		fodselsdato,
		
		/// <remarks/>
		fodselsnr,
	}
}
