namespace eDocument.Integration.Matrikkel.Services
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommunetillegg")]
    public partial class AdresseTillegg : MatrikkelComponent
    {

        private string kartbladField;

        private Kommentar[] kommentarerField;

        private AdresseReferanse[] adresseReferanserField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string kartblad
        {
            get
            {
                return this.kartbladField;
            }
            set
            {
                this.kartbladField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
        public Kommentar[] kommentarer
        {
            get
            {
                return this.kommentarerField;
            }
            set
            {
                this.kommentarerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
        public AdresseReferanse[] adresseReferanser
        {
            get
            {
                return this.adresseReferanserField;
            }
            set
            {
                this.adresseReferanserField = value;
            }
        }
    }
}
