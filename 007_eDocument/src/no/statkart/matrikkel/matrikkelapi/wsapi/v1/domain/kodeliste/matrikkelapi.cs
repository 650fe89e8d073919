namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kodeliste {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatrikkelEnumKodeId", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kodeliste")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.adresse.koder.AdressetilleggsnavnKildeKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.adresse.koder.ArsakEndringStedsnavnKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.adresse.koder.OpphavKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.adresse.koder.AtkomsttypeKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.aktivitetsliste.koder.MeldingStatusId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.aktivitetsliste.koder.MeldingstypeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.aktivitetsliste.koder.RolleIMeldingId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.aktivitetsliste.koder.ByggBrukstilfelleKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker.koder.BrukerAktiveringsstatusKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker.koder.BrukergruppeKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker.koder.SprakformId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker.koder.RolleId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker.koder.AksessTypeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker.koder.DomeneAvgrensningId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.koder.OppvarmingsKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.koder.EnergikildeKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.koder.BygningsstatusKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.koder.ArsakTilForingKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.koder.AvlopsKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.koder.VannforsyningsKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.koder.NaringsgruppeKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.koder.OpprinnelsesKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.koder.BygningstypeKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.koder.BygningsendringsKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.koder.EtasjeplanKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.koder.BruksenhetstypeKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.koder.KjokkentilgangKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.koder.KontaktpersonKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.endringslogg.domain.endringslogg.koder.EndringsKildeKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.koder.KoordinatkvalitetKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.koder.KoordinatsystemKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.koder.MalemetodeKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.koder.NoyaktighetsklasseKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.jobb.JobbtypeKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.jobb.koder.JobbStatusKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.AdresseReferanseKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.BrukAvGrunnKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.BygningReferanseKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.EtatsKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.FundamenteringsKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.HorisontalBarekonstrKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.KildePrivatVannforsyningKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.KommentartypeKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.KretsReferanseKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.MaterialeIYtterveggKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.MatrikkelenhetReferanseKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.PrivatKloakkRensingsKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.RenovasjonsKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.VegReferanseKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.koder.VertikalBarekonstrKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.konsesjon.koder.TinglysingFeilKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.koder.AdministrativGrenseKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.koder.AnleggstypeKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.koder.AnnenMatrikkelenhetsKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.koder.ArealkildeKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.koder.ArealmerknadKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.koder.ArsakTilFeilrettingKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.koder.EierforholdKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.koder.FormalSeksjonKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.koder.ForretningsklasseKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.koder.ForretningstypeKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.koder.GrensemerkeNedsattIKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.koder.GrensepunkttypeKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.koder.HjelpelinjetypeKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.koder.MatrikkelenhetstypeKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.koder.MediumId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.koder.RolleIForretningKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.koder.TerrengdetaljKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.koder.TinglysingsstatusKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.person.koder.SpesifisertRegTypeKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.person.koder.PersonIdKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.person.koder.PersonStatusKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.person.koder.PersonKategoriKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.rapport.koder.RapportTypeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.rapport.koder.AdresseRapportTypeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.rapport.koder.BygningRapportTypeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.rapport.koder.DriftRapportTypeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.rapport.koder.EndringRapportTypeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.rapport.koder.MassivRapportTypeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.rapport.koder.MatrikkelenhetRapportTypeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.rapport.koder.VegRapportTypeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.rapport.koder.KonsesjonRapportTypeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.rapport.koder.ExportTypeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.koder.EndringsgradKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.koder.EtasjetallKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.koder.FasadeKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.koder.ForholdAndreHusKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.koder.FredningKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.koder.FunksjonKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.koder.FysiskMiljoKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.koder.KjellerKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.koder.OpprinneligSosialtMiljoKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.koder.SefrakReferanseKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.koder.TakformKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.koder.TaktekkingKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.koder.TidsKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.koder.UnderbygningKonstrKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.koder.VerdivurderingKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.koder.VernevedtakKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.koder.YtterveggKodeId))]
    public partial class MatrikkelEnumKodeId : no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kodeliste.MatrikkelKodeId {
    }
}

namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.grunnforurensing {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Vedtak", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/grunnforurensing")]
    public partial class Vedtak : no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.MatrikkelComponentWithHistory {
        
        private long idField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.util.LocalDate vedtaksdatoField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.grunnforurensing.koder.VedtakstypeKodeId vedtakstypeKodeIdField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.MatrikkelenhetIdList matrikkelenhetIdsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.util.LocalDate vedtaksdato {
            get {
                return this.vedtaksdatoField;
            }
            set {
                this.vedtaksdatoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.grunnforurensing.koder.VedtakstypeKodeId vedtakstypeKodeId {
            get {
                return this.vedtakstypeKodeIdField;
            }
            set {
                this.vedtakstypeKodeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.MatrikkelenhetIdList matrikkelenhetIds {
            get {
                return this.matrikkelenhetIdsField;
            }
            set {
                this.matrikkelenhetIdsField = value;
            }
        }
    }
}
