namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kodeliste {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatrikkelDbKodeId", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kodeliste")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.adresse.koder.KretstypeKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.adresse.koder.GenerellKretstypeKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.adresse.koder.KommunalKretstypeKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.grunnforurensing.koder.MyndighetKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.grunnforurensing.koder.PavirkningsgradKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.grunnforurensing.koder.VedtakstypeKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.konsesjon.koder.KonsesjonsfrihetEgenerklaringKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kulturminne.koder.EnkeltminneArtKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kulturminne.koder.KulturminneArtKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kulturminne.koder.KulturminnekategoriKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kulturminne.koder.VernetypeKodeId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.person.koder.LandKodeId))]
    public partial class MatrikkelDbKodeId : MatrikkelKodeId {
    }
}
