namespace eDocument.Integration.Matrikkel.Services
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(YtterveggRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnderbygningKonstrRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TiderRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaktekkingRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TakformRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpprinneligSosialtMiljoRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KjellerRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FysiskMiljoRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FunksjonRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FasadeRubrikk))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak")]
    public partial class SefrakKodelisteRubrikk : SefrakRubrikk
    {

        private MatrikkelEnumKodeId[] kodelisteField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kodeliste", IsNullable = false)]
        public MatrikkelEnumKodeId[] kodeliste
        {
            get
            {
                return this.kodelisteField;
            }
            set
            {
                this.kodelisteField = value;
            }
        }
    }
}
