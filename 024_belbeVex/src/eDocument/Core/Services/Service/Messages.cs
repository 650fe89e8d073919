/*
 * Defines the request and response shapes exchanged with the document service. Each class is a
 * plain property bag that XmlSerializer turns into child elements named after its properties, and
 * all of them share one XML namespace so their types line up with the server's schema. Requests
 * derive from Request in one of four ways: directly, through the abstract CoreServiceRequest,
 * through the abstract ViewerRequest, or through GetInstanceDataGenericRequest. Responses derive
 * from Response, which carries the status and error fields every call reports. Inheritance chains
 * add fields layer by layer, and XmlSerializer writes base-class members before derived ones. No
 * class holds logic or shared state: a caller fills a request, it is serialized out, and the reply
 * is deserialized into the matching response type.
 */
namespace eDocument.Core.Services.Service {
    using System;
    using System.Xml.Serialization;

    // Request and response classes of the CoreService SOAP client (the rest of Reference.cs and
    // ServiceSoapClient.cs). They carry the members the client's callers use, under the element
    // names of the server's models (026 eDocument.Server.Model.Requests/Responses).

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class Credentials {
        /// <summary>
        /// Both values are plain strings sent as ordinary elements. Like every class here, this
        /// type relies on its implicit public parameterless constructor and public setters, because
        /// XmlSerializer cannot create a type without such a constructor and skips get-only
        /// properties.
        /// </summary>
        public string Username { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// Being abstract, this class is only ever sent as one of its subclasses. It adds no elements,
    /// so a subclass's XML holds Request's members followed directly by its own.
    /// </summary>
    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public abstract class CoreServiceRequest : Request {
    }

    /// <summary>
    /// Every viewer request sends SessionId, ClientIp and Referrer after Request's members and
    /// before its own fields. A null string here is left out of the XML rather than sent as an
    /// empty element.
    /// </summary>
    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public abstract class ViewerRequest : Request {
        public string SessionId { get; set; }
        public string ClientIp { get; set; }
        public string Referrer { get; set; }
    }

    /// <summary>
    /// This class adds nothing to its base, so the message carries exactly the inherited instance
    /// lookup members. The empty subclasses below differ only by type.
    /// </summary>
    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetInstancePdfRequest : GetInstanceDataGenericRequest {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetInstanceFriendlyPdfRequest : GetInstanceDataGenericRequest {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetInstanceHtmlRequest : GetInstanceDataGenericRequest {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetInstanceSignObjectsRequest : GetInstanceDataGenericRequest {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetInstanceAttachmentRequest : GetInstanceDataGenericRequest {
        /// <summary>
        /// AttachmentID is the only extra field among the instance-data requests, and it is written
        /// after the inherited lookup members.
        /// </summary>
        public string AttachmentID { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetInstanceXmlRequest : GetInstanceDataGenericRequest {
    }

    /// <summary>
    /// Deletion reuses the instance-data lookup base, so an instance is identified for deletion
    /// with the same members used for reading it.
    /// </summary>
    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class DeleteInstanceRequest : GetInstanceDataGenericRequest {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetTemplatePdfRequest : CoreServiceRequest {
        /// <summary>
        /// TemplateID and SubscriberConsumerID are non-nullable Guids, so they are always written
        /// even when never set. ModelXml travels as an escaped string rather than as nested XML.
        /// </summary>
        public Guid TemplateID { get; set; }
        public Guid SubscriberConsumerID { get; set; }
        public string ModelXml { get; set; }
        public string Culture { get; set; }
        public string ShortName { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetTemplatesRequest : CoreServiceRequest {
        /// <summary>
        /// The two bools default to false, so a caller that leaves them unset still sends them with
        /// the value false.
        /// </summary>
        public Guid CategoryID { get; set; }
        public Guid SubscriberConsumerID { get; set; }
        public bool NotInCategory { get; set; }
        public bool CheckConsumerPublishedFromAndToDate { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetCategoriesRequest : CoreServiceRequest {
        public Guid SubscriberConsumerID { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetInstancesRequest : CoreServiceRequest {
        /// <summary>
        /// SubmitUser becomes a nested element, and leaving it null omits that element entirely.
        /// The three bools and eDocumentTemplateID are value types and are always sent.
        /// </summary>
        public SubmitUser SubmitUser { get; set; }
        public bool IsSaved { get; set; }
        public bool IsSubmitted { get; set; }
        public bool RetrieveInstancesWithDeletedCoreModels { get; set; }
        public Guid eDocumentTemplateID { get; set; }
        public string WorkflowStatusName { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class AuthenticateConsumerRequest : CoreServiceRequest {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class DeleteSubmitUserDataRequest : CoreServiceRequest {
        /// <summary>
        /// Each Delete flag is sent even when false, so a caller must explicitly set the ones it
        /// wants. DeleteSubmitUserDataResponse returns one count per category.
        /// </summary>
        public SubmitUser SubmitUser { get; set; }
        public bool DeleteSavedInstances { get; set; }
        public bool DeleteSubmittedInstances { get; set; }
        public bool DeletePrefillData { get; set; }
        public bool DeleteSubmitUser { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class SetPrefillDataRequest : CoreServiceRequest {
        public SubmitUser SubmitUser { get; set; }
        /// <summary>
        /// The array is written as a wrapper element holding one child per item. A null array is
        /// left out, while an empty array sends an empty wrapper.
        /// </summary>
        public PrefillData[] PrefillData { get; set; }
        public Guid SubscriberConsumerID { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class SetExternalReferenceRequest : CoreServiceRequest {
        /// <summary>
        /// InstanceID is always written because it is a Guid. ReferenceNumber and
        /// ExternalReferenceID are each omitted when null.
        /// </summary>
        public Guid InstanceID { get; set; }
        public string ReferenceNumber { get; set; }
        public string ExternalReferenceID { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetInstanceRequest : CoreServiceRequest {
        /// <summary>
        /// InstanceID is always written as a value type, while the two strings are dropped from the
        /// XML whenever they are null.
        /// </summary>
        public Guid InstanceID { get; set; }
        public string ReferenceNumber { get; set; }
        public string ExternalReferenceID { get; set; }
        /// <summary>
        /// IsNullable makes a null SubscriberConsumerID go out as an element marked xsi:nil instead
        /// of being dropped. As a result, the element is present in every message of this type and
        /// of GetInstanceMetaRequest.
        /// </summary>
        [XmlElement(IsNullable=true)]
        public Guid? SubscriberConsumerID { get; set; }
    }

    /// <summary>
    /// This class inherits all four lookup fields, including the nil-able SubscriberConsumerID, and
    /// adds none.
    /// </summary>
    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetInstanceMetaRequest : GetInstanceRequest {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetFlowRuleRequest : CoreServiceRequest {
        public Guid FlowRuleID { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetActiveDirectoryUserPropertiesRequest : CoreServiceRequest {
        public string Username { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetFlowEndpointsByFlowProcessRequest : CoreServiceRequest {
        public Guid FlowProcessID { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetEDocumentTemplateRequest : ViewerRequest {
        /// <summary>
        /// These fields follow ViewerRequest's session fields in the XML. TemplateVersionID,
        /// TemplateID and LoadJson are value types and are written on every call.
        /// </summary>
        public string SubscriberUsername { get; set; }
        public Guid TemplateVersionID { get; set; }
        public Guid TemplateID { get; set; }
        // The server's request names the template's short name FormId.
        [XmlElement("FormId")]
        public string ShortName { get; set; }
        public bool LoadJson { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetConsumerContextRequest : ViewerRequest {
        public Guid ConsumerID { get; set; }
        public string Username { get; set; }
        public bool NeedEncryptionKey { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetZipCodesRequest : ViewerRequest {
        /// <summary>
        /// Each filter is a string and is left out when null. KommuneNr is sent under exactly that
        /// element name.
        /// </summary>
        public string ZipCode { get; set; }
        public string KommuneNr { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class PreviewEDocumentTemplateRequest : ViewerRequest {
        public Guid eDocumentPreviewID { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetSubscriptionContextRequest : ViewerRequest {
        public Guid TemplateID { get; set; }
        public Guid SubscriberConsumerID { get; set; }
    }

    /// <summary>
    /// Deriving from Request directly means no session fields from ViewerRequest are sent. OldUser
    /// and NewUser serialize as two separate nested elements of the same type.
    /// </summary>
    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class ChangeInstanceOwnerRequest : Request {
        public SubmitUser OldUser { get; set; }
        public SubmitUser NewUser { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class PreviewRequest : Request {
        /// <summary>
        /// Document is written as base64 text. CoreModel is a string, so any markup inside it is
        /// escaped rather than nested.
        /// </summary>
        public string ViewerUrl { get; set; }
        public byte[] Document { get; set; }
        public string CoreModel { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetXslParamsRequest : Request {
        /// <summary>
        /// SubscriptionID is always sent, and each of the four optional IDs below goes out as an
        /// xsi:nil element when null. Together this means every message holds all five elements.
        /// </summary>
        public Guid SubscriptionID { get; set; }
        [XmlElement(IsNullable=true)]
        public Guid? XslParamsContainerId { get; set; }
        [XmlElement(IsNullable=true)]
        public Guid? SubscriberConsumerId { get; set; }
        [XmlElement(IsNullable=true)]
        public Guid? DestinationSystemId { get; set; }
        [XmlElement(IsNullable=true)]
        public Guid? XslId { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class SetXslParamsRequest : Request {
        /// <summary>
        /// Unlike in GetXslParamsRequest, XslParamsContainerId here is a plain Guid and always
        /// written; only SubscriberConsumerId can be nil. Params becomes a wrapper of XslParam
        /// children.
        /// </summary>
        public bool ResetAll { get; set; }
        public Guid SubscriptionID { get; set; }
        [XmlElement(IsNullable=true)]
        public Guid? SubscriberConsumerId { get; set; }
        public XslParam[] Params { get; set; }
        public Guid XslParamsContainerId { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetFlowRulesRequest : Request {
        public Guid FromFlowStatusId { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetFlowEndpointRequest : Request {
        public Guid FlowEndpointID { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class EnsureTemplateRequest : Request {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class SearchInstanceContentRequest : Request {
        /// <summary>
        /// This becomes a wrapper element of SearchWord children, each a Key and Value pair. A null
        /// array leaves the wrapper out.
        /// </summary>
        public SearchWord[] SearchWords { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetServerVersionRequest : Request {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetRequiredSecurityLevelRequest : Request {
        /// <summary>
        /// XML element names are case-sensitive, so a renaming attribute's argument must match the
        /// server's spelling exactly. Renaming the C# property is harmless as long as the attribute
        /// stays.
        /// </summary>
        public string SubscriberUsername { get; set; }
        // The server's request names this TemplateFormId.
        [XmlElement("TemplateFormId")]
        public string TemplateShortname { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetDevicesForTemplateRequest : Request {
        public Guid TemplateID { get; set; }
        public string ShortName { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetAllDevicesRequest : Request {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetTemplatesWithDeviceRequest : Request {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class PublishResourcesRequest : Request {
        /// <summary>
        /// This class is the base of the publish chain. PublishVersionRequest and
        /// PublishTemplateRequest inherit Resources, TemplateId and VersionId, and these are
        /// written first in their XML.
        /// </summary>
        public Resource[] Resources { get; set; }
        public Guid TemplateId { get; set; }
        public Guid VersionId { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class PublishVersionRequest : PublishResourcesRequest {
        /// <summary>
        /// These version fields come after the resource fields. PublishDate goes out as xsi:nil
        /// when null, while SetAsCurrentVersion is always written.
        /// </summary>
        public string VersionComment { get; set; }
        [XmlElement(IsNullable=true)]
        public DateTime? PublishDate { get; set; }
        public byte[] Document { get; set; }
        public string FormJson { get; set; }
        public bool SetAsCurrentVersion { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class PublishTemplateRequest : PublishVersionRequest {
        /// <summary>
        /// As the third layer of the chain, a template publish sends the resource fields, then the
        /// version fields, then these template fields.
        /// </summary>
        public string Name { get; set; }
        public string InstanceName { get; set; }
        public string FormID { get; set; }
        public string ShortName { get; set; }
        public eDocumentTemplateCategory Category { get; set; }
        public string TemplateComment { get; set; }
        public bool IsPublished { get; set; }
        public ValidationModes ForwardValidationMode { get; set; }
        public ValidationModes BackwardValidationMode { get; set; }
        public SignModes SignMode { get; set; }
        public SignObjects SignObject { get; set; }
        /// <summary>
        /// SecurityLevel, DeviceId, ParentTemplateId, StartDate, ExpiresDate and XftId are nullable
        /// and sent as nil when unset. Visibility, a plain int, is always written.
        /// </summary>
        [XmlElement(IsNullable=true)]
        public int? SecurityLevel { get; set; }
        [XmlElement(IsNullable=true)]
        public Guid? DeviceId { get; set; }
        [XmlElement(IsNullable=true)]
        public Guid? ParentTemplateId { get; set; }
        public int Visibility { get; set; }
        [XmlElement(IsNullable=true)]
        public DateTime? StartDate { get; set; }
        [XmlElement(IsNullable=true)]
        public DateTime? ExpiresDate { get; set; }
        [XmlElement(IsNullable=true)]
        public Guid? XftId { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class Response {
        /// <summary>
        /// When a reply omits an element, the property keeps its default: strings stay null and
        /// IsSuccess stays false. A reply missing IsSuccess therefore reads as a failure.
        /// </summary>
        public string ErrorCode { get; set; }
        public string ErrorResource { get; set; }
        public bool IsSuccess { get; set; }
        public string ErrorReference { get; set; }
        public string Message { get; set; }
        public string ServerVersion { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetInstanceDataResponse : Response {
        /// <summary>
        /// Every instance-data response inherits ReferenceNumber together with the status fields.
        /// The subclasses that add nothing expose only these.
        /// </summary>
        public string ReferenceNumber { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetInstancePdfResponse : GetInstanceDataResponse {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetInstanceFriendlyPdfResponse : GetInstanceDataResponse {
        /// <summary>
        /// The base64 text in the reply is decoded back into bytes, and a missing element leaves
        /// the array null.
        /// </summary>
        public byte[] FriendlyPdfBinary { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetInstanceHtmlResponse : GetInstanceDataResponse {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetInstanceSignObjectsResponse : GetInstanceDataResponse {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetInstanceAttachmentResponse : GetInstanceDataResponse {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetInstanceXmlResponse : GetInstanceDataResponse {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class DeleteInstanceResponse : GetInstanceDataResponse {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetTemplatePdfResponse : Response {
        public byte[] PdfBinary { get; set; }
        /// <summary>
        /// This is spelled FormID with a capital D, unlike GetRequiredSecurityLevelResponse.FormId.
        /// Because element names are case-sensitive, each spelling must match the server's.
        /// </summary>
        public string FormID { get; set; }
        public string TemplateName { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetTemplatesResponse : Response {
    }

    /// <summary>
    /// This class extends GetTemplateResponseBase rather than Response directly and adds only Json.
    /// </summary>
    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetEDocumentTemplateResponse : GetTemplateResponseBase {
        // The template as JSON, when the request asked for it (LoadJson).
        public string Json { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetCategoriesResponse : Response {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetInstancesResponse : Response {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetConsumerContextResponse : Response {
        public ConsumerContext ConsumerContext { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class DeleteSubmitUserDataResponse : Response {
        /// <summary>
        /// Each count is an int that stays 0 if the reply omits its element.
        /// </summary>
        public int DeletedSubmitUserCount { get; set; }
        public int DeletedSavedInstancesCount { get; set; }
        public int DeletedSubmittedInstancesCount { get; set; }
        public int DeletedPrefillDataCount { get; set; }
        public int DeletedAttachmentsCount { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class AuthenticateConsumerResponse : Response {
        /// <summary>
        /// This stays null when the reply carries no AuthenticatedConsumer element.
        /// </summary>
        public Consumer AuthenticatedConsumer { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class SetPrefillDataResponse : Response {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class ChangeInstanceOwnerResponse : Response {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class SetExternalReferenceResponse : Response {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetInstanceMetaResponse : Response {
        public Instance Instance { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class PreviewResponse : Response {
        public string PreviewUrl { get; set; }
        /// <summary>
        /// If these elements are absent, PreviewId deserializes to its default and PreviewUrl stays
        /// null.
        /// </summary>
        public Guid PreviewId { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetXslParamsResponse : Response {
        public XslParam[] Params { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetFlowRulesResponse : Response {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetFlowEndpointResponse : Response {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetFlowRuleResponse : Response {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetActiveDirectoryUserPropertiesResponse : Response {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetFlowEndpointsByFlowProcessResponse : Response {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class EnsureTemplateResponse : Response {
        public Guid VersionId { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class SearchInstanceContentResponse : Response {
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetServerVersionResponse : Response {
        public string FileVersion { get; set; }
        public string InformationalVersion { get; set; }
        public string AssemblyVersion { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetRequiredSecurityLevelResponse : Response {
        /// <summary>
        /// A nil element deserializes to null, which is distinct from a level of 0.
        /// </summary>
        [XmlElement(IsNullable=true)]
        public int? RequiredSecurityLevel { get; set; }
        public string RequiredIdentityProviders { get; set; }
        public string FormId { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetDevicesForTemplateResponse : Response {
        /// <summary>
        /// Devices is null when the reply has no Devices element and empty when that element is
        /// empty, so code iterating it must handle both cases.
        /// </summary>
        public Device[] Devices { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetAllDevicesResponse : Response {
        public Device[] Devices { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class PublishVersionResponse : Response {
        /// <summary>
        /// PublishTemplateResponse adds TemplateId and SubscriptionId to these two fields, so a
        /// template publish reply reports all four.
        /// </summary>
        public int VersionNumber { get; set; }
        public Guid VersionId { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class PublishTemplateResponse : PublishVersionResponse {
        public Guid TemplateId { get; set; }
        public Guid SubscriptionId { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetTemplatesWithDeviceResponse : Response {
        public TemplateWithDevice[] TemplatesWithDevices { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetZipCodesResponse : Response {
        public ZipCode[] ZipCodes { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetSubmitUserDataResponse : Response {
        public string Json { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class GetSubscriptionContextResponse : Response {
        public SubscriptionContext SubscriptionContext { get; set; }
    }

    /// <summary>
    /// This name and value pair is used in both directions: sent in SetXslParamsRequest.Params and
    /// returned in GetXslParamsResponse.Params.
    /// </summary>
    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class XslParam {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// This type is nested inside PublishTemplateRequest.Category, with its ID and Caption written
    /// as child elements of Category.
    /// </summary>
    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class eDocumentTemplateCategory {
        public Guid eDocumentTemplateCategoryID { get; set; }
        public string Caption { get; set; }
    }

    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class SearchWord {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// With no members, this type serializes as an empty element in the shared namespace.
    /// </summary>
    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class DsfCustomer {
    }

    /// <summary>
    /// With no members, this type also serializes as an empty element.
    /// </summary>
    [Serializable, XmlType(Namespace="http://docservice.example/")]
    public class EnhetsregisteretCustomer {
    }
}
