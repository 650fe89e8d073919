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
    [MessageContract(WrapperName = "findVegHistorikkerResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", IsWrapped = true)]
    public class findVegHistorikkerResponse
    {

        [MessageBodyMember(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/adresse", Order = 0)]
        [XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/adresse", IsNullable = false)]
        public VegHistorikkInfo[] @return;

        public findVegHistorikkerResponse()
        {
        }

        public findVegHistorikkerResponse(VegHistorikkInfo[] @return)
        {
            this.@return = @return;
        }
    }
}
