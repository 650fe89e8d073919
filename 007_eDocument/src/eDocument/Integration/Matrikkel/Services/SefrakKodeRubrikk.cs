namespace eDocument.Integration.Matrikkel.Services
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VerdivurderingRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TidRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ForholdAndreHusRubrikk))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak")]
    public partial class SefrakKodeRubrikk : SefrakRubrikk
    {
    }
}
