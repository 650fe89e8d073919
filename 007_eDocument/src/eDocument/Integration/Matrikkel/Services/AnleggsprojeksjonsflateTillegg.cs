namespace eDocument.Integration.Matrikkel.Services
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommunetillegg")]
    public partial class AnleggsprojeksjonsflateTillegg : MatrikkelComponent
    {

        private string informasjonField;

        private AnleggsprojeksjonsflateReferanse[] anleggsprojeksjonsflateReferanserField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string informasjon
        {
            get
            {
                return this.informasjonField;
            }
            set
            {
                this.informasjonField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
        public AnleggsprojeksjonsflateReferanse[] anleggsprojeksjonsflateReferanser
        {
            get
            {
                return this.anleggsprojeksjonsflateReferanserField;
            }
            set
            {
                this.anleggsprojeksjonsflateReferanserField = value;
            }
        }
    }
}
