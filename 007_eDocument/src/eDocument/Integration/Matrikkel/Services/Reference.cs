namespace eDocument.Integration.Matrikkel.Services {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kodeliste")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelEnumKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JobbtypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EndringsKildeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JobbStatusKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TinglysingFeilKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RapportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KonsesjonRapportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VegRapportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetRapportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MassivRapportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EndringRapportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DriftRapportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BygningRapportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdresseRapportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ByggBrukstilfelleKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RolleIMelding))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Meldingstype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MeldingStatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DomeneAvgrensning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AksessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Rolle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Sprakform))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BrukergruppeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BrukerAktiveringsstatusKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VertikalBarekonstrKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VegReferanseKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RenovasjonsKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrivatKloakkRensingsKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetReferanseKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MaterialeIYtterveggKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KretsReferanseKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KommentartypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KildePrivatVannforsyningKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HorisontalBarekonstrKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FundamenteringsKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EtatsKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BygningReferanseKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BrukAvGrunnKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdresseReferanseKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KontaktpersonKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KjokkentilgangKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BruksenhetstypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EtasjeplanKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BygningsendringsKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BygningstypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpprinnelsesKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NaringsgruppeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VannforsyningsKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AvlopsKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArsakTilForingKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BygningsstatusKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnergikildeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OppvarmingsKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(YtterveggKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VernevedtakKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VerdivurderingKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnderbygningKonstrKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TidsKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaktekkingKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TakformKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SefrakReferanseKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpprinneligSosialtMiljoKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KjellerKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FysiskMiljoKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FunksjonKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FredningKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ForholdAndreHusKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FasadeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EtasjetallKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EndringsgradKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TinglysingsstatusKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TerrengdetaljKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RolleIForretningKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Medium))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetstypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HjelpelinjetypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GrensepunkttypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GrensemerkeNedsattIKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ForretningstypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ForretningsklasseKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FormalSeksjonKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EierforholdKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArsakTilFeilrettingKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArealmerknadKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArealkildeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnnenMatrikkelenhetsKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnleggstypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdministrativGrenseKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AtkomsttypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpphavKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArsakEndringStedsnavnKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdressetilleggsnavnKildeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoyaktighetsklasseKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MalemetodeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KoordinatsystemKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KoordinatkvalitetKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonKategoriKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonStatusKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonIdKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SpesifisertRegTypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelDbKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KonsesjonsfrihetEgenerklaringKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VedtakstypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PavirkningsgradKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MyndighetKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VernetypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KulturminnekategoriKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KulturminneArtKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnkeltminneArtKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KretstypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KommunalKretstypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenerellKretstypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LandKode))]
    public partial class MatrikkelKode : Kode {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kodeliste")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JobbtypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EndringsKildeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JobbStatusKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TinglysingFeilKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RapportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KonsesjonRapportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VegRapportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetRapportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MassivRapportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EndringRapportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DriftRapportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BygningRapportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdresseRapportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ByggBrukstilfelleKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RolleIMelding))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Meldingstype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MeldingStatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DomeneAvgrensning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AksessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Rolle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Sprakform))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BrukergruppeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BrukerAktiveringsstatusKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VertikalBarekonstrKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VegReferanseKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RenovasjonsKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrivatKloakkRensingsKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetReferanseKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MaterialeIYtterveggKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KretsReferanseKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KommentartypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KildePrivatVannforsyningKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HorisontalBarekonstrKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FundamenteringsKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EtatsKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BygningReferanseKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BrukAvGrunnKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdresseReferanseKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KontaktpersonKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KjokkentilgangKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BruksenhetstypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EtasjeplanKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BygningsendringsKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BygningstypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpprinnelsesKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NaringsgruppeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VannforsyningsKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AvlopsKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArsakTilForingKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BygningsstatusKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnergikildeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OppvarmingsKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(YtterveggKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VernevedtakKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VerdivurderingKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnderbygningKonstrKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TidsKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaktekkingKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TakformKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SefrakReferanseKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpprinneligSosialtMiljoKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KjellerKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FysiskMiljoKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FunksjonKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FredningKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ForholdAndreHusKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FasadeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EtasjetallKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EndringsgradKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TinglysingsstatusKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TerrengdetaljKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RolleIForretningKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Medium))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetstypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HjelpelinjetypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GrensepunkttypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GrensemerkeNedsattIKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ForretningstypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ForretningsklasseKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FormalSeksjonKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EierforholdKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArsakTilFeilrettingKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArealmerknadKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArealkildeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnnenMatrikkelenhetsKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnleggstypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdministrativGrenseKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AtkomsttypeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpphavKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArsakEndringStedsnavnKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdressetilleggsnavnKildeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoyaktighetsklasseKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MalemetodeKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KoordinatsystemKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KoordinatkvalitetKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonKategoriKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonStatusKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonIdKode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SpesifisertRegTypeKode))]
    public partial class MatrikkelEnumKode : MatrikkelKode {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/rapport/koder")]
    public partial class ExportType : MatrikkelEnumKode {
        
        private string[] extensionsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain", IsNullable=false)]
        public string[] extensions {
            get {
                return this.extensionsField;
            }
            set {
                this.extensionsField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/rapport/koder")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KonsesjonRapportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VegRapportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MatrikkelenhetRapportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MassivRapportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EndringRapportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DriftRapportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BygningRapportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdresseRapportType))]
    public abstract partial class RapportType : MatrikkelEnumKode {

        private int[] subinfosField;

        private string templateFilenameField;

        private string rapportversjonField;

        private int maxUtvalgField;

        private bool maxUtvalgFieldSpecified;

        private int batchSizeField;

        private bool batchSizeFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain", IsNullable=false)]
        public int[] subinfos {
            get {
                return this.subinfosField;
            }
            set {
                this.subinfosField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string templateFilename {
            get {
                return this.templateFilenameField;
            }
            set {
                this.templateFilenameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string rapportversjon {
            get {
                return this.rapportversjonField;
            }
            set {
                this.rapportversjonField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int maxUtvalg {
            get {
                return this.maxUtvalgField;
            }
            set {
                this.maxUtvalgField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxUtvalgSpecified {
            get {
                return this.maxUtvalgFieldSpecified;
            }
            set {
                this.maxUtvalgFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int batchSize {
            get {
                return this.batchSizeField;
            }
            set {
                this.batchSizeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool batchSizeSpecified {
            get {
                return this.batchSizeFieldSpecified;
            }
            set {
                this.batchSizeFieldSpecified = value;
            }
        }
    }
}
