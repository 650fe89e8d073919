#pragma warning disable 1591

namespace eDocument.ValnoTec.Schemes.hentBedrifterVirksomheter {
    using System.Xml.Serialization;
    
    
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
}

namespace eDocument.ValnoTec.Schemes.hentBedrifterVirksomheter {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class grunndataMeldingJuridiskEnhetNavn {
        
        public string navn1;
        
        public string navn2;
        
        public string navn3;
        
        public string navn4;
        
        public string navn5;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime registreringsDato;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringsDatoSpecified;
    }
}

#pragma warning restore 1591
