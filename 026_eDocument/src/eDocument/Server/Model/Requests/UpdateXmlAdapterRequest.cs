/*
 * Carries one XmlAdapter to update; nothing is validated.
 */
namespace eDocument.Server.Model.Requests
{
    public class UpdateXmlAdapterRequest
    {
        public XmlAdapter XmlAdapter { get; set; }

    }
}
