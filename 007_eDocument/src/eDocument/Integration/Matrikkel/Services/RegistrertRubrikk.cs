namespace eDocument.Integration.Matrikkel.Services
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak")]
    public partial class RegistrertRubrikk : SefrakRubrikk
    {

        private string feltregistrertAvField;

        private LocalDate feltregistrertDatoField;

        private Ajourforing[] ajourforingerField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string feltregistrertAv
        {
            get
            {
                return this.feltregistrertAvField;
            }
            set
            {
                this.feltregistrertAvField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public LocalDate feltregistrertDato
        {
            get
            {
                return this.feltregistrertDatoField;
            }
            set
            {
                this.feltregistrertDatoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
        public Ajourforing[] ajourforinger
        {
            get
            {
                return this.ajourforingerField;
            }
            set
            {
                this.ajourforingerField = value;
            }
        }
    }
}
