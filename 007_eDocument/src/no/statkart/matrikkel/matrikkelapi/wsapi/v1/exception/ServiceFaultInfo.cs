namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception {

    /// <summary>The detail of a Matrikkel service fault (ServiceException).</summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
    public partial class ServiceFaultInfo {
    }
}
