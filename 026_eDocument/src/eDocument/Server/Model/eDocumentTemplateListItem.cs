/*
 * A settable description of one document template as shown in a list, covering names, cultures,
 * links, PDF options, uploader and subscription IDs, security level and parent template. It holds
 * no logic and is marked obsolete.
 */
namespace eDocument.Server.Model
{
    using System;

    [Obsolete("Brukes av winforms-designer")]
    public sealed class eDocumentTemplateListItem
    {
        public string[] SupportedCultures { get; set; }
        public Guid UploadedByConsumerID { get; set; }
        public string ShortName { get; set; }
        /// <summary>
        /// The setter is internal, so only this assembly can set the repository URL and outside
        /// code can only read it.
        /// </summary>
        public string TemplateRepositoryUrl { get; internal set; }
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
        /// <summary>
        /// Nullable, so a template may carry no security level; ParentTemplateId is nullable in the
        /// same way.
        /// </summary>
        public int? SecurityLevel { get; set; }
        public Guid? ParentTemplateId { get; set; }

        public bool DifiSign { get; set; }

        public eDocumentTemplateListItem()
        {
        }
    }
}
