/*
 * Defines the SOAP messages the viewer exchanges with the document service: requests deriving from
 * ViewerRequest or Request, responses sharing the status fields of Response, and the consumer,
 * template and subscription data they carry. Each class sits in the service's XML namespace, and
 * XmlElement attributes rename single elements or write nulls as explicit nil elements. Several
 * data classes also implement form-engine interfaces, so deserialized objects can be passed to the
 * engine directly, while KeyValue and DependentValue copy themselves into the engine's
 * FieldRelation types through ToCore.
 */
namespace eDocument.Viewer.Services {
    using System;
    using System.Xml.Serialization;

    // Request, response and data classes of the ViewerService SOAP client (the rest of Reference.cs,
    // Reference.DataTypes.cs and Proxy.cs). They carry the members the viewer uses, under the element names
    // of the server's models (026 eDocument.Server.Model.Requests/Responses).

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class Credentials {
        public string Username { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// TemplateID and TemplateVersionID are plain Guids, so one left unset is still sent, as
    /// Guid.Empty.
    /// </summary>
    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetEDocumentTemplateRequest : ViewerRequest {
        public string SubscriberUsername { get; set; }
        public Guid TemplateVersionID { get; set; }
        public Guid TemplateID { get; set; }
        /// <summary>
        /// With IsNullable a null InstanceID is written as an xsi:nil element rather than dropped;
        /// Version and DeviceId below behave the same.
        /// </summary>
        [XmlElement(IsNullable=true)]
        public Guid? InstanceID { get; set; }
        /// <summary>
        /// A null string, unlike the nullable IDs, is left out of the XML entirely.
        /// </summary>
        public string ReferenceNumber { get; set; }
        // The server's request names the template's short name FormId.
        [XmlElement("FormId")]
        public string ShortName { get; set; }
        [XmlElement(IsNullable=true)]
        public int? Version { get; set; }
        [XmlElement(IsNullable=true)]
        public Guid? DeviceId { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetConsumerContextRequest : ViewerRequest {
        public Guid ConsumerID { get; set; }
        // The server sends the consumer's encryption key only when asked.
        public bool NeedEncryptionKey { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetPrefillDataRequest : ViewerRequest {
        public SubmitUser SubmitUser { get; set; }
        public Guid TemplateID { get; set; }
        [XmlElement("FormId")]
        public string ShortName { get; set; }
        public Guid SubscriberConsumerID { get; set; }
        /// <summary>
        /// Written by member name, and NoShare, the enum's first member, when never set.
        /// </summary>
        public ConsumerShareMode ConsumerShareMode { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class ResumevlaRenInstanceRequest : ViewerRequest {
        public SubmitUser SubmitUser { get; set; }
        public bool IgnoreIsSubmitted { get; set; }
        public bool IgnoreSubmitUser { get; set; }
        public Guid eDocumentInstanceID { get; set; }
        public string ReferenceNumber { get; set; }
        public Guid SubscriberConsumerID { get; set; }
        public ConsumerShareMode ConsumerShareMode { get; set; }
        public string ExternalReferenceID { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class SaveAttachmentRequest : ViewerRequest {
        public Guid eDocumentInstanceID { get; set; }
        public string AttachmentID { get; set; }
        /// <summary>
        /// The attachment travels as text the caller has already encoded as Base64, unlike the
        /// byte[] properties that the serializer encodes itself.
        /// </summary>
        public string Base64Binary { get; set; }
    }

    /// <summary>
    /// Carries only the fields inherited from ViewerRequest.
    /// </summary>
    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetZipCodesRequest : ViewerRequest {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetSubscriptionContextRequest : ViewerRequest {
        public Guid TemplateID { get; set; }
        public Guid SubscriberConsumerID { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class PreviewEDocumentTemplateRequest : ViewerRequest {
        public Guid eDocumentPreviewID { get; set; }
    }

    /// <summary>
    /// Derives from Request rather than ViewerRequest, and ShortName has no FormId mapping, so it
    /// goes out under the element name ShortName.
    /// </summary>
    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetDevicesForTemplateRequest : Request {
        public Guid TemplateID { get; set; }
        public string ShortName { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class Response {
        public string ErrorCode { get; set; }
        public string ErrorResource { get; set; }
        /// <summary>
        /// Defaults to false, so a response whose IsSuccess element is missing reads as a failure.
        /// </summary>
        public bool IsSuccess { get; set; }
        public string ErrorReference { get; set; }
        public string Message { get; set; }
        public string ServerVersion { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class SavevlaRenInstanceResponse : Response {
        public string UpdatedReferenceNumber { get; set; }
        public string UpdatedFlowStatusName { get; set; }
        public string UpdatedFlowEndpointName { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class SubmitEDocumentInstanceResponse : SavevlaRenInstanceResponse {
        /// <summary>
        /// Inherits the updated reference number, flow status and endpoint names, so a submit
        /// result can be handled wherever a save result is.
        /// </summary>
        public DateTime SubmittedOn { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class CopyInstanceResponse : Response {
        public string ModelXml { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetPrefillDataResponse : Response {
        public string ModelXml { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class ResumevlaRenInstanceResponse : Response {
        public string ModelXml { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class SaveAttachmentResponse : Response {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetConsumerContextResponse : Response {
        public ConsumerContext ConsumerContext { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetEDocumentTemplateResponse : Response {
        /// <summary>
        /// Backing field for eDocumentTemplate, read through the getter below so the binary can be
        /// attached.
        /// </summary>
        private eDocumentTemplate template;

        // The server sends the template version's binary beside the template (Binary); the viewer
        // reads it from the template (VersionBinary).
        public eDocumentTemplate eDocumentTemplate {
            get {
                // Copies Binary into the template only while the template's own VersionBinary is
                // null, writing it into the template itself. Example: a template with no
                // VersionBinary and a Binary of 3 bytes comes back holding those 3 bytes; a
                // template that already has a VersionBinary keeps it and Binary is ignored. If
                // Binary is still null at the time of reading, the check simply repeats on the
                // next read.
                if (template != null && template.VersionBinary == null) template.VersionBinary = Binary;
                return template;
            }
            set { template = value; }
        }
        public SubscriptionContext SubscriptionContext { get; set; }
        public byte[] Binary { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetSubscriptionContextResponse : Response {
        public SubscriptionContext SubscriptionContext { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class PreviewEDocumentTemplateResponse : Response {
        public eDocumentPreview eDocumentPreview { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetZipCodesResponse : Response {
        public ZipCode[] ZipCodes { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetDevicesForTemplateResponse : Response {
        public Device[] Devices { get; set; }
    }

    /// <summary>
    /// EncryptionKeyId here is a plain Guid, while Consumer carries a nullable one.
    /// </summary>
    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class ConsumerContext {
        public Consumer Consumer { get; set; }
        public DsfConsumer DsfConsumer { get; set; }
        public EnhetsregisteretConsumer EnhetsregisteretConsumer { get; set; }
        public ReturnUrlOnConsumer ReturnUrlOnConsumer { get; set; }
        public Guid EncryptionKeyId { get; set; }
        public string EncryptionKey { get; set; }
    }

    /// <summary>
    /// Can be passed wherever the engine expects an IConsumer.
    /// </summary>
    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class Consumer : eDocument.Core.Actions.IConsumer {
        // The server's consumer names its ID Id.
        [XmlElement("Id")]
        public Guid ConsumerID { get; set; }
        public string Username { get; set; }
        public string Name { get; set; }
        public string AvailableCultures { get; set; }
        public string PropertyBag { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string EmailAddress { get; set; }
        public string EmailAddressAbortedProcess { get; set; }
        public string Telefax { get; set; }
        public string Url { get; set; }
        public string ImageUrl { get; set; }
        public string Telephone { get; set; }
        public string Zip { get; set; }
        public string HttpPostUrl { get; set; }
        public string OrgNo { get; set; }
        public string AdditionalModules { get; set; }
        public string JsonProperties { get; set; }
        /// <summary>
        /// EncryptionMode and EncryptionKeyId are nullable and written as xsi:nil elements when
        /// unset.
        /// </summary>
        [XmlElement(IsNullable=true)]
        public int? EncryptionMode { get; set; }
        [XmlElement(IsNullable=true)]
        public Guid? EncryptionKeyId { get; set; }

        /// <summary>
        /// Explicit implementation: Id is reached only through IConsumer, and as a non-public,
        /// get-only member it is not serialized, so ConsumerID stays the only serialized copy.
        /// </summary>
        Guid eDocument.Core.Actions.IConsumer.Id {
            get { return ConsumerID; }
        }
    }

    /// <summary>
    /// Can be handed to the form engine as IPrefillSourceCredentials without copying.
    /// </summary>
    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class DsfConsumer : eDocument.Controls.IPrefillSourceCredentials {
        public string Username { get; set; }
        public string Password { get; set; }
        public bool IsTest { get; set; }
    }

    /// <summary>
    /// Likewise passed as IEnhetsregisteretConsumer.
    /// </summary>
    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class EnhetsregisteretConsumer : eDocument.Controls.Enhetsregisteret.IEnhetsregisteretConsumer {
        public string Username { get; set; }
        public string Password { get; set; }
    }

    public partial class eDocumentTemplate {
        /// <summary>
        /// Added to the template's partial class; a null value is written as an xsi:nil element.
        /// </summary>
        [XmlElement(IsNullable=true)]
        public Guid? PdfTemplateId { get; set; }

        /// <summary>
        /// The ITemplate members map Id and FormId onto eDocumentTemplateID and FormID explicitly,
        /// so they add no public or serialized members.
        /// </summary>
        Guid eDocument.Core.Actions.ITemplate.Id {
            get { return this.eDocumentTemplateID; }
        }

        string eDocument.Core.Actions.ITemplate.FormId {
            get { return this.FormID; }
        }
    }
}

namespace eDocument.Viewer.Services {
    using CoreFieldRelation = eDocument.Controls.FieldRelations.FieldRelation;

    // The form engine keeps a subscription's values as its own key and dependent values.
    public partial class KeyValue {
        /// <summary>
        /// Builds a new engine KeyValue on every call by copying each field as is; since every
        /// field is a string or a value type, later changes to the copy do not reach this object.
        /// </summary>
        internal CoreFieldRelation.KeyValue ToCore() {
            return new CoreFieldRelation.KeyValue {
                KeyValueID = KeyValueID, FieldRelationID = FieldRelationID, FieldRelationName = FieldRelationName,
                ParentKeyValueID = ParentKeyValueID, FieldValue = FieldValue, FieldCaption = FieldCaption, Sequence = Sequence,
                StartDate = StartDate, EndDate = EndDate, CreatedByConsumerID = CreatedByConsumerID,
                eDocumentTemplateID = eDocumentTemplateID, SubscriptionID = SubscriptionID
            };
        }
    }

    public partial class DependentValue {
        /// <summary>
        /// Same field-by-field copy for one dependent value, which stays linked to its key value
        /// through KeyValueID.
        /// </summary>
        internal CoreFieldRelation.DependentValue ToCore() {
            return new CoreFieldRelation.DependentValue { DependentValueID = DependentValueID, KeyValueID = KeyValueID, FieldName = FieldName, FieldValue = FieldValue };
        }
    }
}
