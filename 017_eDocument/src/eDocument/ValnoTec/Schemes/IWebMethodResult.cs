/*
 * Contract for a service reply that LoadXml takes as an XML string and that is read back as an
 * XmlDocument, a deserialized object or per-key GetValue.
 */
using System.Xml;

namespace eDocument.ValnoTec.Schemes
{
    public interface IWebMethodResult
    {
        object XmlDeserializedResult { get; }
        XmlDocument XmlResult { get; }
        bool IsSuccess { get; }
        ErrorMessage ErrorMessage { get; set; }
        string GetValue(eDocument.ValnoTec.Data.Informations information);
        void LoadXml(string xml);    
    }
}
