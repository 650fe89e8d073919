namespace eDocument.Integration.Matrikkel.Services
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VernevedtakRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SefrakReferanserRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SefrakKodeRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VerdivurderingRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TidRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ForholdAndreHusRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SefrakKodelisteRubrikk))]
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegistrertRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjektnummerRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NavnRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MiljoOvervakingRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HovedmalRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FredningRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FotohenvisningerRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EtasjetallRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BygningerRubrikk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AntallSkorsteinerRubrikk))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak")]
    public partial class SefrakRubrikk : MatrikkelComponent
    {

        private string merknadField;

        private bool usikkerField;

        private bool usikkerFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string merknad
        {
            get
            {
                return this.merknadField;
            }
            set
            {
                this.merknadField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public bool usikker
        {
            get
            {
                return this.usikkerField;
            }
            set
            {
                this.usikkerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usikkerSpecified
        {
            get
            {
                return this.usikkerFieldSpecified;
            }
            set
            {
                this.usikkerFieldSpecified = value;
            }
        }
    }
}
