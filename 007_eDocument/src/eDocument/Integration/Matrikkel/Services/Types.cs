namespace eDocument.Integration.Matrikkel.Services
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse")]
    public partial class VegDTO
    {
        
        private KommuneId kommuneIdField;
        
        private string kommunenavnField;
        
        private string adressenavnField;
        
        private string kortAdressenavnField;
        
        private int adressekodeField;
        
        private bool adressekodeFieldSpecified;
        
        private string kommunenrField;
        
        private VegId vegIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public KommuneId kommuneId
        {
            get
            {
                return this.kommuneIdField;
            }
            set
            {
                this.kommuneIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string kommunenavn
        {
            get
            {
                return this.kommunenavnField;
            }
            set
            {
                this.kommunenavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string adressenavn
        {
            get
            {
                return this.adressenavnField;
            }
            set
            {
                this.adressenavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string kortAdressenavn
        {
            get
            {
                return this.kortAdressenavnField;
            }
            set
            {
                this.kortAdressenavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int adressekode
        {
            get
            {
                return this.adressekodeField;
            }
            set
            {
                this.adressekodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adressekodeSpecified
        {
            get
            {
                return this.adressekodeFieldSpecified;
            }
            set
            {
                this.adressekodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string kommunenr
        {
            get
            {
                return this.kommunenrField;
            }
            set
            {
                this.kommunenrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public VegId vegId
        {
            get
            {
                return this.vegIdField;
            }
            set
            {
                this.vegIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse")]
    public partial class MatrikkeladresseDTO : AdresseDTO
    {
        
        private MatrikkeladresseId matrikkeladresseIdField;
        
        private int undernrField;
        
        private bool undernrFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public MatrikkeladresseId matrikkeladresseId
        {
            get
            {
                return this.matrikkeladresseIdField;
            }
            set
            {
                this.matrikkeladresseIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int undernr
        {
            get
            {
                return this.undernrField;
            }
            set
            {
                this.undernrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool undernrSpecified
        {
            get
            {
                return this.undernrFieldSpecified;
            }
            set
            {
                this.undernrFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning")]
    public partial class BruksenhetMedBygningInfo
    {
        
        private BruksenhetId idField;
        
        private long bygningsnrField;
        
        private bool bygningsnrFieldSpecified;
        
        private int bygningsendringsnrField;
        
        private bool bygningsendringsnrFieldSpecified;
        
        private EtasjeplanKodeId etasjeplanKodeIdField;
        
        private int etasjenrField;
        
        private bool etasjenrFieldSpecified;
        
        private int lopenrField;
        
        private bool lopenrFieldSpecified;
        
        private BruksenhetstypeKodeId bruksenhetstypeKodeIdField;

        private BygningsstatusKodeId bygningsstatusKodeIdField;

        private BygningstypeKodeId bygningstypeKodeIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BruksenhetId id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long bygningsnr
        {
            get
            {
                return this.bygningsnrField;
            }
            set
            {
                this.bygningsnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bygningsnrSpecified
        {
            get
            {
                return this.bygningsnrFieldSpecified;
            }
            set
            {
                this.bygningsnrFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int bygningsendringsnr
        {
            get
            {
                return this.bygningsendringsnrField;
            }
            set
            {
                this.bygningsendringsnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bygningsendringsnrSpecified
        {
            get
            {
                return this.bygningsendringsnrFieldSpecified;
            }
            set
            {
                this.bygningsendringsnrFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public EtasjeplanKodeId etasjeplanKodeId
        {
            get
            {
                return this.etasjeplanKodeIdField;
            }
            set
            {
                this.etasjeplanKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int etasjenr
        {
            get
            {
                return this.etasjenrField;
            }
            set
            {
                this.etasjenrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool etasjenrSpecified
        {
            get
            {
                return this.etasjenrFieldSpecified;
            }
            set
            {
                this.etasjenrFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int lopenr
        {
            get
            {
                return this.lopenrField;
            }
            set
            {
                this.lopenrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lopenrSpecified
        {
            get
            {
                return this.lopenrFieldSpecified;
            }
            set
            {
                this.lopenrFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public BruksenhetstypeKodeId bruksenhetstypeKodeId
        {
            get
            {
                return this.bruksenhetstypeKodeIdField;
            }
            set
            {
                this.bruksenhetstypeKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public BygningsstatusKodeId bygningsstatusKodeId
        {
            get
            {
                return this.bygningsstatusKodeIdField;
            }
            set
            {
                this.bygningsstatusKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public BygningstypeKodeId bygningstypeKodeId
        {
            get
            {
                return this.bygningstypeKodeIdField;
            }
            set
            {
                this.bygningstypeKodeIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class EierforholdDTO
    {
        
        private string eiersNavnField;
        
        private EierforholdKodeId eierforholdKodeIdField;
        
        private Andel eierandelField;
        
        private MatrikkelenhetIdent matrikkelenhetIdentField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eiersNavn
        {
            get
            {
                return this.eiersNavnField;
            }
            set
            {
                this.eiersNavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public EierforholdKodeId eierforholdKodeId
        {
            get
            {
                return this.eierforholdKodeIdField;
            }
            set
            {
                this.eierforholdKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Andel eierandel
        {
            get
            {
                return this.eierandelField;
            }
            set
            {
                this.eierandelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public MatrikkelenhetIdent matrikkelenhetIdent
        {
            get
            {
                return this.matrikkelenhetIdentField;
            }
            set
            {
                this.matrikkelenhetIdentField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BygningBokInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdresseBokInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetBokInfo))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain")]
    public abstract partial class BokInfo
    {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning")]
    public partial class BygningBokInfo : BokInfo
    {
        
        private ByggId byggIdField;
        
        private KommuneId kommuneIdField;
        
        private string kommunenavnField;
        
        private long bygningsnrField;
        
        private bool bygningsnrFieldSpecified;
        
        private int lopenrField;
        
        private bool lopenrFieldSpecified;
        
        private int antboligerField;
        
        private bool antboligerFieldSpecified;
        
        private BygningsstatusKodeId bygningsstatusKodeIdField;
        
        private NaringsgruppeKodeId naringsgruppeKodeIdField;
        
        private double boligarealField;
        
        private bool boligarealFieldSpecified;
        
        private BygningstypeKodeId bygningstypeKodeIdField;
        
        private BygningId bygningIdField;
        
        private AdresseDTO[] adresserField;
        
        private MatrikkelenhetDTO[] matrikkelenheterField;
        
        private bool harSefrakminneField;
        
        private bool harSefrakminneFieldSpecified;
        
        private bool harKulturminneField;
        
        private bool harKulturminneFieldSpecified;
        
        private int antallBygningsendringerField;
        
        private bool antallBygningsendringerFieldSpecified;
        
        private ByggId tidligereByggIdField;
        
        private double bebygdArealField;
        
        private bool bebygdArealFieldSpecified;
        
        private OpprinnelsesKodeId opprinnelsesKodeIdField;
        
        private VannforsyningsKodeId vannforsyningsKodeIdField;
        
        private AvlopsKodeId avlopsKodeIdField;
        
        private BygningsendringsKodeId bygningsendringsKodeIdField;
        
        private string byggTypeField;
        
        private string kommunenrField;
        
        private bool harHeisField;
        
        private bool harHeisFieldSpecified;
        
        private bool harUfullstendigArealField;
        
        private bool harUfullstendigArealFieldSpecified;
        
        private bool utenBebygdArealField;
        
        private bool utenBebygdArealFieldSpecified;
        
        private bool skjermingsverdigField;
        
        private bool skjermingsverdigFieldSpecified;
        
        private Point punktField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ByggId byggId
        {
            get
            {
                return this.byggIdField;
            }
            set
            {
                this.byggIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public KommuneId kommuneId
        {
            get
            {
                return this.kommuneIdField;
            }
            set
            {
                this.kommuneIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string kommunenavn
        {
            get
            {
                return this.kommunenavnField;
            }
            set
            {
                this.kommunenavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long bygningsnr
        {
            get
            {
                return this.bygningsnrField;
            }
            set
            {
                this.bygningsnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bygningsnrSpecified
        {
            get
            {
                return this.bygningsnrFieldSpecified;
            }
            set
            {
                this.bygningsnrFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int lopenr
        {
            get
            {
                return this.lopenrField;
            }
            set
            {
                this.lopenrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lopenrSpecified
        {
            get
            {
                return this.lopenrFieldSpecified;
            }
            set
            {
                this.lopenrFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int antboliger
        {
            get
            {
                return this.antboligerField;
            }
            set
            {
                this.antboligerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool antboligerSpecified
        {
            get
            {
                return this.antboligerFieldSpecified;
            }
            set
            {
                this.antboligerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public BygningsstatusKodeId bygningsstatusKodeId
        {
            get
            {
                return this.bygningsstatusKodeIdField;
            }
            set
            {
                this.bygningsstatusKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public NaringsgruppeKodeId naringsgruppeKodeId
        {
            get
            {
                return this.naringsgruppeKodeIdField;
            }
            set
            {
                this.naringsgruppeKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public double boligareal
        {
            get
            {
                return this.boligarealField;
            }
            set
            {
                this.boligarealField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool boligarealSpecified
        {
            get
            {
                return this.boligarealFieldSpecified;
            }
            set
            {
                this.boligarealFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public BygningstypeKodeId bygningstypeKodeId
        {
            get
            {
                return this.bygningstypeKodeIdField;
            }
            set
            {
                this.bygningstypeKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public BygningId bygningId
        {
            get
            {
                return this.bygningIdField;
            }
            set
            {
                this.bygningIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable=false)]
        public AdresseDTO[] adresser
        {
            get
            {
                return this.adresserField;
            }
            set
            {
                this.adresserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=12)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet", IsNullable=false)]
        public MatrikkelenhetDTO[] matrikkelenheter
        {
            get
            {
                return this.matrikkelenheterField;
            }
            set
            {
                this.matrikkelenheterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool harSefrakminne
        {
            get
            {
                return this.harSefrakminneField;
            }
            set
            {
                this.harSefrakminneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool harSefrakminneSpecified
        {
            get
            {
                return this.harSefrakminneFieldSpecified;
            }
            set
            {
                this.harSefrakminneFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool harKulturminne
        {
            get
            {
                return this.harKulturminneField;
            }
            set
            {
                this.harKulturminneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool harKulturminneSpecified
        {
            get
            {
                return this.harKulturminneFieldSpecified;
            }
            set
            {
                this.harKulturminneFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public int antallBygningsendringer
        {
            get
            {
                return this.antallBygningsendringerField;
            }
            set
            {
                this.antallBygningsendringerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool antallBygningsendringerSpecified
        {
            get
            {
                return this.antallBygningsendringerFieldSpecified;
            }
            set
            {
                this.antallBygningsendringerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public ByggId tidligereByggId
        {
            get
            {
                return this.tidligereByggIdField;
            }
            set
            {
                this.tidligereByggIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public double bebygdAreal
        {
            get
            {
                return this.bebygdArealField;
            }
            set
            {
                this.bebygdArealField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bebygdArealSpecified
        {
            get
            {
                return this.bebygdArealFieldSpecified;
            }
            set
            {
                this.bebygdArealFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public OpprinnelsesKodeId opprinnelsesKodeId
        {
            get
            {
                return this.opprinnelsesKodeIdField;
            }
            set
            {
                this.opprinnelsesKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public VannforsyningsKodeId vannforsyningsKodeId
        {
            get
            {
                return this.vannforsyningsKodeIdField;
            }
            set
            {
                this.vannforsyningsKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public AvlopsKodeId avlopsKodeId
        {
            get
            {
                return this.avlopsKodeIdField;
            }
            set
            {
                this.avlopsKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public BygningsendringsKodeId bygningsendringsKodeId
        {
            get
            {
                return this.bygningsendringsKodeIdField;
            }
            set
            {
                this.bygningsendringsKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string byggType
        {
            get
            {
                return this.byggTypeField;
            }
            set
            {
                this.byggTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string kommunenr
        {
            get
            {
                return this.kommunenrField;
            }
            set
            {
                this.kommunenrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public bool harHeis
        {
            get
            {
                return this.harHeisField;
            }
            set
            {
                this.harHeisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool harHeisSpecified
        {
            get
            {
                return this.harHeisFieldSpecified;
            }
            set
            {
                this.harHeisFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public bool harUfullstendigAreal
        {
            get
            {
                return this.harUfullstendigArealField;
            }
            set
            {
                this.harUfullstendigArealField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool harUfullstendigArealSpecified
        {
            get
            {
                return this.harUfullstendigArealFieldSpecified;
            }
            set
            {
                this.harUfullstendigArealFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public bool utenBebygdAreal
        {
            get
            {
                return this.utenBebygdArealField;
            }
            set
            {
                this.utenBebygdArealField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool utenBebygdArealSpecified
        {
            get
            {
                return this.utenBebygdArealFieldSpecified;
            }
            set
            {
                this.utenBebygdArealFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public bool skjermingsverdig
        {
            get
            {
                return this.skjermingsverdigField;
            }
            set
            {
                this.skjermingsverdigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool skjermingsverdigSpecified
        {
            get
            {
                return this.skjermingsverdigFieldSpecified;
            }
            set
            {
                this.skjermingsverdigFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public Point punkt
        {
            get
            {
                return this.punktField;
            }
            set
            {
                this.punktField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse")]
    public partial class AdresseBokInfo : BokInfo
    {
        
        private AdresseId adresseIdField;
        
        private string adressetilleggsnavnField;
        
        private string kortnavnField;
        
        private AdressetilleggsnavnKildeKodeId tilleggsnavnKildeKodeIdField;
        
        private BruksenhetMedBygningInfo[] bruksenheterField;
        
        private VegDTO vegDTOField;
        
        private MatrikkelenhetDTO matrikkelenhetDTOField;
        
        private int nrField;
        
        private bool nrFieldSpecified;
        
        private string bokstavField;
        
        private int undernrField;
        
        private bool undernrFieldSpecified;
        
        private Point punktField;
        
        private bool harAtkomstField;
        
        private bool harAtkomstFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AdresseId adresseId
        {
            get
            {
                return this.adresseIdField;
            }
            set
            {
                this.adresseIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string adressetilleggsnavn
        {
            get
            {
                return this.adressetilleggsnavnField;
            }
            set
            {
                this.adressetilleggsnavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string kortnavn
        {
            get
            {
                return this.kortnavnField;
            }
            set
            {
                this.kortnavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public AdressetilleggsnavnKildeKodeId tilleggsnavnKildeKodeId
        {
            get
            {
                return this.tilleggsnavnKildeKodeIdField;
            }
            set
            {
                this.tilleggsnavnKildeKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable=false)]
        public BruksenhetMedBygningInfo[] bruksenheter
        {
            get
            {
                return this.bruksenheterField;
            }
            set
            {
                this.bruksenheterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public VegDTO vegDTO
        {
            get
            {
                return this.vegDTOField;
            }
            set
            {
                this.vegDTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public MatrikkelenhetDTO matrikkelenhetDTO
        {
            get
            {
                return this.matrikkelenhetDTOField;
            }
            set
            {
                this.matrikkelenhetDTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int nr
        {
            get
            {
                return this.nrField;
            }
            set
            {
                this.nrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nrSpecified
        {
            get
            {
                return this.nrFieldSpecified;
            }
            set
            {
                this.nrFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string bokstav
        {
            get
            {
                return this.bokstavField;
            }
            set
            {
                this.bokstavField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int undernr
        {
            get
            {
                return this.undernrField;
            }
            set
            {
                this.undernrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool undernrSpecified
        {
            get
            {
                return this.undernrFieldSpecified;
            }
            set
            {
                this.undernrFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public Point punkt
        {
            get
            {
                return this.punktField;
            }
            set
            {
                this.punktField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool harAtkomst
        {
            get
            {
                return this.harAtkomstField;
            }
            set
            {
                this.harAtkomstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool harAtkomstSpecified
        {
            get
            {
                return this.harAtkomstFieldSpecified;
            }
            set
            {
                this.harAtkomstFieldSpecified = value;
            }
        }
    }
}
