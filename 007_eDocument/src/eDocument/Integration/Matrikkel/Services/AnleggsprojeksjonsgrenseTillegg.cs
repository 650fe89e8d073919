namespace eDocument.Integration.Matrikkel.Services
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommunetillegg")]
    public partial class AnleggsprojeksjonsgrenseTillegg : MatrikkelComponent
    {

        private string informasjonField;

        private AnleggsprojeksjonsgrenseReferanse[] anleggsprojeksjonsgrenseReferanserField;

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
        public AnleggsprojeksjonsgrenseReferanse[] anleggsprojeksjonsgrenseReferanser
        {
            get
            {
                return this.anleggsprojeksjonsgrenseReferanserField;
            }
            set
            {
                this.anleggsprojeksjonsgrenseReferanserField = value;
            }
        }
    }
}
