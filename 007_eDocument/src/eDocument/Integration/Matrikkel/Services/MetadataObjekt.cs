namespace eDocument.Integration.Matrikkel.Services
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/metadata")]
    public partial class MetadataObjekt : MatrikkelBubbleObject
    {

        private string objektnavnField;

        private MetadataFelt[] metadataFelterField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string objektnavn
        {
            get
            {
                return this.objektnavnField;
            }
            set
            {
                this.objektnavnField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
        public MetadataFelt[] metadataFelter
        {
            get
            {
                return this.metadataFelterField;
            }
            set
            {
                this.metadataFelterField = value;
            }
        }
    }
}
