namespace eDocument.ValnoTec.Schemes.hentOpplTilknRegister {

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public partial class grunndata {
    
		public grunndataResponseHeader responseHeader;
    
		public grunndataMelding melding;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class grunndataResponseHeader {

		public int orgnr;
    
		public int hovedStatus;

		[System.Xml.Serialization.XmlArrayItemAttribute("underStatusMelding", IsNullable=false)]
		public grunndataResponseHeaderUnderStatusMelding[] underStatus;

		[System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
		public System.DateTime prossessDato;
    
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string tjeneste;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class grunndataResponseHeaderUnderStatusMelding {

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public int kode;

		[System.Xml.Serialization.XmlTextAttribute()]
		public string Value;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class grunndataMelding {

		public grunndataMeldingOrganisasjonsnummer organisasjonsnummer;
    
		public grunndataMeldingSektorkode sektorkode;
    
		public grunndataMeldingAnsvarsKapital ansvarsKapital;
    
		public grunndataMeldingAnsatte ansatte;
    
		public grunndataMeldingVedtektsdato vedtektsdato;
    
		public grunndataMeldingNacekoder nacekoder;
    
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string tjeneste;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class grunndataMeldingOrganisasjonsnummer {

		[System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
		public System.DateTime registreringsDato;

		[System.Xml.Serialization.XmlTextAttribute()]
		public string Value;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class grunndataMeldingSektorkode {

		public string kode;
    
		public string beskrivelse;

		[System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
		public System.DateTime registreringsDato;
    
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool registreringsDatoSpecified;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class grunndataMeldingAnsvarsKapital {

		public string kapitaltype;
    
		public string valuta;
    
		public string kapital;
    
		public string innbetaling;
    
		public string bundetKS;

		[System.Xml.Serialization.XmlArrayItemAttribute("tekstLinje", IsNullable=false)]
		public grunndataMeldingAnsvarsKapitalTekstLinje[] friTekst;

		[System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
		public System.DateTime registreringsDato;
    
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool registreringsDatoSpecified;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class grunndataMeldingAnsvarsKapitalTekstLinje {
    
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string linjenr;
    
		[System.Xml.Serialization.XmlTextAttribute()]
		public string Value;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class grunndataMeldingAnsatte {
    
		public int antall;

		[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime gjelderFra;
    
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool gjelderFraSpecified;

		[System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
		public System.DateTime registreringsDato;
    
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool registreringsDatoSpecified;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class grunndataMeldingVedtektsdato {

		[System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
		public System.DateTime registreringsDato;
    
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool registreringsDatoSpecified;

		[System.Xml.Serialization.XmlTextAttribute(DataType="date")]
		public System.DateTime Value;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class grunndataMeldingNacekoder {
    
		[System.Xml.Serialization.XmlElementAttribute("nacekode")]
		public grunndataMeldingNacekoderNacekode[] nacekode;

		[System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
		public System.DateTime registreringsDato;
    
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool registreringsDatoSpecified;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class grunndataMeldingNacekoderNacekode {

		public string hjelpeenhet;

		public string kode;

		public string beskrivelse;
    
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public int rekkefolge;
	}
}
