namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatrikkelComponent", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.aktivitetsliste.RolleMatrikkelenhetMelding))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MatrikkelComponentWithHistory))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.adresse.Atkomst))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker.BrukerHistorikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker.BrukerRettighet))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker.Forvaltningsomrade))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker.KommuneForvaltningsomrade))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker.LandForvaltningsomrade))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker.DataForWMS))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker.LagForWMS))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker.KursForBruker))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.Etasje))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.BygningsstatusHistorikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.Kontaktperson))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.JuridiskKontaktperson))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.forretning.domain.forretning.ArealIForretning))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.Matrikkelnummer))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.forretning.domain.forretning.KommuneendringOmadressering))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.forretning.domain.forretning.SammenslaOmmatrikuleringFestegrunn))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.forretning.domain.forretning.SammenslaReseksjonering))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.AnleggsprojeksjonsBoundary))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.Boundary))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.CurveDirection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.grunnforurensing.Vedtak))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.AdresseReferanse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.BygningsReferanse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.Kommentar))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.KretsReferanse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.Referanse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.AnleggsprojeksjonsflateReferanse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.AnleggsprojeksjonsgrenseReferanse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.AnleggsprojeksjonspunktReferanse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.MatrikkelenhetReferanse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.TeiggrensepunktReferanse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.TeiggrenseReferanse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.TeigReferanse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.VegReferanse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.konsesjon.PersonMedAndelForKonsesjonsforhold))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kulturminne.FredetBygning))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.AnleggsprojeksjonsflateForMatrikkelenhet))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.Eierforhold))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.IkkeTinglystEierforhold))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.MatrikkelenhetIkkeTinglystEierforhold))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.PersonIkkeTinglystEierforhold))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.JuridiskPersonIkkeTinglystEierforhold))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.Kontaktinstans))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.TinglystEierforhold))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.MatrikkelenhetTinglystEierforhold))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.PersonTinglystEierforhold))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.JuridiskPersonTinglystEierforhold))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.MatrenhForSamlaFastEdm))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.TeigForMatrikkelenhet))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.metadata.MetadataFelt))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.Ajourforing))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.Endringsvurdering))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.Fotohenvisning))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.SefrakReferanse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.Etasjedata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.AnleggsprojeksjonsComplexSurface))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.AnleggsprojeksjonsCurveSegment))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.AnleggsprojeksjonsArc))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.AnleggsprojeksjonsPolyline))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.ComplexSurface))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.CurveSegment))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.Arc))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.Polyline))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.Posisjonskvalitet))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.Representasjonspunkt))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.AdresseTillegg))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.AnleggsprojeksjonsflateTillegg))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.AnleggsprojeksjonsgrenseTillegg))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.AnleggsprojeksjonspunktTillegg))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.BygningTillegg))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.TeiggrensepunktTillegg))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.KretsTillegg))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.MatrikkelenhetTillegg))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.TeiggrenseTillegg))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.TeigTillegg))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.VegTillegg))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.person.Hjemlandsadresse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.person.Bostedsadresse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.person.MottakerAdresse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.SefrakRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.AntallSkorsteinerRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.BygningerRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.EtasjetallRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.FotohenvisningerRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.FredningRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.HovedmalRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.MiljoOvervakingRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.NavnRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.ObjektnummerRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.RegistrertRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.SefrakKodelisteRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.FasadeRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.FunksjonRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.FysiskMiljoRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.KjellerRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.OpprinneligSosialtMiljoRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.TakformRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.TaktekkingRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.TiderRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.UnderbygningKonstrRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.YtterveggRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.SefrakKodeRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.ForholdAndreHusRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.TidRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.VerdivurderingRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.SefrakReferanserRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.VernevedtakRubrikk))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.Position))]
    public partial class MatrikkelComponent : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private Metadata metadataField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Metadata metadata
        {
            get
            {
                return this.metadataField;
            }
            set
            {
                this.metadataField = value;
            }
        }
    }
}
