namespace eDocument.Integration.Matrikkel.Services
{


    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse")]
    public partial class AdressemerkeBestilling : MatrikkelBubbleObject
    {

        private BruksenhetId bruksenhetIdField;

        private string mottakersNavnField;

        private MottakerAdresse mottakersAdresseField;

        private Timestamp utsattTilDatoField;

        private Timestamp bestiltDatoField;

        private Timestamp sendtTilProduksjonDatoField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public BruksenhetId bruksenhetId
        {
            get
            {
                return this.bruksenhetIdField;
            }
            set
            {
                this.bruksenhetIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string mottakersNavn
        {
            get
            {
                return this.mottakersNavnField;
            }
            set
            {
                this.mottakersNavnField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public MottakerAdresse mottakersAdresse
        {
            get
            {
                return this.mottakersAdresseField;
            }
            set
            {
                this.mottakersAdresseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public Timestamp utsattTilDato
        {
            get
            {
                return this.utsattTilDatoField;
            }
            set
            {
                this.utsattTilDatoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public Timestamp bestiltDato
        {
            get
            {
                return this.bestiltDatoField;
            }
            set
            {
                this.bestiltDatoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public Timestamp sendtTilProduksjonDato
        {
            get
            {
                return this.sendtTilProduksjonDatoField;
            }
            set
            {
                this.sendtTilProduksjonDatoField = value;
            }
        }
    }
}
