/*
 * Defines the XML-serialized messages exchanged with the designer service. Every request derives
 * from Request, which carries the call id, credentials, UI culture and customer id. Every response
 * derives from Response, which carries the success flag, error details and server version. Each
 * type is placed in the service namespace through XmlType, so element names and namespace must
 * stay in step with what the server reads. Publishing builds an inheritance chain:
 * PublishResourcesRequest names a template version and its resources, PublishVersionRequest adds
 * the document and version settings, and PublishTemplateRequest adds the template's own settings.
 * A template request therefore also serializes every version and resource member.
 * PublishTemplateResponse likewise extends PublishVersionResponse with the template and
 * subscription ids.
 */
using System;
using System.Xml.Serialization;

namespace eDocument.Designer.Service
{
    // The request and response messages of the server's DesignerService, as the SOAP client sends and
    // reads them (members named as on the server; members the designer does not use are left out of
    // the responses, which the XML reader skips).

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public abstract class Request
    {
        public string RequestID { get; set; }
        /// <summary>
        /// Serialized as its own nested element. XmlSerializer leaves out a null reference-type
        /// property, so a request without credentials sends no credentials element at all.
        /// </summary>
        public Credentials Credentials { get; set; }
        public string UiCultureString { get; set; }
        public string CustomerId { get; set; }
    }

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public class Credentials
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public class Response
    {
        public string ErrorCode { get; set; }
        public string ErrorResource { get; set; }
        /// <summary>
        /// A bool defaults to false, so a response whose XML lacks this element is read as
        /// unsuccessful rather than failing to deserialize.
        /// </summary>
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
        public string ServerVersion { get; set; }
    }

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public class Consumer
    {
        public Guid Id { get; set; }
        public string Username { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Kept as one opaque string; nothing in these messages splits or parses it.
        /// </summary>
        public string AdditionalModules { get; set; }
    }

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public class Resource
    {
        /// <summary>
        /// XmlSerializer writes a byte array as base64 text inside the element.
        /// </summary>
        public byte[] Binary { get; set; }
        public string Culture { get; set; }
    }

    /// <summary>
    /// XmlSerializer writes enum members by name, so renaming a member changes what goes over the
    /// wire. The numeric values matter only where code casts to or from int.
    /// </summary>
    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public enum ValidationModes
    {
        Undefined = -1,
        Strict = 0,
        Elmer = 1,
        None = 2
    }

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public class AuthenticateConsumerRequest : Request
    {
    }

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public class AuthenticateConsumerResponse : Response
    {
        public Consumer AuthenticatedConsumer { get; set; }
    }

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public class GetCustomersForUserRequest : Request
    {
    }

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public class GetCustomersForUserResponse : Response
    {
        public bool IsUser { get; set; }
        public Customer[] Customers { get; set; }
    }

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public class GetCategoriesRequest : Request
    {
        public bool OnlyCheckOwnedCategories { get; set; }
        public Guid SubscriberConsumerID { get; set; }
    }

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public class GetCategoriesResponse : Response
    {
        public eDocumentTemplateCategory[] Categories { get; set; }
    }

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public class GetTemplatesRequest : Request
    {
        public bool SkipSubscribedTemplates { get; set; }
    }

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public class GetTemplatesResponse : Response
    {
        public eDocumentTemplateListItem[] Templates { get; set; }
    }

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public class GetBoxesRequest : Request
    {
    }

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public class GetBoxesResponse : Response
    {
        public Box[] Boxes { get; set; }
    }

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public class GetServerVersionRequest : Request
    {
    }

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public class GetServerVersionResponse : Response
    {
        public string FileVersion { get; set; }
        public string InformationalVersion { get; set; }
        public string AssemblyVersion { get; set; }
    }

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public class PublishResourcesRequest : Request
    {
        public Resource[] Resources { get; set; }
        public Guid TemplateId { get; set; }
        public Guid VersionId { get; set; }
    }

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public class PublishVersionRequest : PublishResourcesRequest
    {
        public string VersionComment { get; set; }
        /// <summary>
        /// Nullable, so a request can leave the publish date unset instead of sending a default
        /// DateTime.
        /// </summary>
        public DateTime? PublishDate { get; set; }
        public byte[] Document { get; set; }
        public string FormJson { get; set; }
        public bool SetAsCurrentVersion { get; set; }
        /// <summary>
        /// Nullable, so a version can be published without naming another version to copy from.
        /// </summary>
        public Guid? CopyTemplateVersionId { get; set; }
        public bool IsDraft { get; set; }
    }

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public class PublishVersionResponse : Response
    {
        public int VersionNumber { get; set; }
        public Guid VersionId { get; set; }
    }

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public class PublishTemplateRequest : PublishVersionRequest
    {
        public eDocumentTemplateCategory Category { get; set; }
        public string Name { get; set; }
        public string InstanceName { get; set; }
        public string FormID { get; set; }
        public string ShortName { get; set; }
        public Guid? BoxId { get; set; }
        public string TemplateComment { get; set; }
        public bool IsPublished { get; set; }
        /// <summary>
        /// Typed as ValidationModes and so sent by member name. PreviewRequest carries the same two
        /// modes as plain ints instead.
        /// </summary>
        public ValidationModes ForwardValidationMode { get; set; }
        public ValidationModes BackwardValidationMode { get; set; }
        public int? SecurityLevel { get; set; }
        public bool UpdateSavedToCurrentVersion { get; set; }
        public Guid? DeviceId { get; set; }
        public Guid? ParentTemplateId { get; set; }
        /// <summary>
        /// A plain int; the meaning of its values is not defined in these messages.
        /// </summary>
        public int Visibility { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? ExpiresDate { get; set; }
        /// <summary>
        /// Nullable, like the other optional ids here, so the element can be left unset.
        /// </summary>
        public Guid? XftId { get; set; }
    }

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public class PublishTemplateResponse : PublishVersionResponse
    {
        public Guid TemplateId { get; set; }
        public Guid SubscriptionId { get; set; }
    }

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public class PreviewRequest : Request
    {
        public string ViewerUrl { get; set; }
        public Guid ViewerId { get; set; }
        public byte[] Document { get; set; }
        public string DocumentJson { get; set; }
        public string CoreModel { get; set; }
        /// <summary>
        /// An int, not ValidationModes, so callers must cast and the number itself is sent. For
        /// example, Undefined goes out as -1 and Strict as 0.
        /// </summary>
        public int ForwardValidationMode { get; set; }
        public int BackwardValidationMode { get; set; }
        public Resource[] Resources { get; set; }
        /// <summary>
        /// Sent with the preview request alongside the viewer URL. These messages do not define how
        /// the server applies it.
        /// </summary>
        public bool SkipViewerUrlValidation { get; set; }
        public string EndpointName { get; set; }
    }

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public class PreviewResponse : Response
    {
        public string PreviewUrl { get; set; }
        public Guid PreviewId { get; set; }
    }

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public class GetViewersRequest : Request
    {
    }

    [XmlType(Namespace = DesignerService.ServiceNamespace)]
    public class GetViewersResponse : Response
    {
        public string AdditionalModules { get; set; }
        public Viewer[] Viewers { get; set; }
    }
}
