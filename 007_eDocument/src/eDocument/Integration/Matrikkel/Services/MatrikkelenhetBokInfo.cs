namespace eDocument.Integration.Matrikkel.Services
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class MatrikkelenhetBokInfo : BokInfo {
        
        private MatrikkelenhetId matrikkelenhetIdField;
        
        private MatrikkelenhetIdent matrikkelenhetIdentField;
        
        private LocalDate etableringsdatoField;
        
        private double teigarealField;
        
        private bool teigarealFieldSpecified;
        
        private double anleggsprojeksjonsarealField;
        
        private bool anleggsprojeksjonsarealFieldSpecified;
        
        private ArealmerknadKodeId[] teigarealmerknaderField;
        
        private ArealkildeKodeId historiskArealkildeIdField;
        
        private double beregnetArealField;
        
        private bool beregnetArealFieldSpecified;
        
        private string bruksnavnField;
        
        private bool utgattField;
        
        private bool utgattFieldSpecified;
        
        private string typenavnField;
        
        private bool erSeksjonertField;
        
        private bool erSeksjonertFieldSpecified;
        
        private bool harAktivefestegrunnerField;
        
        private bool harAktivefestegrunnerFieldSpecified;
        
        private int antallTeigerField;
        
        private bool antallTeigerFieldSpecified;
        
        private double skyldField;
        
        private bool skyldFieldSpecified;
        
        private bool tinglystField;
        
        private bool tinglystFieldSpecified;
        
        private bool harRegistrertGrunnervervField;
        
        private bool harRegistrertGrunnervervFieldSpecified;
        
        private bool harRegistrertJordskifteKrevdField;
        
        private bool harRegistrertJordskifteKrevdFieldSpecified;
        
        private bool harAnmerketKlageField;
        
        private bool harAnmerketKlageFieldSpecified;
        
        private bool inngarISamlaFastEiendomField;
        
        private bool inngarISamlaFastEiendomFieldSpecified;
        
        private bool harGrunnforurensingField;
        
        private bool harGrunnforurensingFieldSpecified;
        
        private bool harKulturminneField;
        
        private bool harKulturminneFieldSpecified;
        
        private bool punktfesteField;
        
        private bool punktfesteFieldSpecified;
        
        private string kommunenrField;
        
        private string kommunenavnField;
        
        private FormalSeksjonKodeId formalSeksjonKodeIdField;
        
        private bool tilleggsarealField;
        
        private bool tilleggsarealFieldSpecified;
        
        private AnleggstypeKodeId anleggstypeIdField;
        
        private bool avklartEiereField;
        
        private bool avklartEiereFieldSpecified;
        
        private bool avklartAndelerField;
        
        private bool avklartAndelerFieldSpecified;
        
        private EierforholdDTO[] eiereField;
        
        private EierforholdDTO utvalgtEierField;
        
        private bool etterML9BTilHField;
        
        private bool etterML9BTilHFieldSpecified;
        
        private Point punktField;
        
        private SelectionPolygon selectionPolygonField;
        
        private Andel eierseksjonsbrokField;
        
        private bool underSammenslaingBestarField;
        
        private bool underSammenslaingBestarFieldSpecified;
        
        private bool underSammenslaingUtgarField;
        
        private bool underSammenslaingUtgarFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public MatrikkelenhetId matrikkelenhetId {
            get {
                return this.matrikkelenhetIdField;
            }
            set {
                this.matrikkelenhetIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public MatrikkelenhetIdent matrikkelenhetIdent {
            get {
                return this.matrikkelenhetIdentField;
            }
            set {
                this.matrikkelenhetIdentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public LocalDate etableringsdato {
            get {
                return this.etableringsdatoField;
            }
            set {
                this.etableringsdatoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public double teigareal {
            get {
                return this.teigarealField;
            }
            set {
                this.teigarealField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool teigarealSpecified {
            get {
                return this.teigarealFieldSpecified;
            }
            set {
                this.teigarealFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public double anleggsprojeksjonsareal {
            get {
                return this.anleggsprojeksjonsarealField;
            }
            set {
                this.anleggsprojeksjonsarealField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anleggsprojeksjonsarealSpecified {
            get {
                return this.anleggsprojeksjonsarealFieldSpecified;
            }
            set {
                this.anleggsprojeksjonsarealFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet/koder", IsNullable=false)]
        public ArealmerknadKodeId[] teigarealmerknader {
            get {
                return this.teigarealmerknaderField;
            }
            set {
                this.teigarealmerknaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public ArealkildeKodeId historiskArealkildeId {
            get {
                return this.historiskArealkildeIdField;
            }
            set {
                this.historiskArealkildeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public double beregnetAreal {
            get {
                return this.beregnetArealField;
            }
            set {
                this.beregnetArealField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool beregnetArealSpecified {
            get {
                return this.beregnetArealFieldSpecified;
            }
            set {
                this.beregnetArealFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string bruksnavn {
            get {
                return this.bruksnavnField;
            }
            set {
                this.bruksnavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool utgatt {
            get {
                return this.utgattField;
            }
            set {
                this.utgattField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool utgattSpecified {
            get {
                return this.utgattFieldSpecified;
            }
            set {
                this.utgattFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string typenavn {
            get {
                return this.typenavnField;
            }
            set {
                this.typenavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool erSeksjonert {
            get {
                return this.erSeksjonertField;
            }
            set {
                this.erSeksjonertField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool erSeksjonertSpecified {
            get {
                return this.erSeksjonertFieldSpecified;
            }
            set {
                this.erSeksjonertFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool harAktivefestegrunner {
            get {
                return this.harAktivefestegrunnerField;
            }
            set {
                this.harAktivefestegrunnerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool harAktivefestegrunnerSpecified {
            get {
                return this.harAktivefestegrunnerFieldSpecified;
            }
            set {
                this.harAktivefestegrunnerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public int antallTeiger {
            get {
                return this.antallTeigerField;
            }
            set {
                this.antallTeigerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool antallTeigerSpecified {
            get {
                return this.antallTeigerFieldSpecified;
            }
            set {
                this.antallTeigerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public double skyld {
            get {
                return this.skyldField;
            }
            set {
                this.skyldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool skyldSpecified {
            get {
                return this.skyldFieldSpecified;
            }
            set {
                this.skyldFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool tinglyst {
            get {
                return this.tinglystField;
            }
            set {
                this.tinglystField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tinglystSpecified {
            get {
                return this.tinglystFieldSpecified;
            }
            set {
                this.tinglystFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool harRegistrertGrunnerverv {
            get {
                return this.harRegistrertGrunnervervField;
            }
            set {
                this.harRegistrertGrunnervervField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool harRegistrertGrunnervervSpecified {
            get {
                return this.harRegistrertGrunnervervFieldSpecified;
            }
            set {
                this.harRegistrertGrunnervervFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool harRegistrertJordskifteKrevd {
            get {
                return this.harRegistrertJordskifteKrevdField;
            }
            set {
                this.harRegistrertJordskifteKrevdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool harRegistrertJordskifteKrevdSpecified {
            get {
                return this.harRegistrertJordskifteKrevdFieldSpecified;
            }
            set {
                this.harRegistrertJordskifteKrevdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool harAnmerketKlage {
            get {
                return this.harAnmerketKlageField;
            }
            set {
                this.harAnmerketKlageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool harAnmerketKlageSpecified {
            get {
                return this.harAnmerketKlageFieldSpecified;
            }
            set {
                this.harAnmerketKlageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool inngarISamlaFastEiendom {
            get {
                return this.inngarISamlaFastEiendomField;
            }
            set {
                this.inngarISamlaFastEiendomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inngarISamlaFastEiendomSpecified {
            get {
                return this.inngarISamlaFastEiendomFieldSpecified;
            }
            set {
                this.inngarISamlaFastEiendomFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public bool harGrunnforurensing {
            get {
                return this.harGrunnforurensingField;
            }
            set {
                this.harGrunnforurensingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool harGrunnforurensingSpecified {
            get {
                return this.harGrunnforurensingFieldSpecified;
            }
            set {
                this.harGrunnforurensingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public bool harKulturminne {
            get {
                return this.harKulturminneField;
            }
            set {
                this.harKulturminneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool harKulturminneSpecified {
            get {
                return this.harKulturminneFieldSpecified;
            }
            set {
                this.harKulturminneFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public bool punktfeste {
            get {
                return this.punktfesteField;
            }
            set {
                this.punktfesteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool punktfesteSpecified {
            get {
                return this.punktfesteFieldSpecified;
            }
            set {
                this.punktfesteFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string kommunenr {
            get {
                return this.kommunenrField;
            }
            set {
                this.kommunenrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string kommunenavn {
            get {
                return this.kommunenavnField;
            }
            set {
                this.kommunenavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public FormalSeksjonKodeId formalSeksjonKodeId {
            get {
                return this.formalSeksjonKodeIdField;
            }
            set {
                this.formalSeksjonKodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public bool tilleggsareal {
            get {
                return this.tilleggsarealField;
            }
            set {
                this.tilleggsarealField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tilleggsarealSpecified {
            get {
                return this.tilleggsarealFieldSpecified;
            }
            set {
                this.tilleggsarealFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public AnleggstypeKodeId anleggstypeId {
            get {
                return this.anleggstypeIdField;
            }
            set {
                this.anleggstypeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public bool avklartEiere {
            get {
                return this.avklartEiereField;
            }
            set {
                this.avklartEiereField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool avklartEiereSpecified {
            get {
                return this.avklartEiereFieldSpecified;
            }
            set {
                this.avklartEiereFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public bool avklartAndeler {
            get {
                return this.avklartAndelerField;
            }
            set {
                this.avklartAndelerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool avklartAndelerSpecified {
            get {
                return this.avklartAndelerFieldSpecified;
            }
            set {
                this.avklartAndelerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=30)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public EierforholdDTO[] eiere {
            get {
                return this.eiereField;
            }
            set {
                this.eiereField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public EierforholdDTO utvalgtEier {
            get {
                return this.utvalgtEierField;
            }
            set {
                this.utvalgtEierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public bool etterML9BTilH {
            get {
                return this.etterML9BTilHField;
            }
            set {
                this.etterML9BTilHField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool etterML9BTilHSpecified {
            get {
                return this.etterML9BTilHFieldSpecified;
            }
            set {
                this.etterML9BTilHFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public Point punkt {
            get {
                return this.punktField;
            }
            set {
                this.punktField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public SelectionPolygon selectionPolygon {
            get {
                return this.selectionPolygonField;
            }
            set {
                this.selectionPolygonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public Andel eierseksjonsbrok {
            get {
                return this.eierseksjonsbrokField;
            }
            set {
                this.eierseksjonsbrokField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public bool underSammenslaingBestar {
            get {
                return this.underSammenslaingBestarField;
            }
            set {
                this.underSammenslaingBestarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool underSammenslaingBestarSpecified {
            get {
                return this.underSammenslaingBestarFieldSpecified;
            }
            set {
                this.underSammenslaingBestarFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public bool underSammenslaingUtgar {
            get {
                return this.underSammenslaingUtgarField;
            }
            set {
                this.underSammenslaingUtgarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool underSammenslaingUtgarSpecified {
            get {
                return this.underSammenslaingUtgarFieldSpecified;
            }
            set {
                this.underSammenslaingUtgarFieldSpecified = value;
            }
        }
    }
}
