namespace eDocument.Integration.Matrikkel.Services
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Seksjon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Jordsameie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Grunneiendom))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Festegrunn))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnnenMatrikkelenhet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Anleggseiendom))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class Matrikkelenhet : MatrikkelBubbleObjectWithHistory
    {
        
        private Matrikkelnummer matrikkelnummerField;
        
        private LocalDate etableringsdatoField;
        
        private double historiskOppgittArealField;
        
        private bool historiskOppgittArealFieldSpecified;
        
        private ArealkildeKodeId historiskArealkildeIdField;
        
        private bool tinglystField;
        
        private bool tinglystFieldSpecified;
        
        private double skyldField;
        
        private bool skyldFieldSpecified;
        
        private string bruksnavnField;
        
        private TeigForMatrikkelenhet[] teigerForMatrikkelenhetField;
        
        private Eierforhold[] eierforholdField;
        
        private bool erSeksjonertField;
        
        private bool erSeksjonertFieldSpecified;
        
        private bool harAktiveFestegrunnerField;
        
        private bool harAktiveFestegrunnerFieldSpecified;
        
        private bool harAnmerketKlageField;
        
        private bool harAnmerketKlageFieldSpecified;
        
        private bool harRegistrertGrunnervervField;
        
        private bool harRegistrertGrunnervervFieldSpecified;
        
        private bool harRegistrertJordskifteKrevdField;
        
        private bool harRegistrertJordskifteKrevdFieldSpecified;
        
        private bool inngarISamlaFastEiendomField;
        
        private bool inngarISamlaFastEiendomFieldSpecified;
        
        private bool harGrunnforurensingField;
        
        private bool harGrunnforurensingFieldSpecified;
        
        private bool harKulturminneField;
        
        private bool harKulturminneFieldSpecified;
        
        private bool utgattField;
        
        private bool utgattFieldSpecified;
        
        private bool underSammenslaingBestarField;
        
        private bool underSammenslaingBestarFieldSpecified;
        
        private bool underSammenslaingUtgarField;
        
        private bool underSammenslaingUtgarFieldSpecified;
        
        private bool oppmalingIkkeFullfortField;
        
        private bool oppmalingIkkeFullfortFieldSpecified;
        
        private bool grensepunktmerkingManglerField;
        
        private bool grensepunktmerkingManglerFieldSpecified;
        
        private bool mangelMatrikkelforingskravField;
        
        private bool mangelMatrikkelforingskravFieldSpecified;
        
        private bool nymatrikulertField;
        
        private bool nymatrikulertFieldSpecified;
        
        private LocalDate fristOppmalingField;
        
        private LocalDate fristGrensepunktmerkingField;
        
        private LocalDate fristMatrikkelforingskravField;
        
        private bool etterML9BTilHField;
        
        private bool etterML9BTilHFieldSpecified;
        
        private MatrikkelenhetTillegg kommunalTilleggsdelField;
        
        private string stedsnummerField;
        
        private UUID uuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Matrikkelnummer matrikkelnummer {
            get {
                return this.matrikkelnummerField;
            }
            set {
                this.matrikkelnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public LocalDate etableringsdato {
            get {
                return this.etableringsdatoField;
            }
            set {
                this.etableringsdatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public double historiskOppgittAreal {
            get {
                return this.historiskOppgittArealField;
            }
            set {
                this.historiskOppgittArealField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool historiskOppgittArealSpecified {
            get {
                return this.historiskOppgittArealFieldSpecified;
            }
            set {
                this.historiskOppgittArealFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ArealkildeKodeId historiskArealkildeId {
            get {
                return this.historiskArealkildeIdField;
            }
            set {
                this.historiskArealkildeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool tinglyst {
            get {
                return this.tinglystField;
            }
            set {
                this.tinglystField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tinglystSpecified {
            get {
                return this.tinglystFieldSpecified;
            }
            set {
                this.tinglystFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public double skyld {
            get {
                return this.skyldField;
            }
            set {
                this.skyldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool skyldSpecified {
            get {
                return this.skyldFieldSpecified;
            }
            set {
                this.skyldFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string bruksnavn {
            get {
                return this.bruksnavnField;
            }
            set {
                this.bruksnavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public TeigForMatrikkelenhet[] teigerForMatrikkelenhet {
            get {
                return this.teigerForMatrikkelenhetField;
            }
            set {
                this.teigerForMatrikkelenhetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public Eierforhold[] eierforhold {
            get {
                return this.eierforholdField;
            }
            set {
                this.eierforholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool erSeksjonert {
            get {
                return this.erSeksjonertField;
            }
            set {
                this.erSeksjonertField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool erSeksjonertSpecified {
            get {
                return this.erSeksjonertFieldSpecified;
            }
            set {
                this.erSeksjonertFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool harAktiveFestegrunner {
            get {
                return this.harAktiveFestegrunnerField;
            }
            set {
                this.harAktiveFestegrunnerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool harAktiveFestegrunnerSpecified {
            get {
                return this.harAktiveFestegrunnerFieldSpecified;
            }
            set {
                this.harAktiveFestegrunnerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool harAnmerketKlage {
            get {
                return this.harAnmerketKlageField;
            }
            set {
                this.harAnmerketKlageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool harAnmerketKlageSpecified {
            get {
                return this.harAnmerketKlageFieldSpecified;
            }
            set {
                this.harAnmerketKlageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool harRegistrertGrunnerverv {
            get {
                return this.harRegistrertGrunnervervField;
            }
            set {
                this.harRegistrertGrunnervervField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool harRegistrertGrunnervervSpecified {
            get {
                return this.harRegistrertGrunnervervFieldSpecified;
            }
            set {
                this.harRegistrertGrunnervervFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool harRegistrertJordskifteKrevd {
            get {
                return this.harRegistrertJordskifteKrevdField;
            }
            set {
                this.harRegistrertJordskifteKrevdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool harRegistrertJordskifteKrevdSpecified {
            get {
                return this.harRegistrertJordskifteKrevdFieldSpecified;
            }
            set {
                this.harRegistrertJordskifteKrevdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool inngarISamlaFastEiendom {
            get {
                return this.inngarISamlaFastEiendomField;
            }
            set {
                this.inngarISamlaFastEiendomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inngarISamlaFastEiendomSpecified {
            get {
                return this.inngarISamlaFastEiendomFieldSpecified;
            }
            set {
                this.inngarISamlaFastEiendomFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool harGrunnforurensing {
            get {
                return this.harGrunnforurensingField;
            }
            set {
                this.harGrunnforurensingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool harGrunnforurensingSpecified {
            get {
                return this.harGrunnforurensingFieldSpecified;
            }
            set {
                this.harGrunnforurensingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool harKulturminne {
            get {
                return this.harKulturminneField;
            }
            set {
                this.harKulturminneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool harKulturminneSpecified {
            get {
                return this.harKulturminneFieldSpecified;
            }
            set {
                this.harKulturminneFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool utgatt {
            get {
                return this.utgattField;
            }
            set {
                this.utgattField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool utgattSpecified {
            get {
                return this.utgattFieldSpecified;
            }
            set {
                this.utgattFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool underSammenslaingBestar {
            get {
                return this.underSammenslaingBestarField;
            }
            set {
                this.underSammenslaingBestarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool underSammenslaingBestarSpecified {
            get {
                return this.underSammenslaingBestarFieldSpecified;
            }
            set {
                this.underSammenslaingBestarFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool underSammenslaingUtgar {
            get {
                return this.underSammenslaingUtgarField;
            }
            set {
                this.underSammenslaingUtgarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool underSammenslaingUtgarSpecified {
            get {
                return this.underSammenslaingUtgarFieldSpecified;
            }
            set {
                this.underSammenslaingUtgarFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public bool oppmalingIkkeFullfort {
            get {
                return this.oppmalingIkkeFullfortField;
            }
            set {
                this.oppmalingIkkeFullfortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool oppmalingIkkeFullfortSpecified {
            get {
                return this.oppmalingIkkeFullfortFieldSpecified;
            }
            set {
                this.oppmalingIkkeFullfortFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public bool grensepunktmerkingMangler {
            get {
                return this.grensepunktmerkingManglerField;
            }
            set {
                this.grensepunktmerkingManglerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grensepunktmerkingManglerSpecified {
            get {
                return this.grensepunktmerkingManglerFieldSpecified;
            }
            set {
                this.grensepunktmerkingManglerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public bool mangelMatrikkelforingskrav {
            get {
                return this.mangelMatrikkelforingskravField;
            }
            set {
                this.mangelMatrikkelforingskravField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mangelMatrikkelforingskravSpecified {
            get {
                return this.mangelMatrikkelforingskravFieldSpecified;
            }
            set {
                this.mangelMatrikkelforingskravFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public bool nymatrikulert {
            get {
                return this.nymatrikulertField;
            }
            set {
                this.nymatrikulertField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nymatrikulertSpecified {
            get {
                return this.nymatrikulertFieldSpecified;
            }
            set {
                this.nymatrikulertFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public LocalDate fristOppmaling {
            get {
                return this.fristOppmalingField;
            }
            set {
                this.fristOppmalingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public LocalDate fristGrensepunktmerking {
            get {
                return this.fristGrensepunktmerkingField;
            }
            set {
                this.fristGrensepunktmerkingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public LocalDate fristMatrikkelforingskrav {
            get {
                return this.fristMatrikkelforingskravField;
            }
            set {
                this.fristMatrikkelforingskravField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public bool etterML9BTilH {
            get {
                return this.etterML9BTilHField;
            }
            set {
                this.etterML9BTilHField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool etterML9BTilHSpecified {
            get {
                return this.etterML9BTilHFieldSpecified;
            }
            set {
                this.etterML9BTilHFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public MatrikkelenhetTillegg kommunalTilleggsdel {
            get {
                return this.kommunalTilleggsdelField;
            }
            set {
                this.kommunalTilleggsdelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string stedsnummer {
            get {
                return this.stedsnummerField;
            }
            set {
                this.stedsnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public UUID uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class Seksjon : Matrikkelenhet
    {
        
        private Andel sameiebrokField;
        
        private FormalSeksjonKodeId formalSeksjonKodeIdField;
        
        private MatrikkelenhetId[] seksjonertMatrikkelenhetIdsField;
        
        private bool tilleggsarealField;
        
        private bool tilleggsarealFieldSpecified;
        
        private AnleggsprojeksjonsflateForMatrikkelenhet[] anleggsprojeksjonsflaterForMatrikkelenhetField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Andel sameiebrok {
            get {
                return this.sameiebrokField;
            }
            set {
                this.sameiebrokField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public FormalSeksjonKodeId formalSeksjonKodeId {
            get {
                return this.formalSeksjonKodeIdField;
            }
            set {
                this.formalSeksjonKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public MatrikkelenhetId[] seksjonertMatrikkelenhetIds {
            get {
                return this.seksjonertMatrikkelenhetIdsField;
            }
            set {
                this.seksjonertMatrikkelenhetIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool tilleggsareal {
            get {
                return this.tilleggsarealField;
            }
            set {
                this.tilleggsarealField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tilleggsarealSpecified {
            get {
                return this.tilleggsarealFieldSpecified;
            }
            set {
                this.tilleggsarealFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public AnleggsprojeksjonsflateForMatrikkelenhet[] anleggsprojeksjonsflaterForMatrikkelenhet {
            get {
                return this.anleggsprojeksjonsflaterForMatrikkelenhetField;
            }
            set {
                this.anleggsprojeksjonsflaterForMatrikkelenhetField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class Jordsameie : Matrikkelenhet
    {
        
        private bool avklartEiereField;
        
        private bool avklartEiereFieldSpecified;
        
        private bool avklartAndelerField;
        
        private bool avklartAndelerFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool avklartEiere {
            get {
                return this.avklartEiereField;
            }
            set {
                this.avklartEiereField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool avklartEiereSpecified {
            get {
                return this.avklartEiereFieldSpecified;
            }
            set {
                this.avklartEiereFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool avklartAndeler {
            get {
                return this.avklartAndelerField;
            }
            set {
                this.avklartAndelerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool avklartAndelerSpecified {
            get {
                return this.avklartAndelerFieldSpecified;
            }
            set {
                this.avklartAndelerFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class Grunneiendom : Matrikkelenhet
    {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class Festegrunn : Matrikkelenhet
    {
        
        private MatrikkelenhetId[] festetMatrikkelenhetIdsField;
        
        private bool punktfesteField;
        
        private bool punktfesteFieldSpecified;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public MatrikkelenhetId[] festetMatrikkelenhetIds {
            get {
                return this.festetMatrikkelenhetIdsField;
            }
            set {
                this.festetMatrikkelenhetIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool punktfeste {
            get {
                return this.punktfesteField;
            }
            set {
                this.punktfesteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool punktfesteSpecified {
            get {
                return this.punktfesteFieldSpecified;
            }
            set {
                this.punktfesteFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class AnnenMatrikkelenhet : Matrikkelenhet
    {
        
        private AnnenMatrikkelenhetsKodeId annenMatrikkelenhetsKodeIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AnnenMatrikkelenhetsKodeId annenMatrikkelenhetsKodeId {
            get {
                return this.annenMatrikkelenhetsKodeIdField;
            }
            set {
                this.annenMatrikkelenhetsKodeIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class Anleggseiendom : Matrikkelenhet
    {
        
        private AnleggstypeKodeId anleggstypeIdField;
        
        private AnleggsprojeksjonsflateForMatrikkelenhet[] anleggsprojeksjonsflaterForMatrikkelenhetField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AnleggstypeKodeId anleggstypeId {
            get {
                return this.anleggstypeIdField;
            }
            set {
                this.anleggstypeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public AnleggsprojeksjonsflateForMatrikkelenhet[] anleggsprojeksjonsflaterForMatrikkelenhet {
            get {
                return this.anleggsprojeksjonsflaterForMatrikkelenhetField;
            }
            set {
                this.anleggsprojeksjonsflaterForMatrikkelenhetField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class Klage : MatrikkelBubbleObjectWithHistory
    {
        
        private Timestamp klageFortDatoField;
        
        private string klageReferanseField;
        
        private string hvaKlagenGjelderField;
        
        private MatrikkelenhetId[] matrikkelenhetIdsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Timestamp klageFortDato {
            get {
                return this.klageFortDatoField;
            }
            set {
                this.klageFortDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string klageReferanse {
            get {
                return this.klageReferanseField;
            }
            set {
                this.klageReferanseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string hvaKlagenGjelder {
            get {
                return this.hvaKlagenGjelderField;
            }
            set {
                this.hvaKlagenGjelderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public MatrikkelenhetId[] matrikkelenhetIds {
            get {
                return this.matrikkelenhetIdsField;
            }
            set {
                this.matrikkelenhetIdsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class JordskifteKrevd : MatrikkelBubbleObjectWithHistory
    {
        
        private Timestamp jordskifteKrevdFortDatoField;
        
        private string jordskifteReferanseField;
        
        private MatrikkelenhetId[] matrikkelenhetIdsField;
        
        private UUID uuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Timestamp jordskifteKrevdFortDato {
            get {
                return this.jordskifteKrevdFortDatoField;
            }
            set {
                this.jordskifteKrevdFortDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string jordskifteReferanse {
            get {
                return this.jordskifteReferanseField;
            }
            set {
                this.jordskifteReferanseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public MatrikkelenhetId[] matrikkelenhetIds {
            get {
                return this.matrikkelenhetIdsField;
            }
            set {
                this.matrikkelenhetIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public UUID uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class Grunnerverv : MatrikkelBubbleObjectWithHistory
    {
        
        private Timestamp grunnervervFortDatoField;
        
        private string grunnervervReferanseField;
        
        private MatrikkelenhetId[] matrikkelenhetIdsField;
        
        private JuridiskPersonId erververIdField;
        
        private UUID uuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Timestamp grunnervervFortDato {
            get {
                return this.grunnervervFortDatoField;
            }
            set {
                this.grunnervervFortDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string grunnervervReferanse {
            get {
                return this.grunnervervReferanseField;
            }
            set {
                this.grunnervervReferanseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public MatrikkelenhetId[] matrikkelenhetIds {
            get {
                return this.matrikkelenhetIdsField;
            }
            set {
                this.matrikkelenhetIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public JuridiskPersonId erververId {
            get {
                return this.erververIdField;
            }
            set {
                this.erververIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public UUID uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class Anleggsprojeksjonspunkt : MatrikkelBubbleObjectWithHistory
    {
        
        private Position posisjonField;
        
        private Posisjonskvalitet kvalitetField;
        
        private GrensepunkttypeKodeId grensepunkttypeIdField;
        
        private LocalDate datafangstdatoField;
        
        private GrensemerkeNedsattIKodeId grensemerkeNedsattIIdField;
        
        private KoordinatsystemKodeId koordinatsystemKodeIdField;
        
        private KoordinatsystemKodeId originalKoordinatsystemKodeIdField;
        
        private AnleggsprojeksjonspunktTillegg kommunalTilleggsdelField;
        
        private UUID uuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Position posisjon {
            get {
                return this.posisjonField;
            }
            set {
                this.posisjonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Posisjonskvalitet kvalitet {
            get {
                return this.kvalitetField;
            }
            set {
                this.kvalitetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public GrensepunkttypeKodeId grensepunkttypeId {
            get {
                return this.grensepunkttypeIdField;
            }
            set {
                this.grensepunkttypeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public LocalDate datafangstdato {
            get {
                return this.datafangstdatoField;
            }
            set {
                this.datafangstdatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public GrensemerkeNedsattIKodeId grensemerkeNedsattIId {
            get {
                return this.grensemerkeNedsattIIdField;
            }
            set {
                this.grensemerkeNedsattIIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public KoordinatsystemKodeId koordinatsystemKodeId {
            get {
                return this.koordinatsystemKodeIdField;
            }
            set {
                this.koordinatsystemKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public KoordinatsystemKodeId originalKoordinatsystemKodeId {
            get {
                return this.originalKoordinatsystemKodeIdField;
            }
            set {
                this.originalKoordinatsystemKodeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public AnleggsprojeksjonspunktTillegg kommunalTilleggsdel {
            get {
                return this.kommunalTilleggsdelField;
            }
            set {
                this.kommunalTilleggsdelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public UUID uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }
}
