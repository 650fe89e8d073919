/*
 * Declares the request and response classes exchanged with the administration service, along with
 * the model objects they carry. Each class is a bag of public get/set properties with no logic and
 * no shared state. XmlSerializer writes each property as an element named after it, in the
 * namespace given by XmlType. A caller builds a concrete request, and the proxy passes it as its
 * base type. The XmlInclude lists on each base tell the serializer which derived types may appear,
 * so it can write and read the xsi:type marker. The property names, class names and enum member
 * names together form the wire shape, so renaming any of them changes what the service sees.
 */
using System;
using System.Xml.Serialization;

// The web reference's data types that the proxy's operations send and receive, in the shape of the
// service's own classes (eDocument.Server.Model and the API's AdministratorService), under the
// service's XML namespace.
namespace eDocument.Server.Administrator.eDocument.Server.Services
{
	/// <summary>
	/// Username and Password are written as two child elements. A null string is left out of the
	/// XML instead of being sent empty.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public sealed class Credentials
	{
		public string Username { get; set; }
		public string Password { get; set; }
	}

	/// <summary>
	/// Base for the template and instance requests. Every concrete request sent through it must
	/// appear in this XmlInclude list, or XmlSerializer throws an InvalidOperationException saying
	/// the type was not expected. XmlType sets no TypeName, so the class name itself is written as
	/// the xsi:type value.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	[XmlInclude(typeof(GetTemplatePdfRequest))]
	[XmlInclude(typeof(GetTemplatesRequest))]
	[XmlInclude(typeof(GetCsvInstancesRequest))]
	[XmlInclude(typeof(GetInstanceXmlRequest))]
	public abstract class CoreServiceRequest : Request
	{
	}

