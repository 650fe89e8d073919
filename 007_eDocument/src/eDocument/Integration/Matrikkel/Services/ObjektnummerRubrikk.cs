namespace eDocument.Integration.Matrikkel.Services
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak")]
    public partial class ObjektnummerRubrikk : SefrakRubrikk
    {

        private KommuneId registreringskommuneIdField;

        private int registreringskretsnummerField;

        private bool registreringskretsnummerFieldSpecified;

        private int huslopenummerField;

        private bool huslopenummerFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public KommuneId registreringskommuneId
        {
            get
            {
                return this.registreringskommuneIdField;
            }
            set
            {
                this.registreringskommuneIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public int registreringskretsnummer
        {
            get
            {
                return this.registreringskretsnummerField;
            }
            set
            {
                this.registreringskretsnummerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registreringskretsnummerSpecified
        {
            get
            {
                return this.registreringskretsnummerFieldSpecified;
            }
            set
            {
                this.registreringskretsnummerFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public int huslopenummer
        {
            get
            {
                return this.huslopenummerField;
            }
            set
            {
                this.huslopenummerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool huslopenummerSpecified
        {
            get
            {
                return this.huslopenummerFieldSpecified;
            }
            set
            {
                this.huslopenummerFieldSpecified = value;
            }
        }
    }
}
