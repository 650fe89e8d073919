namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;
    using eDocument.Integration.Matrikkel.Services;

    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "findAdresserForSelectionPolygonResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped = true)]
    public class findAdresserForSelectionPolygonResponse
    {

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 0)]
        [XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable = false)]
        public AdresseId[] @return;

        public findAdresserForSelectionPolygonResponse()
        {
        }

        public findAdresserForSelectionPolygonResponse(AdresseId[] @return)
        {
            this.@return = @return;
        }
    }
}