	/// <summary>
	/// Both statistics requests share this filter and consumer. The two subclasses add no members,
	/// so the xsi:type name written for each is the only thing on the wire that tells them apart.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	[XmlInclude(typeof(GetStatInstancesRequest))]
	[XmlInclude(typeof(GetStatInstanceCountRequest))]
	public abstract class StatisticsServiceRequest : Request
	{
		public FilterCriteria FilterCriteria { get; set; }
		public Guid ConsumerID { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public sealed class GetStatInstancesRequest : StatisticsServiceRequest
	{
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public sealed class GetStatInstanceCountRequest : StatisticsServiceRequest
	{
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class FilterCriteria
	{
		public InstanceProcessStatus InstanceProcessStatus { get; set; }
		/// <summary>
		/// With IsNullable set, an unset date is written as an element marked xsi:nil instead of
		/// being omitted.
		/// </summary>
		[XmlElement(IsNullable = true)] public DateTime? StartDate { get; set; }
		[XmlElement(IsNullable = true)] public DateTime? EndDate { get; set; }
		public string ReferenceNumber { get; set; }
		/// <summary>
		/// An array despite its singular name, written as one child element per Guid. Several
		/// templates can therefore be named in one filter.
		/// </summary>
		public Guid[] TemplateID { get; set; }
	}

	/// <summary>
	/// The values are bits. All is 3, the union of Executed (1) and AbortedOrMissing (2), so a test
	/// such as (status &amp; Executed) != 0 holds for both Executed and All, since 3 &amp; 1 = 1.
	/// The default value 0 matches no named member.
	/// </summary>
	[Flags]
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public enum InstanceProcessStatus
	{
		Executed = 1,
		AbortedOrMissing = 2,
		All = 3
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public sealed class GetTemplatePdfRequest : CoreServiceRequest
	{
		public Guid TemplateID { get; set; }
		public Guid SubscriberConsumerID { get; set; }
		/// <summary>
		/// ModelXml is a string, so an XML document placed here travels as escaped text inside the
		/// element, not as nested elements.
		/// </summary>
		public string ModelXml { get; set; }
		public string Culture { get; set; }
		public string ShortName { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class GetTemplatesRequest : CoreServiceRequest
	{
		public bool SkipSubscribedTemplates { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class GetCsvInstancesRequest : CoreServiceRequest
	{
		public Guid SubscriberConsumerID { get; set; }
		public Guid TemplateID { get; set; }
		/// <summary>
		/// FromDate and ToDate are non-nullable and always written. Left unset, they go out as
		/// DateTime.MinValue, that is 0001-01-01T00:00:00.
		/// </summary>
		public DateTime FromDate { get; set; }
		public DateTime ToDate { get; set; }
		public string VaultToken { get; set; }
	}

	/// <summary>
	/// Derives straight from Request, not from CoreServiceRequest, so it needs no entry in the core
	/// base's XmlInclude list.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public sealed class ExecuteProcessRequest : Request
	{
		public Guid InstanceID { get; set; }
		public Guid ProcessID { get; set; }
	}

	/// <summary>
	/// The start of a chain: PublishResourcesRequest, then PublishVersionRequest, then
	/// PublishTemplateRequest, each level adding fields. Listing both descendants here lets either
	/// be sent where this base is declared. PublishVersionRequest repeats its own child for the
	/// same reason.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	[XmlInclude(typeof(PublishVersionRequest))]
	[XmlInclude(typeof(PublishTemplateRequest))]
	public class PublishResourcesRequest : Request
	{
		/// <summary>
		/// A null array is left out of the XML, so on the receiving side an absent list reads back
		/// as null, not as an empty array.
		/// </summary>
		public Resource[] Resources { get; set; }
		public Guid TemplateId { get; set; }
		public Guid VersionId { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	[XmlInclude(typeof(PublishTemplateRequest))]
	public class PublishVersionRequest : PublishResourcesRequest
	{
		public string VersionComment { get; set; }
		[XmlElement(IsNullable = true)] public DateTime? PublishDate { get; set; }
		/// <summary>
		/// The bytes are written as base64 text inside one element, four characters for every three
		/// bytes. For example, a 3,000-byte document becomes 4,000 characters.
		/// </summary>
		[XmlElement(DataType = "base64Binary")] public byte[] Document { get; set; }
		public string FormJson { get; set; }
		public bool SetAsCurrentVersion { get; set; }
		[XmlElement(IsNullable = true)] public Guid? CopyTemplateVersionId { get; set; }
		public bool IsDraft { get; set; }
	}

	/// <summary>
	/// Carries the template-level settings together with every version and resource field it
	/// inherits, so one message holds all of them.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class PublishTemplateRequest : PublishVersionRequest
	{
		public eDocumentTemplateCategory Category { get; set; }
		public string Name { get; set; }
		public string InstanceName { get; set; }
		public string FormID { get; set; }
		public string ShortName { get; set; }
		[XmlElement(IsNullable = true)] public Guid? BoxId { get; set; }
		public string TemplateComment { get; set; }
		public bool IsPublished { get; set; }
		/// <summary>
		/// Both validation modes are written by member name, not by number.
		/// </summary>
		public ValidationModes ForwardValidationMode { get; set; }
		public ValidationModes BackwardValidationMode { get; set; }
		/// <summary>
		/// SecurityLevel is optional and sent as xsi:nil when it has no value. Visibility, below,
		/// is a plain int and is always written.
		/// </summary>
		[XmlElement(IsNullable = true)] public int? SecurityLevel { get; set; }
		public bool UpdateSavedToCurrentVersion { get; set; }
		[XmlElement(IsNullable = true)] public Guid? DeviceId { get; set; }
		[XmlElement(IsNullable = true)] public Guid? ParentTemplateId { get; set; }
		public int Visibility { get; set; }
		[XmlElement(IsNullable = true)] public DateTime? StartDate { get; set; }
		[XmlElement(IsNullable = true)] public DateTime? ExpiresDate { get; set; }
		[XmlElement(IsNullable = true)] public Guid? XftId { get; set; }
	}

	/// <summary>
	/// Members take the implicit values 0 to 4 in order, so Undefined is the value of any unset
	/// field of this type. XmlSerializer writes the member name, so renaming a member changes what
	/// is sent, while reordering members changes only the numbers used in code.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public enum ValidationModes
	{
		Undefined,
		Strict,
		Elmer,
		None,
		Mandatory
	}

	/// <summary>
	/// Sent whole inside PublishTemplateRequest.Category. A null category leaves the element out.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public sealed class eDocumentTemplateCategory
	{
		public Guid eDocumentTemplateCategoryID { get; set; }
		public string Description { get; set; }
		public string Caption { get; set; }
		public string ImageUrl { get; set; }
		public string Code { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class Resource
	{
		/// <summary>
		/// Each Resource pairs one base64-encoded binary with the culture string it belongs to.
		/// </summary>
		[XmlElement(DataType = "base64Binary")] public byte[] Binary { get; set; }
		public string Culture { get; set; }
	}

	/// <summary>
	/// SubscriptionID is non-nullable and always written. The four nullable IDs are written as
	/// xsi:nil when absent, so any combination of them can be supplied.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class GetXslParamsRequest : Request
	{
		public Guid SubscriptionID { get; set; }
		[XmlElement(IsNullable = true)] public Guid? XslParamsContainerId { get; set; }
		[XmlElement(IsNullable = true)] public Guid? SubscriberConsumerId { get; set; }
		[XmlElement(IsNullable = true)] public Guid? DestinationSystemId { get; set; }
		[XmlElement(IsNullable = true)] public Guid? XslId { get; set; }
	}

	/// <summary>
	/// Here XslParamsContainerId is non-nullable and always sent, unlike in GetXslParamsRequest.
	/// SubscriberConsumerId stays optional.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class SetXslParamsRequest : Request
	{
		public bool ResetAll { get; set; }
		public Guid SubscriptionID { get; set; }
		[XmlElement(IsNullable = true)] public Guid? SubscriberConsumerId { get; set; }
		public XslParam[] Params { get; set; }
		public Guid XslParamsContainerId { get; set; }
	}

	/// <summary>
	/// Every value is a string, Value and DefaultValue included, so the Type string is the only
	/// typing carried. Options, when present, is an array of name/value pairs.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class XslParam
	{
		public Option[] Options { get; set; }
		public string Caption { get; set; }
		public string Name { get; set; }
		public string DefaultValue { get; set; }
		public string Value { get; set; }
		public string Type { get; set; }
		public string Description { get; set; }
		public bool Required { get; set; }
		public string RegEx { get; set; }
		public bool Hidden { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class Option
	{
		public string Name { get; set; }
		public string Value { get; set; }
	}

	/// <summary>
	/// Base of every reply, so IsSuccess, ErrorCode and Message are available on all of them. Each
	/// concrete response must be in this XmlInclude list, or reading a reply whose xsi:type names
	/// it fails. PublishTemplateResponse is listed here as well as on PublishVersionResponse.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	[XmlInclude(typeof(GetTemplatesResponse))]
	[XmlInclude(typeof(GetTemplatePdfResponse))]
	[XmlInclude(typeof(PublishVersionResponse))]
	[XmlInclude(typeof(PublishTemplateResponse))]
	[XmlInclude(typeof(ExecuteProcessResponse))]
	[XmlInclude(typeof(GetStatInstancesResponse))]
	[XmlInclude(typeof(GetStatInstanceCountResponse))]
	[XmlInclude(typeof(GetXslParamsResponse))]
	[XmlInclude(typeof(GetCsvInstancesResponse))]
	[XmlInclude(typeof(GetInstanceXmlResponse))]
	public class Response
	{
		public string ErrorCode { get; set; }
		public string ErrorResource { get; set; }
		public bool IsSuccess { get; set; }
		public string Message { get; set; }
		public string ServerVersion { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class GetTemplatesResponse : Response
	{
		public eDocumentTemplateListItem[] Templates { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public sealed class eDocumentTemplateListItem
	{
		public string[] SupportedCultures { get; set; }
		public Guid UploadedByConsumerID { get; set; }
		public string ShortName { get; set; }
		public string TemplateRepositoryUrl { get; set; }
		public string ExternalLinkUrl { get; set; }
		public bool OpenExternalLinkInNewWindow { get; set; }
		public bool IsExternalLink { get; set; }
		public Guid eDocumentTemplateID { get; set; }
		public DateTime CreatedOn { get; set; }
		public string Comment { get; set; }
		public string Name { get; set; }
		public bool FriendlyPdfResponse { get; set; }
		public bool FriendlyPdfPrint { get; set; }
		public string FormID { get; set; }
		public Guid SubscriptionID { get; set; }
		public bool IsHasFieldRelationNull { get; set; }
		public string AvailableCultures { get; set; }
		public int OperationModel { get; set; }
		[XmlElement(IsNullable = true)] public int? SecurityLevel { get; set; }
		[XmlElement(IsNullable = true)] public Guid? ParentTemplateId { get; set; }
		public bool DifiSign { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public sealed class GetTemplatePdfResponse : Response
	{
		/// <summary>
		/// The PDF arrives as base64 text and is decoded back into bytes on deserialization.
		/// </summary>
		[XmlElement(DataType = "base64Binary")] public byte[] PdfBinary { get; set; }
		public string FormID { get; set; }
		public string TemplateName { get; set; }
	}

	/// <summary>
	/// Includes PublishTemplateResponse so that a template-publish reply can be read wherever a
	/// version reply is declared.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	[XmlInclude(typeof(PublishTemplateResponse))]
	public class PublishVersionResponse : Response
	{
		public int VersionNumber { get; set; }
		public Guid VersionId { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class PublishTemplateResponse : PublishVersionResponse
	{
		public Guid TemplateId { get; set; }
		public Guid SubscriptionId { get; set; }
	}

	/// <summary>
	/// Adds no members, so the outcome of running a process is carried only by the base Response
	/// fields.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class ExecuteProcessResponse : Response
	{
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class GetStatInstancesResponse : Response
	{
		/// <summary>
		/// An array despite its singular name, with one element per submitted instance.
		/// </summary>
		public StatSubmittedInstance[] SubmittedInstance { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public sealed class StatSubmittedInstance
	{
		public Guid InstanceID { get; set; }
		public DateTime SubmittedOn { get; set; }
		public bool IsSaved { get; set; }
		/// <summary>
		/// SavedOn is the only optional date here. SubmittedOn and CreatedOn are always written.
		/// </summary>
		[XmlElement(IsNullable = true)] public DateTime? SavedOn { get; set; }
		public DateTime CreatedOn { get; set; }
		public Guid SubmittedByConsumerID { get; set; }
		public string ReferenceNumber { get; set; }
		public bool IsCoreModelDeleted { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public sealed class GetStatInstanceCountResponse : Response
	{
		public StatInstanceCount[] SubmittedCountPerTemplate { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class StatInstanceCount
	{
		public int ExecutedCount { get; set; }
		public int AbortedCount { get; set; }
		public Guid TemplateID { get; set; }
		public string TemplateName { get; set; }
		public string TemplateFormID { get; set; }
		public string TemplateShortName { get; set; }
		public string TemplateDescription { get; set; }
		public int SubmittedCount { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class GetXslParamsResponse : Response
	{
		public XslParam[] Params { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class GetCsvInstancesResponse : Response
	{
		/// <summary>
		/// One string per element, so every CSV entry arrives as its own child element.
		/// </summary>
		public string[] CsvInstances { get; set; }
	}

	/// <summary>
	/// Does not derive from Response, so it carries no IsSuccess or error fields and is absent from
	/// Response's XmlInclude list.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class GetTemplateVersionSourceFileResponse
	{
		[XmlElement(DataType = "base64Binary")] public byte[] Binary { get; set; }
		public string Json { get; set; }
	}

	/// <summary>The service's template version (eDocument.Model.TemplateVersion) without its template.</summary>
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class TemplateVersion
	{
		public Guid Id { get; set; }
		public Guid TemplateId { get; set; }
		public DateTime CreatedOn { get; set; }
		/// <summary>
		/// Version is a double, so a value such as 1.5 round-trips as a decimal number, not as an
		/// integer.
		/// </summary>
		public double Version { get; set; }
		[XmlElement(IsNullable = true)] public DateTime? PublishDate { get; set; }
		/// <summary>
		/// MergeWithXftTemplateVersionID is non-nullable and always written. The admin-user IDs
		/// below are nullable and sent as xsi:nil when empty.
		/// </summary>
		public Guid MergeWithXftTemplateVersionID { get; set; }
		public string Comment { get; set; }
		public bool IsDraft { get; set; }
		[XmlElement(IsNullable = true)] public Guid? ParentVersionId { get; set; }
		[XmlElement(IsNullable = true)] public Guid? CreatedByAdminUserId { get; set; }
		[XmlElement(IsNullable = true)] public Guid? LastSavedByAdminUserId { get; set; }
		[XmlElement(IsNullable = true)] public Guid? ActivatedByAdminUserId { get; set; }
	}

	/// <summary>What the service returns for an operation that it runs as a task.</summary>
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class Task
	{
	}

	/// <summary>
	/// Pairs an attribute description with its list of selectable items.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class ActionPropertyWithItems
	{
		public ActionPropertyAttribute Attribute { get; set; }
		public ActionPropertyItem[] Items { get; set; }
	}

	/// <summary>
	/// Inside this namespace the name Attribute resolves to this class rather than
	/// System.Attribute. ActionPropertyAttribute is therefore a plain data class and cannot be
	/// applied in square brackets. The XmlInclude lets it be written through this base.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	[XmlInclude(typeof(ActionPropertyAttribute))]
	public abstract class Attribute
	{
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public abstract class MemberInfo
	{
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public sealed class ActionPropertyAttribute : Attribute
	{
		public EditorType Editor { get; set; }
		public string Caption { get; set; }
		public string Description { get; set; }
		public string DefaultValue { get; set; }
		public bool IsRequired { get; set; }
		public string Name { get; set; }
		public bool IsLocalizable { get; set; }
		public string ParameterID { get; set; }
		/// <summary>
		/// Order is a plain int and is always written, with 0 when unset.
		/// </summary>
		public int Order { get; set; }
		public bool IsHidden { get; set; }
	}

	/// <summary>
	/// Written by member name. Text is 0 and so is the default editor.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public enum EditorType
	{
		Text,
		Comment,
		Password,
		DropDownList
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class ActionPropertyItem
	{
		public string Caption { get; set; }
		public string Value { get; set; }
	}

	/// <summary>
	/// UserInput is 0, so any unset field of this type defaults to it.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public enum IntegrationItemSource
	{
		UserInput,
		XmlSource
	}

	/// <summary>
	/// The four date bounds are strings, not DateTime values, so their format is whatever the
	/// sender writes. IsSaved and IsSubmitted are plain bools and are always sent, false included.
	/// IsSavedSet and IsSubmittedSet travel alongside them.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public sealed class SearchInstanceRequest
	{
		public Guid SubmittedByConsumerID { get; set; }
		public Guid eDocumentTemplateID { get; set; }
		public string SubmittedFromDate { get; set; }
		public string SubmittedToDate { get; set; }
		public string CreatedFromDate { get; set; }
		public string CreatedToDate { get; set; }
		public bool IsSaved { get; set; }
		public bool IsSubmitted { get; set; }
		public bool IsSavedSet { get; set; }
		public bool IsSubmittedSet { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class SearchInstanceResult
	{
		public eDocumentInstance[] Instances { get; set; }
	}

	/// <summary>
	/// All three dates are non-nullable. An instance therefore always carries SavedOn and
	/// SubmittedOn values, DateTime.MinValue if the sender left them unset. Binary travels as
	/// base64 text.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class eDocumentInstance
	{
		public Guid eDocumentInstanceID { get; set; }
		public Guid eDocumentTemplateVersionID { get; set; }
		public bool IsSubmitted { get; set; }
		public bool IsSaved { get; set; }
		public DateTime SubmittedOn { get; set; }
		public DateTime SavedOn { get; set; }
		public DateTime CreatedOn { get; set; }
		public Guid SubmitUserID { get; set; }
		public int SectionIndex { get; set; }
		public int PathIndex { get; set; }
		[XmlElement(DataType = "base64Binary")] public byte[] Binary { get; set; }
		public Guid SubmittedByConsumerID { get; set; }
		public bool IsDeleted { get; set; }
		public string ReferenceNumber { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public sealed class SearchWord
	{
		/// <summary>
		/// A single key/value pair, both values strings.
		/// </summary>
		public string Key { get; set; }
		public string Value { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public sealed class SearchResult
	{
		public Guid InstanceID { get; set; }
		public string ReferenceNumber { get; set; }
		public DateTime SubmittedOn { get; set; }
		public DateTime CreatedOn { get; set; }
		public string ConsumerUserName { get; set; }
		public string ConsumerName { get; set; }
		public string TemplateName { get; set; }
		public bool IsUserLoggedIn { get; set; }
		public string SearchKeys { get; set; }
		public string Username { get; set; }
	}

	/// <summary>
	/// Both arrays hold the same item type. Each item also carries its own Status and Message.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class ConsumerWithPostUrlResponse
	{
		public ConsumerWithPostUrl[] Success { get; set; }
		public ConsumerWithPostUrl[] Failures { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class ConsumerWithPostUrl
	{
		public Guid ConsumerID { get; set; }
		public string Username { get; set; }
		public string Name { get; set; }
		public string Url { get; set; }
		public string CurrentVersion { get; set; }
		public bool Status { get; set; }
		public string Message { get; set; }
		[XmlElement(IsNullable = true)] public DateTime? LastUpdate { get; set; }
		/// <summary>
		/// MaxRequestLength and ExecutionTimeout are strings, not numbers, so any parsing of them
		/// happens outside this class.
		/// </summary>
		public string MaxRequestLength { get; set; }
		public string ExecutionTimeout { get; set; }
	}

	/// <summary>Asks for an instance's XML, transformed by a process's XSL when asked.</summary>
	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class GetInstanceXmlRequest : CoreServiceRequest
	{
		public Guid eDocumentInstanceID { get; set; }
		public bool SkipAuthorization { get; set; }
		/// <summary>
		/// A null SubmitUser leaves the element out of the request.
		/// </summary>
		public SubmitUser SubmitUser { get; set; }
		public Guid SubscriberConsumerID { get; set; }
		public bool PerformXslTransform { get; set; }
		public Guid ProcessID { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public class GetInstanceXmlResponse : Response
	{
		public string Xml { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = "http://belbevex.example/")]
	public sealed class SubmitUser
	{
		public string Username { get; set; }
	}
}
