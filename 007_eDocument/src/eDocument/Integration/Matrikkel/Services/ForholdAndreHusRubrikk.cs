namespace eDocument.Integration.Matrikkel.Services
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak")]
    public partial class ForholdAndreHusRubrikk : SefrakKodeRubrikk
    {

        private ForholdAndreHusKodeId forholdAndreHusKodeIdField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public ForholdAndreHusKodeId forholdAndreHusKodeId
        {
            get
            {
                return this.forholdAndreHusKodeIdField;
            }
            set
            {
                this.forholdAndreHusKodeIdField = value;
            }
        }
    }
}
