using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="MatrikkelComponentWithHistory", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.adresse.Atkomst))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker.BrukerHistorikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker.BrukerRettighet))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker.Forvaltningsomrade))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker.KommuneForvaltningsomrade))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker.LandForvaltningsomrade))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker.DataForWMS))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker.LagForWMS))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.bruker.KursForBruker))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.Etasje))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.BygningsstatusHistorikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.Kontaktperson))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.JuridiskKontaktperson))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.forretning.domain.forretning.ArealIForretning))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.forretning.domain.forretning.KommuneendringOmadressering))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.forretning.domain.forretning.SammenslaOmmatrikuleringFestegrunn))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.forretning.domain.forretning.SammenslaReseksjonering))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.AnleggsprojeksjonsBoundary))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.Boundary))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.CurveDirection))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.grunnforurensing.Vedtak))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.AdresseReferanse))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.BygningsReferanse))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.Kommentar))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.KretsReferanse))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.Referanse))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.AnleggsprojeksjonsflateReferanse))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.AnleggsprojeksjonsgrenseReferanse))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.AnleggsprojeksjonspunktReferanse))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.MatrikkelenhetReferanse))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.TeiggrensepunktReferanse))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.TeiggrenseReferanse))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.TeigReferanse))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kommunetillegg.VegReferanse))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.konsesjon.PersonMedAndelForKonsesjonsforhold))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kulturminne.FredetBygning))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.AnleggsprojeksjonsflateForMatrikkelenhet))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.Eierforhold))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.IkkeTinglystEierforhold))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.MatrikkelenhetIkkeTinglystEierforhold))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.PersonIkkeTinglystEierforhold))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.JuridiskPersonIkkeTinglystEierforhold))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.Kontaktinstans))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.TinglystEierforhold))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.MatrikkelenhetTinglystEierforhold))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.PersonTinglystEierforhold))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.JuridiskPersonTinglystEierforhold))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.MatrenhForSamlaFastEdm))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.TeigForMatrikkelenhet))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.metadata.MetadataFelt))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.Ajourforing))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.Endringsvurdering))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.Fotohenvisning))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.SefrakReferanse))]
    public class MatrikkelComponentWithHistory : MatrikkelComponent {
        
        private Timestamp oppdateringsdatoField;

        private Timestamp sluttdatoField;

        private long versjonIdField;

        private string oppdatertAvField;

        private string avsluttetAvField;
        
        [DataMember(IsRequired=true)]
        public Timestamp oppdateringsdato {
            get {
                return this.oppdateringsdatoField;
            }
            set {
                this.oppdateringsdatoField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public Timestamp sluttdato {
            get {
                return this.sluttdatoField;
            }
            set {
                this.sluttdatoField = value;
            }
        }
        
        [DataMember(IsRequired=true)]
        public long versjonId {
            get {
                return this.versjonIdField;
            }
            set {
                this.versjonIdField = value;
            }
        }
        
        [DataMember(IsRequired=true, Order=3)]
        public string oppdatertAv {
            get {
                return this.oppdatertAvField;
            }
            set {
                this.oppdatertAvField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=4)]
        public string avsluttetAv {
            get {
                return this.avsluttetAvField;
            }
            set {
                this.avsluttetAvField = value;
            }
        }
    }
}
