namespace eDocument.Integration.Matrikkel.Services
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak")]
    public partial class SefrakReferanserRubrikk : SefrakRubrikk
    {

        private SefrakReferanse[] sefrakReferanserField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
        public SefrakReferanse[] sefrakReferanser
        {
            get
            {
                return this.sefrakReferanserField;
            }
            set
            {
                this.sefrakReferanserField = value;
            }
        }
    }
}
