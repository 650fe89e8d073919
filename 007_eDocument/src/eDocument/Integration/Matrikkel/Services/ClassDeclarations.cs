using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace eDocument.Integration.Matrikkel.Services
{
    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kodeliste")]
    [XmlIncludeAttribute(typeof(KonsesjonsfrihetEgenerklaringKodeId))]
    [XmlIncludeAttribute(typeof(VedtakstypeKodeId))]
    [XmlIncludeAttribute(typeof(PavirkningsgradKodeId))]
    [XmlIncludeAttribute(typeof(MyndighetKodeId))]
    [XmlIncludeAttribute(typeof(VernetypeKodeId))]
    [XmlIncludeAttribute(typeof(KulturminnekategoriKodeId))]
    [XmlIncludeAttribute(typeof(KulturminneArtKodeId))]
    [XmlIncludeAttribute(typeof(EnkeltminneArtKodeId))]
    [XmlIncludeAttribute(typeof(KretstypeKodeId))]
    [XmlIncludeAttribute(typeof(KommunalKretstypeKodeId))]
    [XmlIncludeAttribute(typeof(GenerellKretstypeKodeId))]
    [XmlIncludeAttribute(typeof(LandKodeId))]
    public class MatrikkelDbKodeId : MatrikkelKodeId
    {
    }
    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse/koder")]
    [XmlIncludeAttribute(typeof(KommunalKretstypeKodeId))]
    [XmlIncludeAttribute(typeof(GenerellKretstypeKodeId))]
    public class KretstypeKodeId : MatrikkelDbKodeId
    {
    }
    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/rapport/koder")]
    [XmlIncludeAttribute(typeof(KonsesjonRapportTypeId))]
    [XmlIncludeAttribute(typeof(VegRapportTypeId))]
    [XmlIncludeAttribute(typeof(MatrikkelenhetRapportTypeId))]
    [XmlIncludeAttribute(typeof(MassivRapportTypeId))]
    [XmlIncludeAttribute(typeof(EndringRapportTypeId))]
    [XmlIncludeAttribute(typeof(DriftRapportTypeId))]
    [XmlIncludeAttribute(typeof(BygningRapportTypeId))]
    [XmlIncludeAttribute(typeof(AdresseRapportTypeId))]
    public class RapportTypeId : MatrikkelEnumKodeId
    {
    }
}
