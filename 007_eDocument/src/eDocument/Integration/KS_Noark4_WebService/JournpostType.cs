namespace eDocument.Integration.KS_Noark4_WebService
{
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.arkivverket.no/Noark4WS/types")]
    public class JournpostType
    {
        private string jpIdField;

        private string jpJaarField;

        private string jpSeknrField;

        private string jpJpostnrField;

        private string jpJdatoField;

        private string jpNdoktypeField;

        private string jpDokdatoField;

        private string jpStatusField;

        private string jpInnholdField;

        private string jpU1Field;

        private string jpForfdatoField;

        private string jpTgkodeField;

        private string jpUoffField;

        private string jpAgdatoField;

        private string jpAgkodeField;

        private string jpSaksdelField;

        private string jpU2Field;

        private string jpArkdelField;

        private string jpTlkodeField;

        private string jpAntvedField;

        private string jpSaarField;

        private string jpSaseknrField;

        private string jpOffinnholdField;

        private string jpTggruppnavnField;

        private EksternNokkelType jpEksternNokkelField;

        private EksternNokkelType jpSaEksternNokkelField;

        private AvsmotType[] avsmotField;

        private TilleggsinfoType[] tilleggsinfoField;

        private DokumentType[] dokumentField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jpId
        {
            get
            {
                return this.jpIdField;
            }
            set
            {
                this.jpIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jpJaar
        {
            get
            {
                return this.jpJaarField;
            }
            set
            {
                this.jpJaarField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jpSeknr
        {
            get
            {
                return this.jpSeknrField;
            }
            set
            {
                this.jpSeknrField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jpJpostnr
        {
            get
            {
                return this.jpJpostnrField;
            }
            set
            {
                this.jpJpostnrField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jpJdato
        {
            get
            {
                return this.jpJdatoField;
            }
            set
            {
                this.jpJdatoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jpNdoktype
        {
            get
            {
                return this.jpNdoktypeField;
            }
            set
            {
                this.jpNdoktypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jpDokdato
        {
            get
            {
                return this.jpDokdatoField;
            }
            set
            {
                this.jpDokdatoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jpStatus
        {
            get
            {
                return this.jpStatusField;
            }
            set
            {
                this.jpStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jpInnhold
        {
            get
            {
                return this.jpInnholdField;
            }
            set
            {
                this.jpInnholdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jpU1
        {
            get
            {
                return this.jpU1Field;
            }
            set
            {
                this.jpU1Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jpForfdato
        {
            get
            {
                return this.jpForfdatoField;
            }
            set
            {
                this.jpForfdatoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jpTgkode
        {
            get
            {
                return this.jpTgkodeField;
            }
            set
            {
                this.jpTgkodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jpUoff
        {
            get
            {
                return this.jpUoffField;
            }
            set
            {
                this.jpUoffField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jpAgdato
        {
            get
            {
                return this.jpAgdatoField;
            }
            set
            {
                this.jpAgdatoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jpAgkode
        {
            get
            {
                return this.jpAgkodeField;
            }
            set
            {
                this.jpAgkodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jpSaksdel
        {
            get
            {
                return this.jpSaksdelField;
            }
            set
            {
                this.jpSaksdelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jpU2
        {
            get
            {
                return this.jpU2Field;
            }
            set
            {
                this.jpU2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jpArkdel
        {
            get
            {
                return this.jpArkdelField;
            }
            set
            {
                this.jpArkdelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jpTlkode
        {
            get
            {
                return this.jpTlkodeField;
            }
            set
            {
                this.jpTlkodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jpAntved
        {
            get
            {
                return this.jpAntvedField;
            }
            set
            {
                this.jpAntvedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jpSaar
        {
            get
            {
                return this.jpSaarField;
            }
            set
            {
                this.jpSaarField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jpSaseknr
        {
            get
            {
                return this.jpSaseknrField;
            }
            set
            {
                this.jpSaseknrField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jpOffinnhold
        {
            get
            {
                return this.jpOffinnholdField;
            }
            set
            {
                this.jpOffinnholdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jpTggruppnavn
        {
            get
            {
                return this.jpTggruppnavnField;
            }
            set
            {
                this.jpTggruppnavnField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EksternNokkelType jpEksternNokkel
        {
            get
            {
                return this.jpEksternNokkelField;
            }
            set
            {
                this.jpEksternNokkelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EksternNokkelType jpSaEksternNokkel
        {
            get
            {
                return this.jpSaEksternNokkelField;
            }
            set
            {
                this.jpSaEksternNokkelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("avsmot", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AvsmotType[] avsmot
        {
            get
            {
                return this.avsmotField;
            }
            set
            {
                this.avsmotField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("tilleggsinfo", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TilleggsinfoType[] tilleggsinfo
        {
            get
            {
                return this.tilleggsinfoField;
            }
            set
            {
                this.tilleggsinfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("dokument", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DokumentType[] dokument
        {
            get
            {
                return this.dokumentField;
            }
            set
            {
                this.dokumentField = value;
            }
        }
    }
}
