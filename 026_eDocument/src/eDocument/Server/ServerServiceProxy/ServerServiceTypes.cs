// The types of the template repository service (ServerService) that its client proxy (ServerService.cs,
// ServerServiceProxy.cs) names and does not hold: the same data as the server sends them (eDocument.Model,
// eDocument.Server.Model), as the XML serializer reads them.
namespace eDocument.Server.ServerServiceProxy
{
    using System;

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    public partial class Credentials
    {
        /// <summary>
        /// The serializer writes each property as an element of the same name and leaves out a null
        /// one.
        /// </summary>
        public string Username { get; set; }
        public string Password { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    public partial class SynchronizeTemplateRepositoryRequest : Request
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SynchronizeTemplateRepositoryResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegisterSynchronizeTemplateRepositoryErrorResponse))]
    public abstract partial class Response
    {
        /// <summary>
        /// Response is abstract. The XmlInclude attributes let the serializer build either of the
        /// two named reply types when the incoming xsi:type names one. IsSuccess is a value type,
        /// so it reads as false when its element is missing.
        /// </summary>
        public string ErrorCode { get; set; }
        public string ErrorResource { get; set; }
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
        public string ServerVersion { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    public partial class RegisterSynchronizeTemplateRepositoryErrorResponse : Response
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    public partial class ActionWithResponseItems
    {
        /// <summary>
        /// The serializer writes an array as a wrapper element with one child per item. A null
        /// array is left out, while an empty one gives an empty wrapper.
        /// </summary>
        public Action Action { get; set; }
        public ResponseItemTypeOnAction[] ResponseItemTypes { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    public partial class ResponseItemTypeOnAction
    {
        /// <summary>
        /// Guid and bool properties are value types, so they are always written, and reading a
        /// reply without them leaves their defaults.
        /// </summary>
        public Guid Id { get; set; }
        public Guid ActionId { get; set; }
        public Guid ResponseItemTypeId { get; set; }
        public string Comment { get; set; }
        public bool Importable { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SynchronizedXsl))]
    public partial class Xsl
    {
        /// <summary>
        /// Through the XmlInclude on this type, an element declared as Xsl can arrive as
        /// SynchronizedXsl with its extra members. The Xsl property of
        /// SynchronizeTemplateRepositoryResponse is typed as SynchronizedXsl directly.
        /// </summary>
        public Guid Id { get; set; }
        public string Name { get; set; }
        public Guid CustomerId { get; set; }
        public string Comment { get; set; }
        public DateTime CreatedOn { get; set; }
        public bool HasParams { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    public partial class SynchronizedXsl : Xsl
    {
        /// <summary>
        /// The serializer carries a byte array as base64 text inside the element.
        /// </summary>
        public byte[] Binary { get; set; }
        /// <summary>
        /// Holds ids only, one Guid element per entry of the array.
        /// </summary>
        public Guid[] Templates { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    public partial class TemplatePdf
    {
        public Guid TemplatePdfID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Sent as base64 text; a null array is left out of the XML.
        /// </summary>
        public byte[] Binary { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    public partial class DestinationSystem
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public Guid CustomerId { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// A value type, so a missing element reads as false rather than unknown.
        /// </summary>
        public bool IsGlobal { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    public partial class Customer
    {
        /// <summary>
        /// SynchronizeTemplateRepositoryResponse uses this type twice, as Consumer and as
        /// CustomerData, so any property added here appears in both.
        /// </summary>
        public Guid Id { get; set; }
        public Guid ConsumerID { get; set; }
        public string Username { get; set; }
        public string Name { get; set; }
        public string Comment { get; set; }
        public string Password { get; set; }
        public DateTime CreatedOn { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Zip { get; set; }
        public string City { get; set; }
        public string Telephone { get; set; }
        public string Telefax { get; set; }
        public string EmailAddress { get; set; }
        public string EmailAddressAbortedProcess { get; set; }
        public string Url { get; set; }
        public string Frontpage { get; set; }
        public string ImageUrl { get; set; }
        public bool IsTest { get; set; }
        public int InstallationTypeCode { get; set; }
        public string HttpPostUrl { get; set; }
        public string OrgNo { get; set; }
        public string PropertyBag { get; set; }
        public string AvailableCultures { get; set; }
        public int OperationModel { get; set; }
        public string AdditionalModules { get; set; }
        /// <summary>
        /// The nullable properties can be absent or nil and read back as null. The non-nullable
        /// ones always hold a value, their type's default when the element is missing.
        /// </summary>
        public Guid? CreatedByCustomerId { get; set; }
        public Guid? DestinationSystemId { get; set; }
        public string JsonProperties { get; set; }
        public string CssUrl { get; set; }
        public bool IsPrivate { get; set; }
        public bool IsCreatedBySuperAdmin { get; set; }
        public int LicenseType { get; set; }
        public Guid? LicenseKey { get; set; }
        public bool IsLicenseActive { get; set; }
        public string LicenseKeyActivatedOnMachineName { get; set; }
        public DateTime? LicenseKeyActivatedOn { get; set; }
        public string LicenseKeyActivatedByAdminUserEmail { get; set; }
        public int LicenseMaxActiveFormsCount { get; set; }
        public int LicenseMaxAdminUserCount { get; set; }
        public int LicenseMaxDesignerAdminUserCount { get; set; }
        public int LicenseMaxDesigner2AdminUserCount { get; set; }
        /// <summary>
        /// Element names follow the property names exactly as spelled, so renaming a property stops
        /// the serializer from reading what the server sends under the old name.
        /// </summary>
        public int LicenseMaxPriroroCaseAdminUserCount { get; set; }
        public int LicenseMaxCustomerCount { get; set; }
        public int LicenseCurrentActiveFormsCount { get; set; }
        public int LicenseCurrentAdminUserCount { get; set; }
        public int LicenseCurrentDesignerAdminUserCount { get; set; }
        public int LicenseCurrentPriroroCaseAdminUserCount { get; set; }
        public int LicenseCurrentCustomerCount { get; set; }
        public DateTime? LicenseLastRequestedOn { get; set; }
        public int LicenseCurrentInstanceCount { get; set; }
        public DateTime? TemplateSyncOn { get; set; }
        public bool TemplateSyncIsSuccess { get; set; }
        public string TemplateSyncResultData { get; set; }
        public string OnPremisePriroroVersion { get; set; }
        public bool IsTemplateSyncCustomer { get; set; }
        public bool NeedsSuperAdminVerification { get; set; }
        public bool IsVerifiedBySuperAdmin { get; set; }
        public Guid? CreatedByAdminUserId { get; set; }
        public string CreatedByAdminUserEmail { get; set; }
        public bool IsSystemSourceCustomer { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Nullable int: a missing element reads as null, not 0.
        /// </summary>
        public int? EncryptionMode { get; set; }
        public Guid? EncryptionKeyId { get; set; }
        public Guid? ParentCustomerId { get; set; }
        public string AzureAdTenantId { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    public partial class SynchronizedSubscription
    {
        /// <summary>
        /// Each Resource pairs a binary with a culture string; the array can hold several of them.
        /// </summary>
        public Resource[] Resources { get; set; }
        /// <summary>
        /// Nullable, so a subscription can come without one or both bounds.
        /// </summary>
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public string PropertyBag { get; set; }
        public Guid SubscriptionID { get; set; }
        /// <summary>
        /// The whole template comes nested inside the subscription, with its current version nested
        /// in turn as Version.
        /// </summary>
        public SynchronizedTemplate Template { get; set; }
        public Guid TemplatePdfID { get; set; }
        public string AvailableCultures { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    public partial class SynchronizedTemplate
    {
        public string FormID { get; set; }
        public string CategoryDescription { get; set; }
        public Guid TemplateID { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid CategoryID { get; set; }
        public string CategoryName { get; set; }
        public SynchronizedVersion Version { get; set; }
        /// <summary>
        /// The XML element carries this exact spelling, so the property name must stay as it is to
        /// keep matching the reply.
        /// </summary>
        public string Commment { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }
        public bool FriendlyPdfResponse { get; set; }
        public bool FriendlyPdfPrint { get; set; }
        public bool UpdateSavedToCurrentVersion { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    public partial class SynchronizedVersion
    {
        public Guid VersionID { get; set; }
        public DateTime CreatedOn { get; set; }
        public string Comment { get; set; }
        public int VersionNumber { get; set; }
        /// <summary>
        /// Binary and Json both travel in the version. Either can be null, and a null one is left
        /// out of the XML.
        /// </summary>
        public byte[] Binary { get; set; }
        public string Json { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    public partial class Resource
    {
        public byte[] Binary { get; set; }
        public string Culture { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    public partial class Process
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public DateTime CreatedOn { get; set; }
        public string Comment { get; set; }
        public Guid CustomerId { get; set; }
        public Guid ConsumerId { get; set; }
        public bool IsDsl { get; set; }
        /// <summary>
        /// Nullable, so absence reads as null rather than 0.
        /// </summary>
        public int? RestartAbortedProcessInterval { get; set; }
        public bool IsWizardCreated { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    public partial class ProcessOnDestinationSystem
    {
        /// <summary>
        /// Holds only the two ids, one object per pairing of a process and a destination system.
        /// </summary>
        public Guid ProcessId { get; set; }
        public Guid DestinationSystemId { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    public partial class ResourceCulture
    {
        /// <summary>
        /// A plain id, value and caption; the serializer gives it no further structure.
        /// </summary>
        public Guid Id { get; set; }
        public string Value { get; set; }
        public string Caption { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    public partial class ResourceCategory
    {
        /// <summary>
        /// Same shape as ResourceCulture, with Name in place of Value.
        /// </summary>
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
    }
}
