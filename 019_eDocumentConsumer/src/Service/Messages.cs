/*
 * Declares data contracts that XmlSerializer maps into one shared XML namespace so a service
 * client can exchange them. The create, update and delete requests each carry only an
 * IntegrationItem array, and KommuneSkjema holds one form record with its file content. The other
 * types have no members and serialize as empty elements.
 */
namespace eDocument.Consumer.Service {
    using System;
    using System.Xml.Serialization;

    // The request and data classes of the ConsumerService client (the rest of Reference.cs), with
    // the members the client's callers use, under the element names of the server's models
    // (026 eDocument.Server.Model).

    [Serializable, XmlType(Namespace="http://forms.example/")]
    public class IntegrationItem {
    }

    [Serializable, XmlType(Namespace="http://forms.example/")]
    public class XmlAdapter {
    }

    [Serializable, XmlType(Namespace="http://forms.example/")]
    public class KommuneSkjema {
        public System.Guid KommuneSkjemaID { get; set; }
        public string Name { get; set; }
        public string Comment { get; set; }
        public System.Guid ConsumerID { get; set; }
        public System.DateTime CreatedOn { get; set; }
        public string URL { get; set; }
        public string FileType { get; set; }
        /// <summary>
        /// XmlSerializer writes this as base64 text, about a third larger than the raw bytes; a
        /// null array is left out.
        /// </summary>
        public byte[] Binary { get; set; }
        public bool OpenInNewWindow { get; set; }
        public System.Guid eDocumentTemplateCategoryID { get; set; }
    }

    [Serializable, XmlType(Namespace="http://forms.example/")]
    public class CreateIntegrationItemRequest {
        /// <summary>
        /// A null array is omitted from the XML, while an empty one becomes an empty wrapper
        /// element.
        /// </summary>
        public IntegrationItem[] IntegrationItem { get; set; }
    }

    [Serializable, XmlType(Namespace="http://forms.example/")]
    public class UpdateIntegrationItemRequest {
        public IntegrationItem[] IntegrationItem { get; set; }
    }

    [Serializable, XmlType(Namespace="http://forms.example/")]
    public class DeleteIntegrationItemRequest {
        public IntegrationItem[] IntegrationItem { get; set; }
    }

    [Serializable, XmlType(Namespace="http://forms.example/")]
    public class DuplicateFieldValuesRequest {
    }

    [Serializable, XmlType(Namespace="http://forms.example/")]
    public class UpdateXmlAdapterRequest {
    }

    [Serializable, XmlType(Namespace="http://forms.example/")]
    public class DeleteXmlAdapterRequest {
    }
}
