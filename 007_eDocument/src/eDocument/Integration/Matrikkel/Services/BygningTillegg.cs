namespace eDocument.Integration.Matrikkel.Services
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommunetillegg")]
    public partial class BygningTillegg : MatrikkelComponent
    {

        private double alternativtArealBygningField;

        private bool alternativtArealBygningFieldSpecified;

        private int antallEtasjerField;

        private bool antallEtasjerFieldSpecified;

        private int antallRoklopField;

        private bool antallRoklopFieldSpecified;

        private int brenseltankNedgravdField;

        private bool brenseltankNedgravdFieldSpecified;

        private bool septiktankField;

        private bool septiktankFieldSpecified;

        private string kartbladField;

        private KildePrivatVannforsyningKodeId kildePrivatVannforsyningKodeIdField;

        private PrivatKloakkRensingsKodeId privatKloakkRensingsKodeIdField;

        private RenovasjonsKodeId renovasjonsKodeIdField;

        private FundamenteringsKodeId fundamenteringsKodeIdField;

        private MaterialeIYtterveggKodeId[] materialeIYtterveggKoderField;

        private HorisontalBarekonstrKodeId[] horisontalBarekonstrKoderField;

        private VertikalBarekonstrKodeId[] vertikalBarekonstrKoderField;

        private Kommentar[] kommentarerField;

        private BygningsReferanse[] bygningsReferanserField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public double alternativtArealBygning
        {
            get
            {
                return this.alternativtArealBygningField;
            }
            set
            {
                this.alternativtArealBygningField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alternativtArealBygningSpecified
        {
            get
            {
                return this.alternativtArealBygningFieldSpecified;
            }
            set
            {
                this.alternativtArealBygningFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public int antallEtasjer
        {
            get
            {
                return this.antallEtasjerField;
            }
            set
            {
                this.antallEtasjerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool antallEtasjerSpecified
        {
            get
            {
                return this.antallEtasjerFieldSpecified;
            }
            set
            {
                this.antallEtasjerFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public int antallRoklop
        {
            get
            {
                return this.antallRoklopField;
            }
            set
            {
                this.antallRoklopField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool antallRoklopSpecified
        {
            get
            {
                return this.antallRoklopFieldSpecified;
            }
            set
            {
                this.antallRoklopFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public int brenseltankNedgravd
        {
            get
            {
                return this.brenseltankNedgravdField;
            }
            set
            {
                this.brenseltankNedgravdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool brenseltankNedgravdSpecified
        {
            get
            {
                return this.brenseltankNedgravdFieldSpecified;
            }
            set
            {
                this.brenseltankNedgravdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public bool septiktank
        {
            get
            {
                return this.septiktankField;
            }
            set
            {
                this.septiktankField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool septiktankSpecified
        {
            get
            {
                return this.septiktankFieldSpecified;
            }
            set
            {
                this.septiktankFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public KildePrivatVannforsyningKodeId kildePrivatVannforsyningKodeId
        {
            get
            {
                return this.kildePrivatVannforsyningKodeIdField;
            }
            set
            {
                this.kildePrivatVannforsyningKodeIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public PrivatKloakkRensingsKodeId privatKloakkRensingsKodeId
        {
            get
            {
                return this.privatKloakkRensingsKodeIdField;
            }
            set
            {
                this.privatKloakkRensingsKodeIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public RenovasjonsKodeId renovasjonsKodeId
        {
            get
            {
                return this.renovasjonsKodeIdField;
            }
            set
            {
                this.renovasjonsKodeIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public FundamenteringsKodeId fundamenteringsKodeId
        {
            get
            {
                return this.fundamenteringsKodeIdField;
            }
            set
            {
                this.fundamenteringsKodeIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 10)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommunetillegg/koder" +
            "", IsNullable = false)]
        public MaterialeIYtterveggKodeId[] materialeIYtterveggKoder
        {
            get
            {
                return this.materialeIYtterveggKoderField;
            }
            set
            {
                this.materialeIYtterveggKoderField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 11)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommunetillegg/koder" +
            "", IsNullable = false)]
        public HorisontalBarekonstrKodeId[] horisontalBarekonstrKoder
        {
            get
            {
                return this.horisontalBarekonstrKoderField;
            }
            set
            {
                this.horisontalBarekonstrKoderField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 12)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommunetillegg/koder" +
            "", IsNullable = false)]
        public VertikalBarekonstrKodeId[] vertikalBarekonstrKoder
        {
            get
            {
                return this.vertikalBarekonstrKoderField;
            }
            set
            {
                this.vertikalBarekonstrKoderField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 13)]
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
        [System.Xml.Serialization.XmlArrayAttribute(Order = 14)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
        public BygningsReferanse[] bygningsReferanser
        {
            get
            {
                return this.bygningsReferanserField;
            }
            set
            {
                this.bygningsReferanserField = value;
            }
        }
    }
}
